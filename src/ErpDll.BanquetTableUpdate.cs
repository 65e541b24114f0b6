/*
 * Defines the layout of the banquet tables and installs the SQL Server stored procedures that
 * write them. BanquetTableUpdate fills a set of shared field and index arrays with one table's
 * columns and key, then passes them to updateFile, and repeats this for each table in turn. It
 * then builds each procedure's text in strSql and hands it, with its name, to CreateProcedure. The
 * procedures copy rows staged per @IPADD in the POS_BNQ_TMP_* tables into the transaction tables,
 * take document numbers from POS_BNQ_CONFIG, and update, cancel or delete those rows later.
 */
using System;

namespace NetErpDll
{
    public partial class ErpDll : IErpDll
    {
        #region bnq module
        /// <summary>
        /// Takes no arguments and returns nothing: all state travels through instance fields
        /// (Field_Name, Field_Type, Field_Size, the flag arrays, the index arrays, num_field,
        /// No_of_Indexes, data_table, BackEnd). Because those fields are reused for every table,
        /// each block must size and fill them completely before its updateFile call, and a block
        /// must not count on values left by the previous one. Every updateFile call comes before
        /// the first CreateProcedure call, so each table a procedure names has already been passed
        /// to updateFile.
        /// </summary>
        private void BanquetTableUpdate()
        {
            #region This Table contains Banquet Config ...
            // The four flag and default arrays are replaced with empty arrays before being
            // resized. Array.Resize on an empty array gives all-default elements (false or null),
            // so no Not-Null, AutoIncrement or Default flag from the previous table carries over.
            // Field_Name, Field_Type and Field_Size are only resized, not reset, because every one
            // of their slots is assigned below.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            // Array.Resize keeps the existing elements up to the new length and pads with
            // defaults. The length must equal the number of columns assigned below: 11 here for
            // indices 0 to 10. Assigning an index past the length throws IndexOutOfRangeException,
            // and a longer array would leave trailing slots holding values from an earlier table.
            Array.Resize<string>(ref Field_Name, 11);
            Array.Resize<string>(ref Field_Type, 11);
            Array.Resize<int>(ref Field_Size, 11);
            Array.Resize<bool>(ref Field_Not_Null, 11);
            Array.Resize<bool>(ref Allow_AutoIncrement, 11);
            Array.Resize<bool>(ref Allow_Default, 11);
            Array.Resize<object>(ref Default_Value, 11);

            // Position i in Field_Name, Field_Type and Field_Size describes one column, so the
            // three assignments on a line must use the same index. No Field_Not_Null entry is set
            // in this table, so every column here keeps false from the reset above.
            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8;
            // These four text columns are the document-number counters that the procedures below
            // read and advance: FP_NO by InsertFP, RES_NO by ADDBOK, BILL_NO by INSBILL and REC_NO
            // by ADREC. Each is read with an unfiltered scalar subquery, which raises an error if
            // the table holds more than one row.
            Field_Name[1] = "FP_NO"; Field_Type[1] = "dbText"; Field_Size[1] = 10;
            Field_Name[2] = "RES_NO"; Field_Type[2] = "dbText"; Field_Size[2] = 10;
            Field_Name[3] = "BILL_NO"; Field_Type[3] = "dbText"; Field_Size[3] = 10;
            Field_Name[4] = "REC_NO"; Field_Type[4] = "dbText"; Field_Size[4] = 10;
            Field_Name[5] = "Pax_TaxStru"; Field_Type[5] = "dbText"; Field_Size[5] = 10;
            Field_Name[6] = "HSN_Pax"; Field_Type[6] = "dbText"; Field_Size[6] = 10;
            // The four Format columns are not read or written by any of the procedures built in
            // this method.
            Field_Name[7] = "Enq_Format"; Field_Type[7] = "dbInteger"; Field_Size[7] = 8;
            Field_Name[8] = "Res_Format"; Field_Type[8] = "dbInteger"; Field_Size[8] = 8;
            Field_Name[9] = "Bill_Format"; Field_Type[9] = "dbInteger"; Field_Size[9] = 8;
            Field_Name[10] = "Rec_Format"; Field_Type[10] = "dbInteger"; Field_Size[10] = 8;


            // num_field is the highest column index, not the column count. With 11 columns
            // (indices 0 to 10) it is 10. Every block in this method sets it to its resize length
            // minus one, so changing a block's column count means changing both numbers together.
            num_field = 10;
            // The index arrays are sized to one slot even when the table gets no index. In this
            // block nothing is written into that slot, so it keeps whatever the field held before;
            // only No_of_Indexes = 0 marks that there is no key.
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            // No key is defined for the config table, so nothing stops a second row from being
            // inserted; the procedures that read the counters expect a single row.
            No_of_Indexes = 0;

            // data_table is an instance field, so after this line it holds the config table's name
            // until the next block overwrites it.
            data_table = "POS_BNQ_CONFIG";
            // updateFile receives the table name, the highest column index and all the parallel
            // arrays in one call; the index arguments come after the column arguments, with
            // No_of_Indexes telling how many of the index slots apply.
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion

            #region This Table contains list of all Venue ...
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 8);
            Array.Resize<string>(ref Field_Type, 8);
            Array.Resize<int>(ref Field_Size, 8);
            Array.Resize<bool>(ref Field_Not_Null, 8);
            Array.Resize<bool>(ref Allow_AutoIncrement, 8);
            Array.Resize<bool>(ref Allow_Default, 8);
            Array.Resize<object>(ref Default_Value, 8);

            // In every indexed table of this method each column of the primary key is marked
            // not-null, since SQL Server does not allow nullable primary-key columns. Here
            // Property_ID and V_CODE are the key, and the other six columns stay nullable.
            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "V_CODE"; Field_Type[1] = "dbText"; Field_Size[1] = 10; Field_Not_Null[1] = true;
            Field_Name[2] = "V_NAME"; Field_Type[2] = "dbText"; Field_Size[2] = 50;
            Field_Name[3] = "V_Rate"; Field_Type[3] = "dbDouble"; Field_Size[3] = 8;
            // TaxStru holds a tax-structure code of up to 8 characters; the billing procedures
            // look up structure codes in POS_TAXSTRUTRN by taxstruid.
            Field_Name[4] = "TaxStru"; Field_Type[4] = "dbText"; Field_Size[4] = 8;
            Field_Name[5] = "Remark"; Field_Type[5] = "dbText"; Field_Size[5] = 200;
            Field_Name[6] = "Status"; Field_Type[6] = "dbText"; Field_Size[6] = 1;
            Field_Name[7] = "HSN"; Field_Type[7] = "dbText"; Field_Size[7] = 10;


            // Eight columns, indices 0 to 7, give num_field = 7.
            num_field = 7;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            // One index is defined, so every index array needs exactly one filled slot at position
            // 0.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_VENUE_MST_INDX";
            // Indx_field_Name holds the key as one comma-separated string of column names, not an
            // array. With Property_ID,V_CODE the same venue code may appear under different
            // properties but only once within a property.
            Indx_field_Name[0] = "Property_ID,V_CODE";
            // Prim_info and Uniq_info are set to true together in each indexed table of this
            // method, making the one index both the primary key and unique.
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_VENUE_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion

            #region This Table contains list of all Accenties ...
            // Same layout as the venue block, but for A_CODE lines; the transaction tables store
            // these codes in ACCCODE columns of size 10, while the master key column here is size
            // 6.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 8);
            Array.Resize<string>(ref Field_Type, 8);
            Array.Resize<int>(ref Field_Size, 8);
            Array.Resize<bool>(ref Field_Not_Null, 8);
            Array.Resize<bool>(ref Allow_AutoIncrement, 8);
            Array.Resize<bool>(ref Allow_Default, 8);
            Array.Resize<object>(ref Default_Value, 8);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            // A_CODE is part of the primary key below, so it is marked not-null along with
            // Property_ID.
            Field_Name[1] = "A_CODE"; Field_Type[1] = "dbText"; Field_Size[1] = 6; Field_Not_Null[1] = true;
            Field_Name[2] = "A_NAME"; Field_Type[2] = "dbText"; Field_Size[2] = 50;
            Field_Name[3] = "A_Rate"; Field_Type[3] = "dbDouble"; Field_Size[3] = 8;
            Field_Name[4] = "TaxStru"; Field_Type[4] = "dbText"; Field_Size[4] = 8;
            Field_Name[5] = "Remark"; Field_Type[5] = "dbText"; Field_Size[5] = 200;
            Field_Name[6] = "Status"; Field_Type[6] = "dbText"; Field_Size[6] = 1;
            Field_Name[7] = "HSN"; Field_Type[7] = "dbText"; Field_Size[7] = 10;


            // Eight columns, indices 0 to 7, give num_field = 7.
            num_field = 7;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_ACC_MST_INDX";
            // Key Property_ID,A_CODE: one row per code within each property.
            Indx_field_Name[0] = "Property_ID,A_CODE";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_ACC_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion

            #region This Table contains list of all Openties ...
            // Same shape as the two masters above, keyed by O_CODE. In the staging table these
            // codes travel in the ACCCODE column with Flag 'O', and the procedures write them into
            // OPENCODE of POS_BNQ_OPEN_TRN.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 8);
            Array.Resize<string>(ref Field_Type, 8);
            Array.Resize<int>(ref Field_Size, 8);
            Array.Resize<bool>(ref Field_Not_Null, 8);
            Array.Resize<bool>(ref Allow_AutoIncrement, 8);
            Array.Resize<bool>(ref Allow_Default, 8);
            Array.Resize<object>(ref Default_Value, 8);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "O_CODE"; Field_Type[1] = "dbText"; Field_Size[1] = 6; Field_Not_Null[1] = true;
            Field_Name[2] = "O_NAME"; Field_Type[2] = "dbText"; Field_Size[2] = 50;
            Field_Name[3] = "O_Rate"; Field_Type[3] = "dbDouble"; Field_Size[3] = 8;
            Field_Name[4] = "TaxStru"; Field_Type[4] = "dbText"; Field_Size[4] = 8;
            Field_Name[5] = "Remark"; Field_Type[5] = "dbText"; Field_Size[5] = 200;
            Field_Name[6] = "Status"; Field_Type[6] = "dbText"; Field_Size[6] = 1;
            Field_Name[7] = "HSN"; Field_Type[7] = "dbText"; Field_Size[7] = 10;


            // Eight columns, indices 0 to 7, give num_field = 7.
            num_field = 7;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_OPEN_MST_INDX";
            // Key Property_ID,O_CODE: one row per code within each property.
            Indx_field_Name[0] = "Property_ID,O_CODE";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_OPEN_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion

            #region This Table contains list of all Extra Function ...
            // This master has five columns, so every array is resized to 5 and num_field becomes
            // 4. F_CODE is 10 characters, the same width as Fun_Code in POS_BNQ_Tran and Func in
            // the venue tables.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 5);
            Array.Resize<string>(ref Field_Type, 5);
            Array.Resize<int>(ref Field_Size, 5);
            Array.Resize<bool>(ref Field_Not_Null, 5);
            Array.Resize<bool>(ref Allow_AutoIncrement, 5);
            Array.Resize<bool>(ref Allow_Default, 5);
            Array.Resize<object>(ref Default_Value, 5);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "F_CODE"; Field_Type[1] = "dbText"; Field_Size[1] = 10; Field_Not_Null[1] = true;
            Field_Name[2] = "F_NAME"; Field_Type[2] = "dbText"; Field_Size[2] = 60;
            Field_Name[3] = "Remark"; Field_Type[3] = "dbText"; Field_Size[3] = 200;
            Field_Name[4] = "Status"; Field_Type[4] = "dbText"; Field_Size[4] = 1;

            num_field = 4;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_FUNCTION_MST_INDX";
            // Key Property_ID,F_CODE: one row per function code within each property.
            Indx_field_Name[0] = "Property_ID,F_CODE";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_FUNCTION_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region This Table contains list of Group
            // Six columns, indices 0 to 5, with G_order an integer column and Status a single
            // character.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 6);
            Array.Resize<string>(ref Field_Type, 6);
            Array.Resize<int>(ref Field_Size, 6);
            Array.Resize<bool>(ref Field_Not_Null, 6);
            Array.Resize<bool>(ref Allow_AutoIncrement, 6);
            Array.Resize<bool>(ref Allow_Default, 6);
            Array.Resize<object>(ref Default_Value, 6);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            // G_CODE is 6 characters, the same width as C_GROUP in the category table below.
            Field_Name[1] = "G_CODE"; Field_Type[1] = "dbText"; Field_Size[1] = 6; Field_Not_Null[1] = true;
            Field_Name[2] = "G_NAME"; Field_Type[2] = "dbText"; Field_Size[2] = 50;
            Field_Name[3] = "G_order"; Field_Type[3] = "dbInteger"; Field_Size[3] = 8;
            Field_Name[4] = "G_Remark"; Field_Type[4] = "dbText"; Field_Size[4] = 50;
            Field_Name[5] = "Status"; Field_Type[5] = "dbText"; Field_Size[5] = 1;

            // Six columns give num_field = 5.
            num_field = 5;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            // The index name is given in mixed case while the table name below is upper case; both
            // are passed as separate strings.
            Index_Name[0] = "POS_BNQ_Group_MST_INDX";
            Indx_field_Name[0] = "Property_ID,G_CODE";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_GROUP_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region This Table contains list of Category
            // Seven columns; C_GROUP is 6 characters like G_CODE in the group table, so a group
            // code fits here unchanged.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 7);
            Array.Resize<string>(ref Field_Type, 7);
            Array.Resize<int>(ref Field_Size, 7);
            Array.Resize<bool>(ref Field_Not_Null, 7);
            Array.Resize<bool>(ref Allow_AutoIncrement, 7);
            Array.Resize<bool>(ref Allow_Default, 7);
            Array.Resize<object>(ref Default_Value, 7);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "C_CODE"; Field_Type[1] = "dbText"; Field_Size[1] = 6; Field_Not_Null[1] = true;
            Field_Name[2] = "C_NAME"; Field_Type[2] = "dbText"; Field_Size[2] = 50;
            Field_Name[3] = "C_GROUP"; Field_Type[3] = "dbText"; Field_Size[3] = 6;
            Field_Name[4] = "C_order"; Field_Type[4] = "dbInteger"; Field_Size[4] = 8;
            Field_Name[5] = "C_Remark"; Field_Type[5] = "dbText"; Field_Size[5] = 50;
            Field_Name[6] = "Status"; Field_Type[6] = "dbText"; Field_Size[6] = 1;

            // Seven columns, indices 0 to 6, give num_field = 6.
            num_field = 6;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_CATEGORY_MST_INDX";
            // Key Property_ID,C_CODE: one row per category code within each property.
            Indx_field_Name[0] = "Property_ID,C_CODE";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_CATEGORY_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region This Table contains list of items
            // Seven columns; Category is 6 characters, the width of C_CODE in the category table.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 7);
            Array.Resize<string>(ref Field_Type, 7);
            Array.Resize<int>(ref Field_Size, 7);
            Array.Resize<bool>(ref Field_Not_Null, 7);
            Array.Resize<bool>(ref Allow_AutoIncrement, 7);
            Array.Resize<bool>(ref Allow_Default, 7);
            Array.Resize<object>(ref Default_Value, 7);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "I_CODE"; Field_Type[1] = "dbText"; Field_Size[1] = 6; Field_Not_Null[1] = true;
            Field_Name[2] = "I_NAME"; Field_Type[2] = "dbText"; Field_Size[2] = 50;
            Field_Name[3] = "Category"; Field_Type[3] = "dbText"; Field_Size[3] = 6;
            Field_Name[4] = "I_Order"; Field_Type[4] = "dbInteger"; Field_Size[4] = 8;
            Field_Name[5] = "Remark"; Field_Type[5] = "dbText"; Field_Size[5] = 50;
            Field_Name[6] = "Status"; Field_Type[6] = "dbText"; Field_Size[6] = 1;

            // Seven columns give num_field = 6.
            num_field = 6;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_ITEM_MST_INDX";
            // Key Property_ID,I_CODE: one row per item code within each property.
            Indx_field_Name[0] = "Property_ID,I_CODE";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_ITEM_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region This Table contains list of MENU
            // Six columns. The not-null column ItemCode sits last, at index 5, because it is part
            // of the three-column key below.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 6);
            Array.Resize<string>(ref Field_Type, 6);
            Array.Resize<int>(ref Field_Size, 6);
            Array.Resize<bool>(ref Field_Not_Null, 6);
            Array.Resize<bool>(ref Allow_AutoIncrement, 6);
            Array.Resize<bool>(ref Allow_Default, 6);
            Array.Resize<object>(ref Default_Value, 6);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "CODE"; Field_Type[1] = "dbText"; Field_Size[1] = 10; Field_Not_Null[1] = true;
            Field_Name[2] = "NAME"; Field_Type[2] = "dbText"; Field_Size[2] = 50;
            Field_Name[3] = "Remark"; Field_Type[3] = "dbText"; Field_Size[3] = 50;
            Field_Name[4] = "Status"; Field_Type[4] = "dbText"; Field_Size[4] = 1;
            // ItemCode is marked not-null on its own line position because it belongs to the key
            // Property_ID,CODE,ItemCode.
            Field_Name[5] = "ItemCode"; Field_Type[5] = "dbText"; Field_Size[5] = 6; Field_Not_Null[5] = true;

            // Six columns give num_field = 5.
            num_field = 5;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_MENU_MST_INDX";
            // A three-column key: the same menu CODE may appear once for each ItemCode, so a menu
            // with four items takes four rows, one per item.
            Indx_field_Name[0] = "Property_ID,CODE,ItemCode";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_MENU_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region This Table contains Trans ...
            // Eighteen columns, indices 0 to 17, for one header row per document. The procedures
            // write TRN_TYP 'E' in InsertFP, 'R' in ADDBOK and 'B' in INSBILL and UPDATEBILL.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 18);
            Array.Resize<string>(ref Field_Type, 18);
            Array.Resize<int>(ref Field_Size, 18);
            Array.Resize<bool>(ref Field_Not_Null, 18);
            Array.Resize<bool>(ref Allow_AutoIncrement, 18);
            Array.Resize<bool>(ref Allow_Default, 18);
            Array.Resize<object>(ref Default_Value, 18);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "REF_NO"; Field_Type[1] = "dbText"; Field_Size[1] = 10; Field_Not_Null[1] = true;
            // TRN_TYP is part of the key below, so it is not-null; it is one character wide,
            // matching the single-letter values the procedures write.
            Field_Name[2] = "TRN_TYP"; Field_Type[2] = "dbText"; Field_Size[2] = 1; Field_Not_Null[2] = true;
            Field_Name[3] = "DT"; Field_Type[3] = "dbDate"; Field_Size[3] = 8;
            // GuestID is declared dbInteger, while the procedures pass their @GUEST value as
            // nvarchar(20).
            Field_Name[4] = "GuestID"; Field_Type[4] = "dbInteger"; Field_Size[4] = 20;
            Field_Name[5] = "CompID"; Field_Type[5] = "dbText"; Field_Size[5] = 20;
            Field_Name[6] = "Fun_Code"; Field_Type[6] = "dbText"; Field_Size[6] = 10;
            Field_Name[7] = "STS"; Field_Type[7] = "dbText"; Field_Size[7] = 1;
            // TRN_NO links a document to an earlier one: ADDBOK stores @EnqNo here and INSBILL and
            // UPDATEBILL store @ResNo. InsertFP and UpdateFP write an empty string.
            Field_Name[8] = "TRN_NO"; Field_Type[8] = "dbText"; Field_Size[8] = 10;
            Field_Name[9] = "Status"; Field_Type[9] = "dbText"; Field_Size[9] = 1;
            Field_Name[10] = "Remark1"; Field_Type[10] = "dbText"; Field_Size[10] = 50;
            Field_Name[11] = "Remark2"; Field_Type[11] = "dbText"; Field_Size[11] = 50;
            // TOTAL, Taxes and Discount are written as 0 by InsertFP. ADDBOK takes TOTAL from its
            // @Total argument. INSBILL and UPDATEBILL compute all three from the staged lines.
            Field_Name[12] = "TOTAL"; Field_Type[12] = "dbDouble"; Field_Size[12] = 8;
            Field_Name[13] = "Taxes"; Field_Type[13] = "dbDouble"; Field_Size[13] = 8;
            Field_Name[14] = "Discount"; Field_Type[14] = "dbDouble"; Field_Size[14] = 8;
            Field_Name[15] = "UID"; Field_Type[15] = "dbText"; Field_Size[15] = 10;
            Field_Name[16] = "INCH"; Field_Type[16] = "dbText"; Field_Size[16] = 10;
            Field_Name[17] = "MENU"; Field_Type[17] = "dbText"; Field_Size[17] = 10;

            // Eighteen columns give num_field = 17.
            num_field = 17;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_Tran_INDX";
            // Key Property_ID,REF_NO,TRN_TYP: the same number may exist once as 'E', once as 'R'
            // and once as 'B' within a property, since each type draws from its own counter in
            // POS_BNQ_CONFIG.
            Indx_field_Name[0] = "Property_ID,REF_NO,TRN_TYP";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_Tran";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region This Table contains Temp Venue ...
            // A staging table for venue lines. No key and no not-null column are defined, so rows
            // from several callers can sit side by side; every procedure selects them by
            // Property_ID and IPADD, and each caller keeps its lines apart by its own @IPADD
            // value.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 18);
            Array.Resize<string>(ref Field_Type, 18);
            Array.Resize<int>(ref Field_Size, 18);
            Array.Resize<bool>(ref Field_Not_Null, 18);
            Array.Resize<bool>(ref Allow_AutoIncrement, 18);
            Array.Resize<bool>(ref Allow_Default, 18);
            Array.Resize<object>(ref Default_Value, 18);
            // Column order here does not need to match the transaction tables, since the
            // procedures read this table through named select lists.
            Field_Name[0] = "IPADD"; Field_Type[0] = "dbText"; Field_Size[0] = 20;
            Field_Name[1] = "VCODE"; Field_Type[1] = "dbText"; Field_Size[1] = 10;
            Field_Name[2] = "FUN_DAT"; Field_Type[2] = "dbDate"; Field_Size[2] = 8;
            Field_Name[3] = "FROM_TIME"; Field_Type[3] = "dbDate"; Field_Size[3] = 8;
            Field_Name[4] = "TO_TIME"; Field_Type[4] = "dbDate"; Field_Size[4] = 8;
            Field_Name[5] = "RATE"; Field_Type[5] = "dbDouble"; Field_Size[5] = 8;
            Field_Name[6] = "TAX_STRU"; Field_Type[6] = "dbText"; Field_Size[6] = 10;
            // Property_ID is at index 7 in this table, not 0, and is not marked not-null.
            Field_Name[7] = "Property_ID"; Field_Type[7] = "dbInteger"; Field_Size[7] = 8;
            Field_Name[8] = "Remark"; Field_Type[8] = "dbText"; Field_Size[8] = 50;
            Field_Name[9] = "Disc"; Field_Type[9] = "dbDouble"; Field_Size[9] = 8;
            Field_Name[10] = "Func"; Field_Type[10] = "dbText"; Field_Size[10] = 10;
            // Pax, Pax_Charge, Pax_Taxstr and Pax_Disc describe a per-head charge. INSBILL and
            // UPDATEBILL price it as Pax times Pax_Charge, taxed under the structure in
            // Pax_Taxstr.
            Field_Name[11] = "Pax"; Field_Type[11] = "dbInteger"; Field_Size[11] = 8;
            Field_Name[12] = "Pax_Charge"; Field_Type[12] = "dbDouble"; Field_Size[12] = 8;
            Field_Name[13] = "Pax_Taxstr"; Field_Type[13] = "dbText"; Field_Size[13] = 10;
            Field_Name[14] = "Menu"; Field_Type[14] = "dbText"; Field_Size[14] = 10;
            // dbMemo columns are given size 0; here and in the other tables every dbMemo column
            // has size 0.
            Field_Name[15] = "Menu_Items"; Field_Type[15] = "dbMemo"; Field_Size[15] = 0;
            Field_Name[16] = "Menu_Remark"; Field_Type[16] = "dbMemo"; Field_Size[16] = 0;
            Field_Name[17] = "Pax_Disc"; Field_Type[17] = "dbDouble"; Field_Size[17] = 8;

            // Eighteen columns give num_field = 17.
            num_field = 17;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            // No index is defined, so the single index slot is not filled in this block.
            No_of_Indexes = 0;

            data_table = "POS_BNQ_TMP_VENUE_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region This Table contains Temp Acc,Oper ...
            // One staging table holds two kinds of lines, told apart by FLAG: the procedures copy
            // rows with Flag 'A' into POS_BNQ_ACC_TRN and rows with Flag 'O' into
            // POS_BNQ_OPEN_TRN, reading the code from ACCCODE in both cases.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 9);
            Array.Resize<string>(ref Field_Type, 9);
            Array.Resize<int>(ref Field_Size, 9);
            Array.Resize<bool>(ref Field_Not_Null, 9);
            Array.Resize<bool>(ref Allow_AutoIncrement, 9);
            Array.Resize<bool>(ref Allow_Default, 9);
            Array.Resize<object>(ref Default_Value, 9);
            Field_Name[0] = "IPADD"; Field_Type[0] = "dbText"; Field_Size[0] = 20;
            Field_Name[1] = "ACCCODE"; Field_Type[1] = "dbText"; Field_Size[1] = 10;
            // QTY multiplies RATE in the billing procedures: a line with RATE 500 and QTY 4 adds
            // 2000 to the gross total.
            Field_Name[2] = "QTY"; Field_Type[2] = "dbDouble"; Field_Size[2] = 8;
            Field_Name[3] = "RATE"; Field_Type[3] = "dbDouble"; Field_Size[3] = 8;
            Field_Name[4] = "TAX_STRU"; Field_Type[4] = "dbText"; Field_Size[4] = 10;
            Field_Name[5] = "FLAG"; Field_Type[5] = "dbText"; Field_Size[5] = 1;
            Field_Name[6] = "Property_ID"; Field_Type[6] = "dbInteger"; Field_Size[6] = 8;
            Field_Name[7] = "Remark"; Field_Type[7] = "dbText"; Field_Size[7] = 50;
            Field_Name[8] = "Disc"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;

            // Nine columns give num_field = 8.
            num_field = 8;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            // No key is defined, as in the other staging tables.
            No_of_Indexes = 0;

            data_table = "POS_BNQ_TMP_OTHER_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region This Table contains Venue Trn ...
            // Twenty-two columns, indices 0 to 21, for venue lines of all document types. The Flag
            // column holds the same letter as the header's TRN_TYP ('E', 'R' or 'B'), and REFNO
            // holds the header's number.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 22);
            Array.Resize<string>(ref Field_Type, 22);
            Array.Resize<int>(ref Field_Size, 22);
            Array.Resize<bool>(ref Field_Not_Null, 22);
            Array.Resize<bool>(ref Allow_AutoIncrement, 22);
            Array.Resize<bool>(ref Allow_Default, 22);
            Array.Resize<object>(ref Default_Value, 22);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            // ID is an auto-incremented long. None of the procedures supplies ID in its insert, so
            // each inserted line gets a new value.
            Field_Name[1] = "ID"; Field_Type[1] = "dbLong"; Field_Size[1] = 8; Field_Not_Null[1] = true; Allow_AutoIncrement[1] = true;
            Field_Name[2] = "REFNO"; Field_Type[2] = "dbText"; Field_Size[2] = 10;
            Field_Name[3] = "REFDATE"; Field_Type[3] = "dbDate"; Field_Size[3] = 8;
            Field_Name[4] = "VENUE"; Field_Type[4] = "dbText"; Field_Size[4] = 10;
            Field_Name[5] = "FUN_DAT"; Field_Type[5] = "dbDate"; Field_Size[5] = 8;
            Field_Name[6] = "FROM_TIME"; Field_Type[6] = "dbDate"; Field_Size[6] = 8;
            Field_Name[7] = "TO_TIME"; Field_Type[7] = "dbDate"; Field_Size[7] = 8;
            Field_Name[8] = "RATE"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;
            Field_Name[9] = "TAX_STRU"; Field_Type[9] = "dbText"; Field_Size[9] = 10;
            // Flag selects which document type a line belongs to; the update procedures delete
            // lines by REFNO and Flag before rewriting them.
            Field_Name[10] = "Flag"; Field_Type[10] = "dbText"; Field_Size[10] = 1;
            Field_Name[11] = "Remark"; Field_Type[11] = "dbText"; Field_Size[11] = 50;
            Field_Name[12] = "Disc"; Field_Type[12] = "dbDouble"; Field_Size[12] = 8;
            Field_Name[13] = "Func"; Field_Type[13] = "dbText"; Field_Size[13] = 10;
            // STS is copied from the header's @STS argument on insert; ADDBOK and INSBILL later
            // set it to 'B' on the lines of the document they take over.
            Field_Name[14] = "STS"; Field_Type[14] = "dbText"; Field_Size[14] = 1;
            Field_Name[15] = "Pax"; Field_Type[15] = "dbInteger"; Field_Size[15] = 8;
            Field_Name[16] = "Pax_Charge"; Field_Type[16] = "dbDouble"; Field_Size[16] = 1;
            Field_Name[17] = "Pax_TaxStr"; Field_Type[17] = "dbText"; Field_Size[17] = 10;
            Field_Name[18] = "Menu"; Field_Type[18] = "dbText"; Field_Size[18] = 10;
            Field_Name[19] = "Menu_Items"; Field_Type[19] = "dbMemo"; Field_Size[19] = 0;
            Field_Name[20] = "Menu_Remark"; Field_Type[20] = "dbMemo"; Field_Size[20] = 0;
            Field_Name[21] = "Pax_Disc"; Field_Type[21] = "dbDouble"; Field_Size[21] = 8;

            // Twenty-two columns give num_field = 21.
            num_field = 21;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_VENUE_TrN_INDX";
            // Key Property_ID,ID: because ID is unique per row, any number of lines can share one
            // REFNO.
            Indx_field_Name[0] = "Property_ID,ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_VENUE_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion

            #region This Table contains ACC  Trn ...
            // Twelve columns, indices 0 to 11, for add-on lines copied from staging rows with Flag
            // 'A'; FLAG here holds the document letter, not 'A'.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 12);
            Array.Resize<string>(ref Field_Type, 12);
            Array.Resize<int>(ref Field_Size, 12);
            Array.Resize<bool>(ref Field_Not_Null, 12);
            Array.Resize<bool>(ref Allow_AutoIncrement, 12);
            Array.Resize<bool>(ref Allow_Default, 12);
            Array.Resize<object>(ref Default_Value, 12);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            // ID is auto-incremented and left out of every insert in the procedures below.
            Field_Name[1] = "ID"; Field_Type[1] = "dbLong"; Field_Size[1] = 8; Field_Not_Null[1] = true; Allow_AutoIncrement[1] = true;
            Field_Name[2] = "REFNO"; Field_Type[2] = "dbText"; Field_Size[2] = 10;
            Field_Name[3] = "REFDATE"; Field_Type[3] = "dbDate"; Field_Size[3] = 8;
            Field_Name[4] = "ACCCODE"; Field_Type[4] = "dbText"; Field_Size[4] = 10;
            Field_Name[5] = "QTY"; Field_Type[5] = "dbDouble"; Field_Size[5] = 8;
            Field_Name[6] = "RATE"; Field_Type[6] = "dbDouble"; Field_Size[6] = 8;
            Field_Name[7] = "TAX_STRU"; Field_Type[7] = "dbText"; Field_Size[7] = 8;
            Field_Name[8] = "FLAG"; Field_Type[8] = "dbText"; Field_Size[8] = 1;
            Field_Name[9] = "Remark"; Field_Type[9] = "dbText"; Field_Size[9] = 50;
            Field_Name[10] = "Disc"; Field_Type[10] = "dbDouble"; Field_Size[10] = 8;
            // Taxes is written as 0 by the 'E' and 'R' procedures and from @taxes by INSBILL and
            // UPDATEBILL.
            Field_Name[11] = "Taxes"; Field_Type[11] = "dbDouble"; Field_Size[11] = 8;

            // Twelve columns give num_field = 11.
            num_field = 11;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_ACC_TrN_INDX";
            // Key Property_ID,ID, so many lines can share one REFNO.
            Indx_field_Name[0] = "Property_ID,ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_ACC_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region This Table contains Open Trn ...
            // Same twelve columns as POS_BNQ_ACC_TRN except OPENCODE in place of ACCCODE; filled
            // from staging rows with Flag 'O'.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 12);
            Array.Resize<string>(ref Field_Type, 12);
            Array.Resize<int>(ref Field_Size, 12);
            Array.Resize<bool>(ref Field_Not_Null, 12);
            Array.Resize<bool>(ref Allow_AutoIncrement, 12);
            Array.Resize<bool>(ref Allow_Default, 12);
            Array.Resize<object>(ref Default_Value, 12);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            // ID is auto-incremented and left out of every insert in the procedures below.
            Field_Name[1] = "ID"; Field_Type[1] = "dbLong"; Field_Size[1] = 8; Field_Not_Null[1] = true; Allow_AutoIncrement[1] = true;
            Field_Name[2] = "REFNO"; Field_Type[2] = "dbText"; Field_Size[2] = 10;
            Field_Name[3] = "REFDATE"; Field_Type[3] = "dbDate"; Field_Size[3] = 8;
            Field_Name[4] = "OPENCODE"; Field_Type[4] = "dbText"; Field_Size[4] = 10;
            Field_Name[5] = "QTY"; Field_Type[5] = "dbDouble"; Field_Size[5] = 8;
            Field_Name[6] = "RATE"; Field_Type[6] = "dbDouble"; Field_Size[6] = 8;
            Field_Name[7] = "TAX_STRU"; Field_Type[7] = "dbText"; Field_Size[7] = 8;
            Field_Name[8] = "FLAG"; Field_Type[8] = "dbText"; Field_Size[8] = 1;
            Field_Name[9] = "Remark"; Field_Type[9] = "dbText"; Field_Size[9] = 50;
            Field_Name[10] = "Disc"; Field_Type[10] = "dbDouble"; Field_Size[10] = 8;
            Field_Name[11] = "Taxes"; Field_Type[11] = "dbDouble"; Field_Size[11] = 8;

            // Twelve columns give num_field = 11.
            num_field = 11;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_OPEN_TrN_INDX";
            // Key Property_ID,ID, so many lines can share one REFNO.
            Indx_field_Name[0] = "Property_ID,ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_OPEN_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region This Table contains Menu Trn ...
            // Six columns with an auto-incremented ID; none of the procedures built in this method
            // writes to this table.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 6);
            Array.Resize<string>(ref Field_Type, 6);
            Array.Resize<int>(ref Field_Size, 6);
            Array.Resize<bool>(ref Field_Not_Null, 6);
            Array.Resize<bool>(ref Allow_AutoIncrement, 6);
            Array.Resize<bool>(ref Allow_Default, 6);
            Array.Resize<object>(ref Default_Value, 6);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            // ID is auto-incremented and is the second key column.
            Field_Name[1] = "ID"; Field_Type[1] = "dbLong"; Field_Size[1] = 8; Field_Not_Null[1] = true; Allow_AutoIncrement[1] = true;
            Field_Name[2] = "REFNO"; Field_Type[2] = "dbText"; Field_Size[2] = 10;
            Field_Name[3] = "REFDATE"; Field_Type[3] = "dbDate"; Field_Size[3] = 8;
            Field_Name[4] = "ITEMCODE"; Field_Type[4] = "dbText"; Field_Size[4] = 10;
            Field_Name[5] = "FLAG"; Field_Type[5] = "dbText"; Field_Size[5] = 1;

            // Six columns give num_field = 5.
            num_field = 5;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_MENU_TrN_INDX";
            Indx_field_Name[0] = "Property_ID,ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_MENU_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region This Table contains Res Note...
            // Ten columns, indices 0 to 9. ADDBOK and UPDATEBOK fill this table with an
            // insert...select that lists no target columns, so values go in by position: the
            // column order here must match the select list Property_ID, number, Note1 to
            // SpecialInstruction.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 10);
            Array.Resize<string>(ref Field_Type, 10);
            Array.Resize<int>(ref Field_Size, 10);
            Array.Resize<bool>(ref Field_Not_Null, 10);
            Array.Resize<bool>(ref Allow_AutoIncrement, 10);
            Array.Resize<bool>(ref Allow_Default, 10);
            Array.Resize<object>(ref Default_Value, 10);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            // REF_NO is part of the key, so a document has at most one notes row per property.
            Field_Name[1] = "REF_NO"; Field_Type[1] = "dbText"; Field_Size[1] = 10; Field_Not_Null[1] = true;
            Field_Name[2] = "Note1"; Field_Type[2] = "dbMemo"; Field_Size[2] = 0;
            Field_Name[3] = "Note2"; Field_Type[3] = "dbMemo"; Field_Size[3] = 0;
            Field_Name[4] = "Note3"; Field_Type[4] = "dbMemo"; Field_Size[4] = 0;
            Field_Name[5] = "Note4"; Field_Type[5] = "dbMemo"; Field_Size[5] = 0;
            Field_Name[6] = "BoardToRead"; Field_Type[6] = "dbMemo"; Field_Size[6] = 0;
            Field_Name[7] = "BillingInstruction"; Field_Type[7] = "dbMemo"; Field_Size[7] = 0;
            Field_Name[8] = "SeatingArrangements"; Field_Type[8] = "dbMemo"; Field_Size[8] = 0;
            Field_Name[9] = "SpecialInstruction"; Field_Type[9] = "dbMemo"; Field_Size[9] = 0;


            // Ten columns give num_field = 9.
            num_field = 9;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_RES_NOTE_INDX";
            // Key Property_ID,REF_NO: UPDATEBOK deletes the existing row before inserting the new
            // one, which keeps this key from being hit twice.
            Indx_field_Name[0] = "Property_ID,REF_NO";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_RES_NOTE";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);


            #endregion

            #region This Table contains Temp Res Note...
            // Staging copy of the notes table with IPADD in place of REF_NO; the number is
            // supplied by the procedure when the row is copied.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 10);
            Array.Resize<string>(ref Field_Type, 10);
            Array.Resize<int>(ref Field_Size, 10);
            Array.Resize<bool>(ref Field_Not_Null, 10);
            Array.Resize<bool>(ref Allow_AutoIncrement, 10);
            Array.Resize<bool>(ref Allow_Default, 10);
            Array.Resize<object>(ref Default_Value, 10);

            Field_Name[0] = "Property_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            // IPADD takes position 1, where the permanent table has REF_NO, so the positional copy
            // puts the procedure's @REFNO in that slot instead.
            Field_Name[1] = "IPADD"; Field_Type[1] = "dbText"; Field_Size[1] = 20;
            Field_Name[2] = "Note1"; Field_Type[2] = "dbMemo"; Field_Size[2] = 0;
            Field_Name[3] = "Note2"; Field_Type[3] = "dbMemo"; Field_Size[3] = 0;
            Field_Name[4] = "Note3"; Field_Type[4] = "dbMemo"; Field_Size[4] = 0;
            Field_Name[5] = "Note4"; Field_Type[5] = "dbMemo"; Field_Size[5] = 0;
            Field_Name[6] = "BoardToRead"; Field_Type[6] = "dbMemo"; Field_Size[6] = 0;
            Field_Name[7] = "BillingInstruction"; Field_Type[7] = "dbMemo"; Field_Size[7] = 0;
            Field_Name[8] = "SeatingArrangements"; Field_Type[8] = "dbMemo"; Field_Size[8] = 0;
            Field_Name[9] = "SpecialInstruction"; Field_Type[9] = "dbMemo"; Field_Size[9] = 0;


            // Ten columns give num_field = 9.
            num_field = 9;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            // No key, so nothing limits how many notes rows a caller stages; the copy takes every
            // row matching Property_ID and IPADD.
            No_of_Indexes = 0;
            data_table = "POS_BNQ_TMP_RES_NOTE";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);


            #endregion

            #region Tax
            #region This Table contains Tax TRN from POS ...
            // Eight columns, one row per tax code per bill. INSBILL and UPDATEBILL insert into it
            // with values lists and no column names, so the order here (PROPERTY_ID, DT, BILL_NO,
            // TAXCODE, TAXONAMT, TAXAMT, TAXEDIT, Flag) must stay as it is.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 8);
            Array.Resize<string>(ref Field_Type, 8);
            Array.Resize<int>(ref Field_Size, 8);
            Array.Resize<bool>(ref Field_Not_Null, 8);
            Array.Resize<bool>(ref Allow_AutoIncrement, 8);
            Array.Resize<bool>(ref Allow_Default, 8);
            Array.Resize<object>(ref Default_Value, 8);

            Field_Name[0] = "PROPERTY_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "DT"; Field_Type[1] = "dbDate"; Field_Size[1] = 8; Field_Not_Null[1] = true;
            Field_Name[2] = "BILL_NO"; Field_Type[2] = "dbText"; Field_Size[2] = 10; Field_Not_Null[2] = true;
            Field_Name[3] = "TAXCODE"; Field_Type[3] = "dbText"; Field_Size[3] = 8; Field_Not_Null[3] = true;
            // TAXONAMT receives the summed taxable amount and TAXAMT the summed tax for one code;
            // both are dbCurrency.
            Field_Name[4] = "TAXONAMT"; Field_Type[4] = "dbCurrency"; Field_Size[4] = 8; Field_Not_Null[4] = true;
            Field_Name[5] = "TAXAMT"; Field_Type[5] = "dbCurrency"; Field_Size[5] = 8; Field_Not_Null[5] = true;
            // TAXEDIT is written as 0 by the billing procedures; as a dbBoolean it has size 0 and
            // is the only nullable column in this table.
            Field_Name[6] = "TAXEDIT"; Field_Type[6] = "dbBoolean"; Field_Size[6] = 0;
            Field_Name[7] = "Flag"; Field_Type[7] = "dbText"; Field_Size[7] = 1; Field_Not_Null[7] = true;


            // Eight columns give num_field = 7.
            num_field = 7;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_TAX_TRN_INDX";
            // Five key columns. The billing procedures group their tax rows by tax code before
            // inserting, so a bill writes one row per code and the key is not hit twice. For two
            // lines both taxed under one code, the two amounts end up in a single row.
            Indx_field_Name[0] = "PROPERTY_ID,DT,BILL_NO,TAXCODE,Flag";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_TAX_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion
            #endregion

            #region This Table contains Rec Trn ...
            // Sixteen columns, indices 0 to 15, for receipts. ADREC inserts rows with STS 'P',
            // UPDATEBNQREC changes them, and CANCELBNQREC sets STS to 'C'.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            Array.Resize<string>(ref Field_Name, 16);
            Array.Resize<string>(ref Field_Type, 16);
            Array.Resize<int>(ref Field_Size, 16);
            Array.Resize<bool>(ref Field_Not_Null, 16);
            Array.Resize<bool>(ref Allow_AutoIncrement, 16);
            Array.Resize<bool>(ref Allow_Default, 16);
            Array.Resize<object>(ref Default_Value, 16);
            Field_Name[0] = "PROPERTY_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "REC_NO"; Field_Type[1] = "dbText"; Field_Size[1] = 10; Field_Not_Null[1] = true;
            Field_Name[2] = "DT"; Field_Type[2] = "dbDate"; Field_Size[2] = 8; Field_Not_Null[2] = true;
            Field_Name[3] = "TRN_NO"; Field_Type[3] = "dbText"; Field_Size[3] = 10; Field_Not_Null[3] = true;
            // SETT_CODE is dbInteger, and ADREC passes its @paymode argument into it.
            Field_Name[4] = "SETT_CODE"; Field_Type[4] = "dbInteger"; Field_Size[4] = 10; Field_Not_Null[4] = true;
            Field_Name[5] = "Amount"; Field_Type[5] = "dbCurrency"; Field_Size[5] = 20;
            // A separate statement on its own line, with the same effect as the assignments on the
            // lines above: Amount is not-null.
            Field_Not_Null[5] = true;
            Field_Name[6] = "TRN_TYPE"; Field_Type[6] = "dbText"; Field_Size[6] = 1;
            Field_Name[7] = "GCODE"; Field_Type[7] = "dbInteger"; Field_Size[7] = 8;
            Field_Name[8] = "CC_No"; Field_Type[8] = "dbText"; Field_Size[8] = 50;
            Field_Name[9] = "BANKNAME"; Field_Type[9] = "dbText"; Field_Size[9] = 30;
            // REL_DATE is not written by any procedure in this method.
            Field_Name[10] = "REL_DATE"; Field_Type[10] = "dbDate"; Field_Size[10] = 10;
            Field_Name[11] = "UID"; Field_Type[11] = "dbText"; Field_Size[11] = 10;
            Field_Name[12] = "IPADD"; Field_Type[12] = "dbText"; Field_Size[12] = 20;
            Field_Name[13] = "Remark"; Field_Type[13] = "dbText"; Field_Size[13] = 50;
            Field_Name[14] = "CCODE"; Field_Type[14] = "dbText"; Field_Size[14] = 12;
            Field_Name[15] = "STS"; Field_Type[15] = "dbText"; Field_Size[15] = 1;

            // Sixteen columns give num_field = 15.
            num_field = 15;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);
            No_of_Indexes = 1;
            Index_Name[0] = "POS_BNQ_REC_TRN_INDX";
            // Key PROPERTY_ID,REC_NO,DT.
            Indx_field_Name[0] = "PROPERTY_ID,REC_NO,DT";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            data_table = "POS_BNQ_REC_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion

            #region Insert Proc FP
            // strSql is one variable reused for every procedure below. Each SQL Server branch
            // starts with a plain assignment, which replaces the previous procedure's text, and
            // then appends with +=.
            string strSql = "";
            // C# == on strings is an ordinal, case-sensitive comparison that is also false for
            // null, so only the exact value "MYSQL" enters this branch; any other BackEnd value,
            // null included, builds the SQL Server text.
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // InsertFP creates an 'E' document: it takes the next number from FP_No, writes
                // the header, copies the caller's staged venue, 'A' and 'O' lines under that
                // number, returns the number and stores the next one. Each fragment ends with a
                // space or \n so that keywords from neighbouring fragments do not run together.
                strSql = "Create procedure [dbo].[InsertFP](@PropertyID int,@IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20),@STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@FUN NVARCHAR(10),@menu nvarchar(10),@Inch nvarchar(10)) \n";
                // WITH ENCRYPTION stores the procedure so that its definition is not readable from
                // the system catalog views.
                strSql += " WITH ENCRYPTION \n";
                strSql += " as \n";
                // With xact_abort on, a run-time error in any later statement rolls back the whole
                // transaction, so a failure part-way through leaves no header without lines and
                // does not advance FP_No.
                strSql += " set xact_abort on Begin tran \n";
                strSql += "    declare @REFNO nvarchar(20) \n";
                // The updlock hint holds an update lock on the config row until the transaction
                // ends. A second concurrent call blocks here instead of reading the same FP_No, so
                // two callers cannot get one number.
                strSql += "    set @REFNO=(select FP_No from POS_BNQ_Config with (updlock)) \n";

                // These variables receive the per-head columns from the venue cursor; they are
                // declared before the header insert but used only in the loop below.
                strSql += "    declare @PAX FLOAT \n";
                strSql += "    declare @CHARGE FLOAT \n";
                strSql += "    declare @paxtax nvarchar(10)\n";
                strSql += "    declare @menudetail nvarchar(MAX)\n";
                strSql += "    declare @menuremark nvarchar(MAX)\n";

                // The header is written first with literal 'E' as TRN_TYP, empty strings for
                // TRN_NO, Status and Remark2, and 0 for Total, Taxes and Discount.
                strSql += "    insert into POS_BNQ_Tran(Property_ID,REF_NO,TRN_TYP,DT,GuestID,CompID,STS,TRN_NO,Status,Remark1,Remark2,Total,Taxes,Discount,UID,Inch,Fun_Code,Menu) values(@PropertyID,@REFNO,'E',@DT,@GUEST,@COMP,@STS,'','',@remark,'',0,0,0,@UID,@Inch,@Fun,@menu)\n";
                strSql += "    declare @VCODE nvarchar(10) \n";
                strSql += "    declare @IRemark nvarchar(50) \n";
                strSql += "    declare @FUN_DAT datetime \n";
                strSql += "    declare @FROM_TIME datetime \n";
                strSql += "    declare @TO_TIME datetime \n";
                strSql += "    declare @RATE float \n";
                strSql += "    declare @tax_Stru nvarchar(10) \n";
                // The cursor name item is reused by three cursors in this procedure, so each must
                // be closed and deallocated before the next declare; otherwise SQL Server reports
                // that the cursor already exists.
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                // Only rows for this property and this @IPADD are read, so lines staged by other
                // callers are left alone.
                strSql += "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Func,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
                strSql += "    open item \n";
                // The into list must match the select list position by position; adding a column
                // means changing the select and both fetch statements together.
                strSql += "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Pax,@Charge,@paxtax,@Menu,@menuDetail,@menuRemark \n";
                // @@fetch_status is 0 only after a successful fetch. With no staged venue rows the
                // loop body never runs and the document is saved with its header alone.
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                // Each staged venue line is copied with FLAG 'E', REFDATE set to the header date
                // @DT, STS taken from the header, and both Disc and Pax_Disc written as 0.
                strSql += "       insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'E',@IRemark,0,@Fun,@STS,@Pax,@Charge,@paxtax,@Menu,@MenuDetail,@MenuRemark,0) \n";
                // The fetch at the end of the body repeats the first fetch exactly; the two must
                // stay in step.
                strSql += "       fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun ,@Pax,@Charge,@paxtax,@Menu,@menuDetail,@menuRemark\n";
                strSql += "    end \n";
                strSql += "    close item \n";
                // Deallocating frees the name item for the next declare below.
                strSql += "    deallocate item \n";
                strSql += "    declare @ACCCODE nvarchar(10) \n";
                strSql += "    declare @QTY float \n";
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                // Only staging rows with Flag 'A' feed POS_BNQ_ACC_TRN.
                strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                // Add-on lines are written with FLAG 'E' and Disc 0; Taxes is not in the column
                // list.
                strSql += "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'E',@IRemark,0) \n";
                strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                // Rows with Flag 'O' keep their code in the staging column ACCCODE, which is
                // written into OPENCODE below.
                strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='O') \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                // Open lines are written with FLAG 'E', Disc 0 and Taxes 0.
                strSql += "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'E',@IRemark,0,0) \n";
                strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                // The number used is returned as a result set before it is replaced, so the caller
                // receives the number of the document just saved, not the next one.
                strSql += "    select @REFNO \n";
                // dbo.OrderNo is given the number just used, and its result becomes the value
                // stored for the next call.
                strSql += "    set @REFNO = (select dbo.OrderNo(@REFNO)) \n";
                // This update has no where clause, so it sets FP_NO in every config row.
                strSql += "    update POS_BNQ_Config Set FP_NO=@REFNO \n";
                // @@ERROR is reset by each statement, so this test reflects only the update just
                // before it; errors that abort earlier statements are handled by xact_abort.
                strSql += "    IF (@@ERROR = 0) \n";
                strSql += "      commit tran \n";
                strSql += "    Else \n";
                strSql += "      Rollback tran \n";
            }

            // The name given here is the same as the one in the Create procedure text.
            CreateProcedure("InsertFP", strSql);
            #endregion

            #region Update Proc FP
            // Same exact, case-sensitive comparison as above.
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // UpdateFP rewrites an existing 'E' document whose number the caller passes in
                // @REFNO; it takes no number from POS_BNQ_CONFIG. The header is updated in place
                // and the line rows are deleted and rebuilt from the caller's staged rows.
                strSql = "Create procedure [dbo].[UpdateFP](@PropertyID int, @IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20), @STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@REFNO nvarchar(10),@Inch nvarchar(10),@menu nvarchar(10),@FUN NVARCHAR(10)) \n";
                strSql += " WITH ENCRYPTION \n";
                strSql += " as \n";
                strSql += " set xact_abort on Begin tran \n";
                // Only the listed header columns change; DT and CompID keep their stored values
                // even though @DT and @COMP are passed in, and @DT is used only as REFDATE of the
                // new lines.
                strSql += "    Update POS_BNQ_Tran set GuestID=@GUEST,Fun_Code=@FUN,STS=@STS,UID=@UID,INCH=@Inch,Menu=@menu,Remark1=@remark where REF_NO=@REFNO and Property_ID=@PropertyID and TRN_TYP='E'\n";
                strSql += "    declare @VCODE nvarchar(10) \n";
                strSql += "    declare @IRemark nvarchar(50) \n";
                strSql += "    declare @FUN_DAT datetime \n";
                strSql += "    declare @FROM_TIME datetime \n";
                strSql += "    declare @TO_TIME datetime \n";
                strSql += "    declare @RATE float \n";
                strSql += "    declare @tax_Stru nvarchar(10) \n";

                strSql += "    declare @PAX FLOAT \n";
                strSql += "    declare @CHARGE FLOAT \n";
                strSql += "    declare @paxtax nvarchar(10)\n";
                strSql += "    declare @menudetail nvarchar(MAX) \n";
                strSql += "    declare @menuremark nvarchar(MAX) \n";

                // The document's existing 'E' venue lines are deleted before the staged ones are
                // inserted, so saving twice does not double the lines. The staging table must
                // therefore hold the full set of lines, not only the changed ones.
                strSql += "    delete from POS_BNQ_VENUE_TRN where REFNO=@REFNO and Flag='E' and Property_ID=@PropertyID \n";
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                strSql += "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Func,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Pax,@Charge,@paxtax,@Menu,@menuDetail,@menuRemark \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                // The venue insert here lists no Pax_Disc column and writes Disc as 0.
                strSql += "       insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'E',@IRemark,0,@Fun,@STS,@Pax,@Charge,@paxtax,@Menu,@MenuDetail,@MenuRemark) \n";
                strSql += "       fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun ,@Pax,@Charge,@paxtax,@Menu,@menuDetail,@menuRemark\n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                strSql += "    declare @ACCCODE nvarchar(10) \n";
                strSql += "    declare @QTY float \n";
                // Existing 'E' add-on lines for this number are removed before the staged 'A' rows
                // are reinserted.
                strSql += "    delete from POS_BNQ_ACC_TRN where REFNO=@REFNO and Flag='E' \n";
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                // Unlike InsertFP, this insert names Taxes and writes 0 into it.
                strSql += "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'E',@IRemark,0,0) \n";
                strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                // Existing 'E' open lines for this number are removed before the staged 'O' rows
                // are reinserted.
                strSql += "    delete from POS_BNQ_OPEN_TRN where REFNO=@REFNO and Flag='E' \n";
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='O') \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                strSql += "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'E',@IRemark,0,0) \n";
                strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                // Returns the caller's own number as a result set, the same shape as the insert
                // procedures.
                strSql += "    select @REFNO \n";
                strSql += "    IF (@@ERROR = 0) \n";
                strSql += "      commit tran \n";
                strSql += "    Else \n";
                strSql += "      Rollback tran \n";
            }

            // The name given here is the same as the one in the Create procedure text.
            CreateProcedure("UpdateFP", strSql);
            #endregion

            #region Add Book Proc
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // ADDBOK creates an 'R' document: it takes the next number from RES_No, writes the
                // header with the caller's @Total and @EnqNo, copies venue, 'A' and 'O' lines with
                // FLAG 'R', marks the linked 'E' document, copies the staged notes, returns the
                // number and stores the next one.
                strSql = "Create procedure [dbo].[ADDBOK](@PropertyID int,@IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20),@STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@Total float,@EnqNo nvarchar(20),@FUN NVARCHAR(10),@INCH nvarchar(10),@Menu nvarchar(10)) \n";
                strSql += " WITH ENCRYPTION \n";
                strSql += " as \n";
                strSql += " set xact_abort on begin tran \n";
                strSql += "    declare @REFNO nvarchar(20) \n";
                // As in InsertFP, the update lock keeps concurrent calls from reading the same
                // RES_No before this transaction commits.
                strSql += "    set @REFNO=(select RES_No from POS_BNQ_Config with (updlock)) \n";

                // TRN_NO stores @EnqNo, linking this document to the 'E' document it came from;
                // Total comes from the caller, not from the lines.
                strSql += "    insert into POS_BNQ_Tran(Property_ID,REF_NO,TRN_TYP,DT,GuestID,CompID,Fun_Code,STS,TRN_NO,Status,Remark1,Remark2,Total,UID,Inch,Menu) values(@PropertyID,@REFNO,'R',@DT,@GUEST,@COMP,@FUN,@STS,@EnqNo,'',@remark,'',@Total,@UID,@INCH,@Menu)\n";
                strSql += "    declare @VCODE nvarchar(10) \n";
                strSql += "    declare @FUN_DAT datetime \n";
                strSql += "    declare @FROM_TIME datetime \n";
                strSql += "    declare @TO_TIME datetime \n";
                strSql += "    declare @RATE float \n";
                strSql += "    declare @Disc float \n";
                strSql += "    declare @IRemark nvarchar(50) \n";
                strSql += "    declare @tax_Stru nvarchar(10) \n";

                strSql += "    declare @PAX FLOAT \n";
                strSql += "    declare @CHARGE FLOAT \n";
                strSql += "    declare @paxtax nvarchar(10)\n";
                strSql += "    declare @paxdisc float\n";
                strSql += "    declare @menudetail nvarchar(MAX) \n";
                strSql += "    declare @menuremark nvarchar(MAX) \n";

                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                // Unlike InsertFP, Disc and Pax_Disc are read from staging and carried into the
                // lines.
                strSql += "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Func,Disc,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Disc,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                // Lines get FLAG 'R' and keep their staged Disc and Pax_Disc values.
                strSql += "       insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_TaxStr,Menu,Menu_Items,Menu_Remark,Pax_Disc) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'R',@IRemark,@Disc,@Fun,@STS,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc) \n";
                strSql += "       fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Disc,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                strSql += "    declare @ACCCODE nvarchar(10) \n";
                strSql += "    declare @QTY float \n";
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                // Add-on lines also carry their staged Disc here.
                strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@Disc \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                // Taxes is written as 0 for 'R' add-on lines.
                strSql += "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'R',@IRemark,@Disc,0) \n";
                strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@Disc \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                // Open lines read Disc too, and write it with FLAG 'R'.
                strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID  and IPADD=@IPADD and Flag='O') \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@Disc \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                strSql += "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'R',@Iremark,@Disc,0) \n";
                strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@Disc \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                // When @EnqNo is an empty string the linked 'E' rows are left untouched. A NULL
                // @EnqNo also skips the block, since NULL<>'' is not true.
                strSql += "    if @EnqNo<>'' \n";
                strSql += "    Begin \n";
                // The header and the venue lines of the 'E' document get STS 'B'; its add-on and
                // open lines are not changed.
                strSql += "         Update POS_BNQ_TRAN set STS='B' where REF_No=@EnqNo and TRN_TYP='E' \n";
                strSql += "         Update POS_BNQ_VENUE_TRN set STS='B' where REFNo=@EnqNo and Flag='E' \n";
                strSql += "    End \n";
                // Copies every staged notes row for this property and @IPADD, putting @REFNO in
                // the second position; the insert names no target columns, so the select order
                // must match POS_BNQ_RES_NOTE column by column.
                strSql += "    insert into POS_BNQ_RES_NOTE select Property_ID,@REFNO,Note1,Note2,Note3,Note4,BoardToRead,BillingInstruction,SeatingArrangements,SpecialInstruction from POS_BNQ_TMP_RES_NOTE where Property_ID=@PropertyID and ipadd =@IPADD \n";
                // Returns the number used before RES_No is replaced.
                strSql += "    select @REFNO \n";
                strSql += "    set @REFNO = (select dbo.OrderNo(@REFNO)) \n";
                // Unfiltered, like the FP_NO update: every config row gets the new RES_No.
                strSql += "    update POS_BNQ_Config Set RES_No=@REFNO \n";
                strSql += " IF (@@ERROR = 0) \n";
                strSql += "     commit tran \n";
                strSql += " Else \n";
                strSql += "     Rollback tran \n";
            }

            // The name given here is the same as the one in the Create procedure text.
            CreateProcedure("ADDBOK", strSql);
            #endregion

            #region Update Book Proc
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // UPDATEBOK rewrites an existing 'R' document whose number is passed in @REFNO:
                // the header is updated in place and the venue, add-on, open and notes rows are
                // deleted and rebuilt from staging, with no counter involved.
                strSql = "Create procedure [dbo].[UPDATEBOK](@PropertyID int, @IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20),@STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@REFNO nvarchar(10),@Total float,@FUN NVARCHAR(10),@MENU nvarchar(10),@INCH nvarchar(10)) \n";
                strSql += " WITH ENCRYPTION \n";
                strSql += " as \n";
                strSql += " set xact_abort on begin tran \n";
                // Total is replaced with the caller's @Total; DT and CompID are not in the set
                // list and keep their stored values.
                strSql += "    Update POS_BNQ_Tran set GuestID=@GUEST,Fun_Code=@FUN,STS=@STS,Remark1=@remark,UID=@UID,Total=@Total,Inch=@Inch,Menu=@MENU where Property_ID=@PropertyID and REF_NO=@REFNO and TRN_TYP='R'\n";
                strSql += "    declare @VCODE nvarchar(10) \n";
                strSql += "    declare @FUN_DAT datetime \n";
                strSql += "    declare @FROM_TIME datetime \n";
                strSql += "    declare @TO_TIME datetime \n";
                strSql += "    declare @RATE float \n";
                strSql += "    declare @Disc float \n";
                strSql += "    declare @IRemark nvarchar(50) \n";
                strSql += "    declare @tax_Stru nvarchar(10) \n";

                strSql += "    declare @PAX FLOAT \n";
                strSql += "    declare @CHARGE FLOAT \n";
                strSql += "    declare @paxdisc float\n";
                strSql += "    declare @paxtax nvarchar(10)\n";
                strSql += "    declare @menudetail nvarchar(MAX) \n";
                strSql += "    declare @menuremark nvarchar(MAX) \n";

                // Deletes the document's 'R' venue lines before the staged ones are reinserted, so
                // repeated saves do not pile up lines.
                strSql += "    delete from POS_BNQ_VENUE_TRN where REFNO=@REFNO and Flag='R' \n";
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                strSql += "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Func,Disc,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Disc,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                // Rebuilt lines carry FLAG 'R' and the staged Disc and Pax_Disc, as in ADDBOK.
                strSql += "       insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_TaxStr,Menu,Menu_Items,Menu_Remark,Pax_Disc) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'R',@IRemark,@Disc,@Fun,@STS,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc) \n";
                strSql += "       fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@Fun,@Disc,@Pax,@Charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                strSql += "    declare @ACCCODE nvarchar(10) \n";
                strSql += "    declare @QTY float \n";
                // Existing 'R' add-on lines of this property and number are removed before
                // reinsertion.
                strSql += "    delete from POS_BNQ_ACC_TRN where Property_ID=@PropertyID and REFNO=@REFNO and Flag='R' \n";
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@Disc \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                strSql += "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'R',@IRemark,@Disc,0) \n";
                strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@Disc \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                // Existing 'R' open lines of this property and number are removed before
                // reinsertion.
                strSql += "    delete from POS_BNQ_OPEN_TRN where Property_ID=@PropertyID and REFNO=@REFNO and Flag='R' \n";
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='O') \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@Disc \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                strSql += "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'R',@IRemark,@Disc,0) \n";
                strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@Disc \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                // The old notes row is deleted first; without this the reinsert below would hit
                // the Property_ID,REF_NO key of POS_BNQ_RES_NOTE and, under xact_abort, abort the
                // whole update.
                strSql += "    delete from POS_BNQ_RES_NOTE where Property_id=@PropertyID and REF_NO=@REFNO \n";
                // Same positional copy as in ADDBOK, so the column order rule applies here as
                // well.
                strSql += "    insert into POS_BNQ_RES_NOTE select Property_ID,@REFNO,Note1,Note2,Note3,Note4,BoardToRead,BillingInstruction,SeatingArrangements,SpecialInstruction from POS_BNQ_TMP_RES_NOTE where Property_ID=@PropertyID and ipadd =@IPADD \n";
                strSql += "    select @REFNO \n";
                strSql += " IF (@@ERROR = 0) \n";
                strSql += "     commit tran \n";
                strSql += " Else \n";
                strSql += "     Rollback tran \n";
            }
            // The name given here is the same as the one in the Create procedure text.
            CreateProcedure("UPDATEBOK", strSql);
            #endregion

            #region Insert Bill
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // INSBILL creates a 'B' document from staged rows and prices it: for each venue,
                // per-head, 'A' and 'O' line it asks dbo.dblTax_Calculation for the taxes,
                // collects them in #temp, and keeps running totals of gross amount and discount.
                // It then writes one tax row per code, marks the linked 'R' document, writes the
                // header and advances BILL_NO.
                strSql = "Create procedure [dbo].[INSBILL](@PropertyID int,@IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20),@STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@RESNO nvarchar(10),@FunC nvarchar(10),@MENU NVARCHAR(10),@INCH nvarchar(10)) \n";
                strSql += " WITH ENCRYPTION \n";
                strSql += " as \n";

                strSql += "    declare @REFNO nvarchar(20) \n";
                strSql += "    declare @FUN NVARCHAR(10) \n";
                // #temp gathers one row per tax code for each priced line; it is summed by code at
                // the end. Its five columns are filled by position, with taxper always given 0.
                strSql += "    Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
                strSql += "    declare @Amt money \n";
                strSql += "    declare @taxtype int \n";
                strSql += "    declare @taxcode nvarchar(10) \n";
                strSql += "    declare @tax money \n";
                strSql += "    declare @disc float \n";
                strSql += "    declare @CalcType nvarchar(1) \n";
                // The transaction starts on this line, after the #temp table and first variables
                // are created; the BILL_NO read uses updlock so concurrent calls cannot take the
                // same number.
                strSql += "    set xact_abort on begin tran set @REFNO=(select BILL_NO from POS_BNQ_Config with (updlock)) \n";
                strSql += "    declare @IRemark nvarchar(50) \n";
                strSql += "    declare @VCODE nvarchar(10) \n";
                strSql += "    declare @FUN_DAT datetime \n";
                strSql += "    declare @FROM_TIME datetime \n";
                strSql += "    declare @TO_TIME datetime \n";
                strSql += "    declare @RATE float \n";
                strSql += "    declare @Total float \n";
                strSql += "    declare @taxes float \n";
                strSql += "    declare @tax_Stru nvarchar(10) \n";

                strSql += "    declare @PAX FLOAT \n";
                strSql += "    declare @CHARGE FLOAT \n";
                strSql += "    declare @paxtax nvarchar(10)\n";
                strSql += "    declare @menudetail nvarchar(MAX)\n";
                strSql += "    declare @menuremark nvarchar(MAX)\n";

                strSql += "    declare @paxdisc float\n";
                strSql += "    declare @totaldisc float\n";


                // @Total and @totaldisc start at 0 because adding to a NULL variable would leave it
                // NULL for the whole bill.
                strSql += "    set @Total=0 set @totaldisc=0 \n";
                // @tmptax is a table variable of the type POS_TMP_TAX_TYPE. It carries the tax
                // codes of one structure into dbo.dblTax_Calculation and is cleared before each
                // refill.
                strSql += "    declare @tmptax POS_TMP_TAX_TYPE \n";

                // Venue staging rows for this property and @IPADD, including Disc and the per-head
                // columns.
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                strSql += "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Disc,Func,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@Iremark,@disc,@Fun,@Pax,@Charge,@Paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";

                // Clears the codes left by the previous line before this line's venue structure is
                // loaded.
                strSql += "     delete from @tmptax \n";
                // The taxm cursor is declared inside the loop, so it is deallocated at the end of
                // each pass; otherwise the next pass's declare would fail on a name already in
                // use.
                strSql += "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@tax_Stru \n";
                strSql += "     open taxm \n";
                strSql += "     fetch next from taxm into @taxcode \n";
                strSql += "     while @@FETCH_STATUS =0 \n";
                strSql += "     begin \n";
                // One row per tax code of the venue structure; with no matching codes @tmptax
                // stays empty.
                strSql += "       insert into @tmptax(taxcode) values(@taxcode) \n";
                strSql += "       fetch next from taxm into @taxcode \n";
                strSql += "     end \n";
                strSql += "     close taxm \n";
                strSql += "     deallocate taxm \n";


                // @Total is the gross amount before discount: the venue rate is added in full.
                strSql += "           set @Total=@Total+@RATE \n";
                // The venue discount is a percentage of the rate. For example, a rate of 10000 at
                // 10 gives 1000.
                strSql += "           set @totaldisc =  @totaldisc+@RATE*@Disc/100 \n";
                // The function gets the structure, the gross amount, the discount amount and the
                // code list. Each returned row is one tax code: taxid goes to @taxcode, taxtype to
                // @taxtype, x to @amt and y to @tax.
                strSql += "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@tax_Stru, @rate, @rate * @disc / 100, @tmptax) \n";
                strSql += "           open taxd \n";
                strSql += "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                strSql += "           while @@FETCH_STATUS =0 \n";
                strSql += "           Begin \n";
                // Positional insert into #temp: taxcode, taxable (x), tax (y), typ, and 0 for
                // taxper.
                strSql += "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
                strSql += "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                strSql += "           End \n";
                strSql += "           Close taxd \n";
                strSql += "           Deallocate taxd \n";
                // Empties the list so that the per-head structure below is priced with its own
                // codes only, not mixed with the venue codes.
                strSql += "           delete from @tmptax \n";


                // The per-head charge is taxed under its own structure from Pax_Taxstr, loaded
                // into @tmptax the same way as the venue structure.
                strSql += "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@PaxTax \n";
                strSql += "     open taxm \n";
                strSql += "     fetch next from taxm into @taxcode \n";
                strSql += "     while @@FETCH_STATUS =0 \n";
                strSql += "     begin \n";
                strSql += "       insert into @tmptax(taxcode) values(@taxcode) \n";
                strSql += "       fetch next from taxm into @taxcode \n";
                strSql += "     end \n";
                strSql += "     close taxm \n";
                strSql += "     deallocate taxm \n";


                // The per-head amount is Pax times Pax_Charge, and its discount is that amount
                // times Pax_Disc / 100. For example 50 heads at 400 give 20000, and a Pax_Disc of
                // 5 gives a discount of 1000.
                strSql += "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@PaxTax, @PAX*@CHARGE, @PAX*@CHARGE*@paxdisc/100, @tmptax) \n";
                strSql += "           open taxd \n";
                strSql += "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                strSql += "           while @@FETCH_STATUS =0 \n";
                strSql += "           Begin \n";
                strSql += "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
                strSql += "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                strSql += "           End \n";
                strSql += "           Close taxd \n";
                strSql += "           Deallocate taxd \n";
                // Adds the per-head discount to the bill discount; in the example 1000 more.
                strSql += "           set @totaldisc =  @totaldisc+@PAX*@CHARGE*@paxdisc/100 \n";

                // Continuing the example, a venue rate of 10000 at Disc 10 plus the per-head 20000
                // at 5 give @Total = 30000 and @totaldisc = 1000 + 1000 = 2000.
                strSql += "           set @Total=@Total+@PAX*@CHARGE \n";


                // Each venue line is written under the new bill number with both FLAG and STS set
                // to 'B', keeping its staged discounts.
                strSql += "           insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'B',@IRemark,@disc,@Fun,'B',@Pax,@charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc) \n";
                strSql += "           fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@disc,@Fun,@Pax,@Charge,@Paxtax,@Menu,@menudetail,@menuremark,@paxdisc \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                // @taxes is set here before the add-on block and is the value written into the
                // Taxes column of the lines below.
                strSql += "    set @taxes=0 \n";
                strSql += "    declare @ACCCODE nvarchar(10) \n";
                strSql += "    declare @QTY float \n";
                // Add-on staging rows (Flag 'A') for this property and @IPADD.
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@disc \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                // Clears @tmptax for each add-on line, since every line can name a different
                // structure.
                strSql += "     delete from @tmptax \n";

                strSql += "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@tax_Stru \n";
                strSql += "     open taxm \n";
                strSql += "     fetch next from taxm into @taxcode \n";
                strSql += "     while @@FETCH_STATUS =0 \n";
                strSql += "     begin \n";
                strSql += "       insert into @tmptax(taxcode) values(@taxcode) \n";
                strSql += "       fetch next from taxm into @taxcode \n";
                strSql += "     end \n";
                strSql += "     close taxm \n";
                strSql += "     deallocate taxm \n";

                // Add-on lines are priced at rate times quantity. For example RATE 500, QTY 4 and
                // Disc 10 pass 2000 as the amount and 200 as the discount.
                strSql += "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@tax_Stru, @RATE*@QTY, @RATE*@QTY*@disc/100, @tmptax) \n";
                strSql += "           open taxd \n";
                strSql += "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                strSql += "           while @@FETCH_STATUS =0 \n";
                strSql += "           Begin \n";
                strSql += "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
                strSql += "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                strSql += "           End \n";
                strSql += "           Close taxd \n";
                strSql += "           Deallocate taxd \n";

                // Add-on lines add rate times quantity to the gross total, as the discount and tax do.
                strSql += "           set @Total=@Total+@RATE*@QTY \n";

                // In the example above this adds 200 to @totaldisc.
                strSql += "           set @totaldisc =  @totaldisc+@RATE*@QTY*@disc/100 \n";


                // Add-on lines are written with FLAG 'B' and their staged discount.
                strSql += "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'B',@Iremark,@disc,@taxes) \n";
                strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@disc \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";
                // @taxes is set to 0 again before the open-line block.
                strSql += "    set @taxes=0 \n";
                strSql += "    declare item  cursor \n";
                strSql += "    for \n";
                // Open-line staging rows (Flag 'O'), priced the same way as add-on lines.
                strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='O') \n";
                strSql += "    open item \n";
                strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@disc \n";
                strSql += "    while @@fetch_status =0 \n";
                strSql += "    begin \n";
                // Clears @tmptax for each open line before its structure's codes are loaded.
                strSql += "     delete from @tmptax \n";

                strSql += "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@tax_Stru \n";
                strSql += "     open taxm \n";
                strSql += "     fetch next from taxm into @taxcode \n";
                strSql += "     while @@FETCH_STATUS =0 \n";
                strSql += "     begin \n";
                strSql += "       insert into @tmptax(taxcode) values(@taxcode) \n";
                strSql += "       fetch next from taxm into @taxcode \n";
                strSql += "     end \n";
                strSql += "     close taxm \n";
                strSql += "     deallocate taxm \n";

                // Same rate times quantity pricing as the add-on lines.
                strSql += "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@tax_Stru, @RATE*@QTY, @RATE*@QTY*@disc/100, @tmptax) \n";
                strSql += "           open taxd \n";
                strSql += "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                strSql += "           while @@FETCH_STATUS =0 \n";
                strSql += "           Begin \n";
                strSql += "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
                strSql += "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
                strSql += "           End \n";
                strSql += "           Close taxd \n";
                strSql += "           Deallocate taxd \n";

                // Open lines add their gross amount to @Total like every other line.
                strSql += "           set @Total=@Total+@RATE*@QTY \n";

                strSql += "           set @totaldisc =  @totaldisc+@RATE*@QTY*@disc/100 \n";

                // Open lines are written with FLAG 'B', the code from ACCCODE going into OPENCODE.
                strSql += "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'B',@Iremark,@Disc,@taxes) \n";
                strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@Disc \n";
                strSql += "    end \n";
                strSql += "    close item \n";
                strSql += "    deallocate item \n";

                // @totaltax starts at 0 so that adding each code's tax does not leave it NULL.
                strSql += "    declare @totaltax float \n";
                strSql += "    set @totaltax=0 \n";
                // Sums #temp by tax code. For example, a venue row of code X with taxable 9000 and
                // tax 450 plus an add-on row of code X with taxable 1800 and tax 90 yield one row:
                // X, 10800, 540.
                strSql += "    declare taxtrn cursor for select taxcode,sum(taxable),sum(tax) from #temp group by taxcode \n";
                strSql += "    open taxtrn \n";
                strSql += "     declare @tottaxable money \n";
                strSql += "     declare @tottax money \n";
                strSql += "     fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
                strSql += "     while @@FETCH_STATUS =0  \n";
                strSql += "       begin  \n";
                // Positional insert in the table's column order: property, bill date, bill number,
                // code, summed taxable, summed tax, 0 for TAXEDIT and 'B' for Flag.
                strSql += "           insert into POS_BNQ_TAX_TRN values(@propertyid,@dt,@REFNO,@taxcode,@tottaxable,@tottax,0,'B')  \n";
                // The header's Taxes column gets the sum of the per-code taxes; in the example
                // above 540 per code X.
                strSql += "           set @totaltax=@totaltax+@tottax \n";
                strSql += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
                strSql += "       end  \n";
                strSql += "     Close taxtrn  \n";
                strSql += "     deallocate taxtrn  \n";

                // With a non-empty @ResNo the linked 'R' header and venue lines get STS 'B'; an
                // empty string or NULL skips this.
                strSql += "     if @ResNo<>'' \n";
                strSql += "     Begin \n";
                strSql += "         Update POS_BNQ_TRAN set STS='B' where REF_No=@ResNo and TRN_TYP='R' \n";
                strSql += "         Update POS_BNQ_VENUE_TRN set STS='B' where REFNo=@ResNo and Flag='R' \n";
                strSql += "     End \n";

                // The header is written last, once all lines are priced: Total is the gross
                // @Total, Discount is @Totaldisc, Taxes is @totaltax, and TRN_NO links to @ResNo.
                strSql += "    insert into POS_BNQ_Tran(Property_ID,REF_NO,TRN_TYP,DT,GuestID,CompID,Fun_Code,STS,TRN_NO,Status,Remark1,Remark2,Total,UID,INCH,Taxes,Discount,Menu) values(@PropertyID,@REFNO,'B',@DT,@GUEST,@COMP,@func,@STS,@ResNo,'',@remark,'',@Total,@UID,@INCH,@totaltax,@Totaldisc,@Menu)\n";
                // Returns the number used before BILL_NO is replaced.
                strSql += "    select @REFNO \n";
                strSql += "    set @REFNO = (select dbo.OrderNo(@REFNO)) \n";
                strSql += "    update POS_BNQ_Config Set BILL_No=@REFNO \n";
                // This procedure commits without an @@ERROR test; run-time errors before this
                // point roll back through xact_abort.
                strSql += "    commit tran \n";

            }

            // The name given here is the same as the one in the Create procedure text.
            CreateProcedure("INSBILL", strSql);
            #endregion

            #region Update Bill
            // UPDATEBILL rebuilds an existing 'B' document whose number the caller passes in
            // @REFNO. It deletes the document's header, lines and tax rows, then prices the staged
            // rows and writes everything again as INSBILL does, without touching the BILL_NO
            // counter. This text is built outside any BackEnd test.
            strSql = "Create procedure [dbo].[UPDATEBILL](@PropertyID int,@IPADD NVARCHAR(20),@DT DATETIME,@GUEST NVARCHAR(20),@COMP NVARCHAR(20),@STS NVARCHAR(1),@remark nvarchar(50),@UID nvarchar(10),@RESNO nvarchar(10),@REFNO nvarchar(20),@func nvarchar(10),@MENU NVARCHAR(10),@Inch NVARCHAR(10)) \n";
            strSql += " WITH ENCRYPTION \n";
            strSql += " as \n";
            strSql += " set xact_abort on begin tran \n";
            // This #temp has four columns, so every insert below supplies four values.
            strSql += "    Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int) \n";

            strSql += "    declare @Amt money \n";
            strSql += "    declare @taxtype int \n";
            strSql += "    declare @taxcode nvarchar(10) \n";
            strSql += "    declare @tax money \n";
            strSql += "    declare @CalcType nvarchar(1) \n";




            strSql += "    declare @disc float \n";
            strSql += "    declare @IRemark nvarchar(50) \n";
            strSql += "    declare @VCODE nvarchar(10) \n";
            strSql += "    declare @FUN_DAT datetime \n";
            strSql += "    declare @FROM_TIME datetime \n";
            strSql += "    declare @TO_TIME datetime \n";
            strSql += "    declare @RATE float \n";
            strSql += "    declare @Total float \n";
            strSql += "    declare @taxes float \n";
            strSql += "    declare @FUN NVARCHAR(10) \n";
            strSql += "    declare @tax_Stru nvarchar(10) \n";

            strSql += "    declare @PAX FLOAT \n";
            strSql += "    declare @CHARGE FLOAT \n";
            strSql += "    declare @paxtax nvarchar(10)\n";
            strSql += "    declare @menudetail nvarchar(MAX)\n";
            strSql += "    declare @menuremark nvarchar(MAX)\n";

            strSql += "    declare @paxdisc float\n";
            strSql += "    declare @totaldisc float\n";
            strSql += "    declare @tmptax POS_TMP_TAX_TYPE \n";

            // Both running totals start at 0 so that adding to them does not give NULL.
            strSql += "    set @Total=0 set @totaldisc=0 \n";
            // The old header, venue, add-on, open and tax rows of this bill are deleted inside the
            // transaction, so a failure later restores them along with everything else.
            strSql += "    Delete from POS_BNQ_Tran where REF_NO=@RefNo and TRN_TYP='B'\n";
            strSql += "    Delete from POS_BNQ_VENUE_TRN where REFNO=@RefNo and FLAG='B'\n";
            strSql += "    Delete from POS_BNQ_ACC_TRN where REFNO=@RefNo and FLAG='B'\n";
            strSql += "    Delete from POS_BNQ_OPEN_TRN where REFNO=@RefNo and FLAG='B'\n";
            strSql += "    Delete from POS_BNQ_TAX_TRN where BILL_NO=@RefNo\n";
            strSql += "    declare item  cursor \n";
            strSql += "    for \n";
            // Venue staging rows for this property and @IPADD; the into list below follows this
            // select list position by position.
            strSql += "    (select  VCODE,FUN_DAT,FROM_TIME,TO_TIME,RATE,tax_Stru,Remark,Disc,Func,Pax,Pax_Charge,Pax_Taxstr,Menu_Items,Menu_Remark,Pax_Disc  from POS_BNQ_TMP_VENUE_MST where Property_ID=@PropertyID and IPADD=@IPADD) \n";
            strSql += "    open item \n";
            strSql += "    fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@Iremark,@disc,@Fun,@Pax,@Charge,@Paxtax,@menudetail,@menuremark,@paxdisc \n";
            strSql += "    while @@fetch_status =0 \n";
            strSql += "    begin \n";
            // Here the tax codes are read by joining the structure table to POS_TAXCODE, and
            // dbo.dblTax_Calculation is given the structure's codes in @tmptax, as in INSBILL;
            // each code takes its own row of the result.
            strSql += "         delete from @tmptax insert into @tmptax(taxcode) select TaxCodeID from POS_TAXSTRUTRN where TaxStruID=@tax_Stru \n";
            // The taxc cursor joins the structure's codes to POS_TAXCODE to get each code's
            // TaxType; a code with no POS_TAXCODE row is dropped by the join and gets no #temp
            // row.
            strSql += "         declare taxc cursor for select a.TaxCodeID,b.TaxType,a.CalcType from POS_TAXSTRUTRN a,POS_TAXCODE b where a.TaxStruID=@tax_Stru and a.TaxCodeID=b.ID \n";
            strSql += "         open taxc \n";
            strSql += "         fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            strSql += "         while @@FETCH_STATUS =0 \n";
            strSql += "           begin \n";
            // Each code takes its tax and taxable amount from its own row of the function result
            // through scalar subqueries; if that filter matches more than one row, SQL Server
            // raises an error and xact_abort rolls back the whole update.
            strSql += "                   set @tax=(select y from dbo.dblTax_Calculation(@tax_Stru,@RATE,@RATE*@Disc/100,@tmptax) where taxid=@taxcode) \n";
            strSql += "                   set @amt=(select X from dbo.dblTax_Calculation(@tax_Stru,@RATE,@RATE*@Disc/100,@tmptax) where taxid=@taxcode) \n";
            strSql += "                   insert into #temp values(@taxcode,@amt,@tax,@taxtype) \n";
            strSql += "                   fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            strSql += "           End \n";
            strSql += "           Close taxc \n";
            strSql += "           deallocate taxc \n";
            // As in INSBILL, the venue rate goes into @Total in full and its discount into
            // @totaldisc.
            strSql += "           set @Total=@Total+@RATE \n";
            strSql += "           set @totaldisc =  @totaldisc+@RATE*@Disc/100 \n";

            // The per-head structure from Pax_Taxstr is loaded and priced with the same
            // two-subquery pattern.
            strSql += "           delete from @tmptax insert into @tmptax(taxcode) select TaxCodeID from POS_TAXSTRUTRN where TaxStruID=@PaxTax \n";
            strSql += "           declare taxc cursor for select a.TaxCodeID,b.TaxType,a.CalcType from POS_TAXSTRUTRN a,POS_TAXCODE b where a.TaxStruID=@PaxTax and a.TaxCodeID=b.ID \n";
            strSql += "           open taxc \n";
            strSql += "           fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            strSql += "           while @@FETCH_STATUS =0 \n";
            strSql += "           begin \n";
            // The per-head amount and discount use the same formula as in INSBILL: 50 heads at 400
            // with Pax_Disc 5 give 20000 and 1000.
            strSql += "               set @tax=(select y from dbo.dblTax_Calculation(@PaxTax,@PAX*@CHARGE,@PAX*@CHARGE*@paxdisc/100,@tmptax) where taxid=@taxcode) \n";
            strSql += "               set @amt=(select X from dbo.dblTax_Calculation(@PaxTax,@PAX*@CHARGE,@PAX*@CHARGE*@paxdisc/100,@tmptax) where taxid=@taxcode) \n";
            strSql += "               insert into #temp values(@taxcode,@amt,@tax,@taxtype) \n";
            strSql += "               fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            strSql += "           End \n";
            strSql += "           Close taxc \n";
            strSql += "           deallocate taxc \n";
            strSql += "           set @totaldisc =  @totaldisc+@PAX*@CHARGE*@paxdisc/100 \n";

            strSql += "           set @Total=@Total+@PAX*@CHARGE \n";

            // Each rebuilt venue line carries FLAG and STS 'B'.
            strSql += "           insert into POS_BNQ_VENUE_TRN(Property_ID,REFNO,REFDATE,VENUE,FUN_DAT,FROM_TIME,TO_TIME,RATE,TAX_STRU,FLAG,Remark,Disc,Func,STS,Pax,Pax_Charge,Pax_Taxstr,Menu,Menu_Items,Menu_Remark,Pax_Disc) values(@PropertyID,@REFNO,@DT,@VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,'B',@IRemark,@disc,@Fun,'B',@Pax,@charge,@paxtax,@Menu,@menudetail,@menuremark,@paxdisc) \n";
            strSql += "           fetch next from item into @VCODE,@FUN_DAT,@FROM_TIME,@TO_TIME,@RATE,@tax_Stru,@IRemark,@disc,@Fun,@Pax,@Charge,@Paxtax,@menudetail,@menuremark,@paxdisc \n";
            strSql += "    end \n";
            strSql += "    close item \n";
            strSql += "    deallocate item \n";



            strSql += "    set @taxes=0 \n";
            strSql += "    declare @ACCCODE nvarchar(10) \n";
            strSql += "    declare @QTY float \n";
            strSql += "    declare item  cursor \n";
            strSql += "    for \n";
            strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='A') \n";
            strSql += "    open item \n";
            strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@disc \n";
            strSql += "    while @@fetch_status =0 \n";
            strSql += "    begin \n";
            // @taxes is set to 0 at the start of each add-on line before its codes' taxes are
            // added.
            strSql += "         set @taxes=0 \n";
            strSql += "         delete from @tmptax insert into @tmptax(taxcode) select TaxCodeID from POS_TAXSTRUTRN where TaxStruID=@tax_Stru \n";
            strSql += "         declare taxc cursor for select a.TaxCodeID,b.TaxType,a.CalcType from POS_TAXSTRUTRN a,POS_TAXCODE b where a.TaxStruID=@tax_Stru and a.TaxCodeID=b.ID \n";
            strSql += "         open taxc \n";
            strSql += "         fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            strSql += "         while @@FETCH_STATUS =0 \n";
            strSql += "           begin \n";
            strSql += "                   set @tax=(select y from dbo.dblTax_Calculation(@tax_Stru,@RATE*@QTY,@RATE*@QTY*@disc/100,@tmptax) where taxid=@taxcode) \n";
            // @taxes is set to 0 for each line, so each stored line carries its own tax.
            strSql += "                   set @taxes=@taxes+@tax \n";
            strSql += "                   set @amt=(select X from dbo.dblTax_Calculation(@tax_Stru,@RATE*@QTY,@RATE*@QTY*@disc/100,@tmptax) where taxid=@taxcode) \n";
            strSql += "                   insert into #temp values(@taxcode,@amt,@tax,@taxtype) \n";
            strSql += "                   fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            strSql += "           End \n";
            strSql += "           Close taxc \n";
            strSql += "           deallocate taxc \n";
            // Add-on lines add rate times quantity to @Total and the matching discount to
            // @totaldisc, as in INSBILL.
            strSql += "           set @Total=@Total+@RATE*@QTY \n";
            strSql += "           set @totaldisc =  @totaldisc+@RATE*@QTY*@disc/100 \n";

            // The line's Taxes value is the sum of @tax over its structure's codes; with two codes
            // taxing 90 and 45 the line stores 135.
            strSql += "       insert into POS_BNQ_ACC_TRN(Property_ID,REFNO,REFDATE,ACCCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'B',@Iremark,@disc,@taxes) \n";
            strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@disc \n";
            strSql += "    end \n";
            strSql += "    close item \n";
            strSql += "    deallocate item \n";
            // @taxes is reset before the other-items block too.
            strSql += "    set @taxes=0 \n";
            strSql += "    declare item  cursor \n";
            strSql += "    for \n";
            strSql += "    (select  ACCCODE,QTY,RATE,tax_Stru,Remark,Disc  from POS_BNQ_TMP_OTHER_MST where Property_ID=@PropertyID and IPADD=@IPADD and Flag='O') \n";
            strSql += "    open item \n";
            strSql += "    fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@IRemark,@disc \n";
            strSql += "    while @@fetch_status =0 \n";
            strSql += "    begin \n";
            // Same per-line reset for the open lines.
            strSql += "         set @taxes=0 \n";
            strSql += "         delete from @tmptax insert into @tmptax(taxcode) select TaxCodeID from POS_TAXSTRUTRN where TaxStruID=@tax_Stru \n";
            strSql += "         declare taxc cursor for select a.TaxCodeID,b.TaxType,a.CalcType from POS_TAXSTRUTRN a,POS_TAXCODE b where a.TaxStruID=@tax_Stru and a.TaxCodeID=b.ID \n";
            strSql += "         open taxc \n";
            strSql += "         fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            strSql += "         while @@FETCH_STATUS =0 \n";
            strSql += "           begin \n";
            strSql += "                   set @tax=(select y from dbo.dblTax_Calculation(@tax_Stru,@RATE*@QTY,@RATE*@QTY*@disc/100,@tmptax) where taxid=@taxcode) \n";
            // Accumulates this open line's tax across its codes, as for add-on lines.
            strSql += "                   set @taxes=@taxes+@tax \n";
            strSql += "                   set @amt=(select X from dbo.dblTax_Calculation(@tax_Stru,@RATE*@QTY,@RATE*@QTY*@disc/100,@tmptax) where taxid=@taxcode) \n";
            strSql += "                   insert into #temp values(@taxcode,@amt,@tax,@taxtype) \n";
            strSql += "                   fetch next from taxc into @taxcode,@taxtype,@CalcType \n";
            strSql += "           End \n";
            strSql += "           Close taxc \n";
            strSql += "           deallocate taxc \n";
            strSql += "           set @Total=@Total+@RATE*@QTY \n";
            strSql += "           set @totaldisc =  @totaldisc+@RATE*@QTY*@disc/100 \n";

            // Open lines are written with FLAG 'B' and their own tax sum.
            strSql += "       insert into POS_BNQ_OPEN_TRN(Property_ID,REFNO,REFDATE,OPENCODE,QTY,RATE,TAX_STRU,FLAG,Remark,Disc,Taxes) values(@PropertyID,@REFNO,@DT,@ACCCODE,@QTY,@RATE,@tax_Stru,'B',@Iremark,@Disc,@taxes) \n";
            strSql += "       fetch next from item into @ACCCODE,@QTY,@RATE,@tax_Stru,@Iremark,@Disc \n";
            strSql += "    end \n";
            strSql += "    close item \n";
            strSql += "    deallocate item \n";
            strSql += "    declare @totaltax float \n";
            strSql += "    set @totaltax=0 \n";
            // The tax rows are regrouped by code exactly as in INSBILL, giving one POS_BNQ_TAX_TRN
            // row per code for this bill.
            strSql += "    declare taxtrn cursor for select taxcode,sum(taxable),sum(tax) from #temp group by taxcode \n";
            strSql += "    open taxtrn \n";
            strSql += "     declare @tottaxable money \n";
            strSql += "     declare @tottax money \n";
            strSql += "     fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            strSql += "     while @@FETCH_STATUS =0  \n";
            strSql += "       begin  \n";
            // Positional insert in the tax table's column order, with TAXEDIT 0 and Flag 'B'.
            strSql += "           insert into POS_BNQ_TAX_TRN values(@propertyid,@dt,@REFNO,@taxcode,@tottaxable,@tottax,0,'B')  \n";
            strSql += "           set @totaltax=@totaltax+@tottax \n";
            strSql += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            strSql += "       end  \n";
            strSql += "     Close taxtrn  \n";
            strSql += "     deallocate taxtrn  \n";
            // With a non-empty @ResNo the linked 'R' document is marked 'B' again; an empty string
            // or NULL skips this.
            strSql += "     if @ResNo<>'' \n";
            strSql += "     Begin \n";
            strSql += "         Update POS_BNQ_TRAN set STS='B' where REF_No=@ResNo and TRN_TYP='R' \n";
            strSql += "         Update POS_BNQ_VENUE_TRN set STS='B' where REFNo=@ResNo and Flag='R' \n";
            strSql += "     End \n";
            // The header is written last with the recomputed totals, under the caller's @REFNO.
            strSql += "    insert into POS_BNQ_Tran(Property_ID,REF_NO,TRN_TYP,DT,GuestID,CompID,Fun_Code,STS,TRN_NO,Status,Remark1,Remark2,Total,UID,INCH,Taxes,Discount,Menu) values(@PropertyID,@REFNO,'B',@DT,@GUEST,@COMP,@func,@STS,@ResNo,'',@remark,'',@Total,@UID,@Inch,@totaltax,@Totaldisc,@menu)\n";
            strSql += "    select @REFNO \n";
            strSql += " IF (@@ERROR = 0) \n";
            strSql += "     commit tran \n";
            strSql += " Else \n";
            strSql += "     Rollback tran \n";
            // The name given here is the same as the one in the Create procedure text.
            CreateProcedure("UPDATEBILL", strSql);
            #endregion

            #region Delete Procedure
            if (BackEnd == "MYSQL")
            {
                // BIDP deletes banquet documents, lines, notes, tax rows and receipts whose date
                // falls between @fdt and @tdt, both ends included. The comparisons include the
                // time part, so if @tdt carries no time, rows later on that day fall outside the
                // range.
                strSql = "create procedure BIDP(@fdt datetime,@tdt datetime) \n";
                strSql += " WITH ENCRYPTION \n";
                strSql += " as \n";
                strSql += " begin \n";
                // Notes are deleted first because their numbers are found through POS_BNQ_TRAN; if
                // the headers were deleted before this line, the subquery would find no 'R' rows
                // and the notes would stay.
                strSql += "          Delete from POS_BNQ_RES_NOTE where Ref_No in(select REF_No from POS_BNQ_TRAN where dt>=@fdt and dt<=@tdt and TRN_Typ='R') \n";
                strSql += "          Delete from POS_BNQ_OPEN_TRN  where REFDATE>=@fdt and REFDATE<=@tdt \n";
                strSql += "          Delete from POS_BNQ_TAX_TRN  where dt>=@fdt and dt<=@tdt \n";
                // POS_TAX_TRN is a separate table from POS_BNQ_TAX_TRN; its rows in the date range
                // are deleted here as well.
                strSql += "          Delete from POS_TAX_TRN  where dt>=@fdt and dt<=@tdt \n";
                strSql += "          Delete from POS_BNQ_TRAN  where dt>=@fdt and dt<=@tdt \n";
                // Venue lines are chosen by their own REFDATE rather than through the headers.
                strSql += "          Delete from POS_BNQ_VENUE_TRN  where REFDATE>=@fdt and REFDATE<=@tdt \n";
                strSql += "          Delete from POS_BNQ_REC_TRN  where dt>=@fdt and dt<=@tdt \n";
                strSql += " End \n";
            }
            else
            {

                // Lines are chosen by their own date columns: REFDATE for open and venue lines, dt
                // for headers, tax rows and receipts.
                strSql = "create procedure BIDP(@fdt datetime,@tdt datetime) \n";
                strSql += " WITH ENCRYPTION \n";
                strSql += " as \n";
                strSql += " begin \n";
                // Must run before the POS_BNQ_TRAN delete below, which removes the rows this
                // subquery looks up.
                strSql += "          Delete from POS_BNQ_RES_NOTE where Ref_No in(select REF_No from POS_BNQ_TRAN where dt>=@fdt and dt<=@tdt and TRN_Typ='R') \n";
                strSql += "          Delete from POS_BNQ_OPEN_TRN  where REFDATE>=@fdt and REFDATE<=@tdt \n";
                // Tax rows are removed by their dt, which the billing procedures set to the bill
                // date.
                strSql += "          Delete from POS_BNQ_TAX_TRN  where dt>=@fdt and dt<=@tdt \n";
                strSql += "          Delete from POS_TAX_TRN  where dt>=@fdt and dt<=@tdt \n";
                // Headers of every type ('E', 'R' and 'B') in the range are deleted.
                strSql += "          Delete from POS_BNQ_TRAN  where dt>=@fdt and dt<=@tdt \n";
                strSql += "          Delete from POS_BNQ_VENUE_TRN  where REFDATE>=@fdt and REFDATE<=@tdt \n";
                strSql += "          Delete from POS_BNQ_REC_TRN  where dt>=@fdt and dt<=@tdt \n";
                strSql += " End \n";
            }
            // The name given here is the same as the one in the Create procedure text.
            CreateProcedure("BIDP", strSql);
            #endregion
            #region Add Payment
            // ADREC records a receipt: it reads the current rec_NO, inserts a receipt row under it
            // with STS 'P', returns that number and stores the next one. The parameter order
            // differs from the column order, so the insert below maps them by name.
            strSql = "create procedure ADREC(@IPADD nvarchar(20),@propertyid int,@recdate datetime,@refno nvarchar(20),@typ nvarchar(1),@recAmt float,@paymode nvarchar(10),@remark nvarchar(50),@ccno nvarchar(50),@guestid nvarchar(20),@compid nvarchar(20),@uid nvarchar(10)) \n";
            strSql += " WITH ENCRYPTION \n";
            strSql += " as \n";
            strSql += " begin \n";
            strSql += "    declare @RecNO nvarchar(20)\n";
            // The receipt number is read with an unfiltered scalar subquery on the config table,
            // like the other counters.
            strSql += "    set @RecNO=(select rec_NO from POS_BNQ_Config) \n";

            // @paymode goes into SETT_CODE, @guestid into GCODE, @compid into CCODE and @refno
            // into TRN_No, the number of the document the payment is against.
            strSql += "    insert into POS_BNQ_REC_TRN(Property_ID,REC_No,DT,TRN_No,SETT_CODE,Amount,TRN_Type,GCODE,CC_No,UID,IPADD,Remark,CCODE,STS) values(@propertyid,@RecNO,@recdate,@refno,@paymode,@recamt,@typ,@guestid,@ccno,@uid,@ipadd,@remark,@compid,'P') \n";
            // Returns the number used before rec_NO is replaced.
            strSql += "    select @recNo \n";
            strSql += "    set @RecNO = (select dbo.OrderNo(@RecNO)) \n";
            // Stores the value from dbo.OrderNo as the next receipt number in every config row.
            strSql += "    update POS_BNQ_Config Set rec_NO=@RecNO \n";
            strSql += " End \n";
            // The name given here is the same as the one in the Create procedure text.
            CreateProcedure("ADREC", strSql);
            #endregion

            #region Update Payment
            // UPDATEBNQREC finds one receipt by Property_ID and REC_No and overwrites its other
            // fields with the arguments.
            strSql = "create procedure UPDATEBNQREC(@IPADD nvarchar(20),@propertyid int,@recdate datetime,@refno nvarchar(20),@typ nvarchar(1),@recAmt float,@paymode nvarchar(10),@remark nvarchar(50),@ccno nvarchar(50),@guestid nvarchar(20),@compid nvarchar(20),@uid nvarchar(10),@RecNO nvarchar(20)) \n";
            strSql += " WITH ENCRYPTION \n";
            strSql += " as \n";
            strSql += " begin \n";
            // STS and CCODE are not in the set list, so a cancelled receipt stays cancelled after
            // an update and its CCODE is kept.
            strSql += "    Update POS_BNQ_REC_TRN Set DT=@recdate,TRN_No=@refno,SETT_CODE=@paymode,Amount=@recamt,TRN_Type=@typ,GCODE=@guestid,CC_No=@ccno,UID=@uid,IPADD=@ipadd,Remark=@remark where Property_ID=@propertyid and REC_No=@RecNo \n";
            strSql += " End \n";
            // The name given here is the same as the one in the Create procedure text.
            CreateProcedure("UPDATEBNQREC", strSql);
            #endregion

            #region Cancel Payment
            // CANCELBNQREC does not delete the receipt: it sets STS to 'C' and replaces its Remark
            // with the reason passed in.
            strSql = "create procedure CANCELBNQREC(@propertyid int,@remark nvarchar(50),@RecNO nvarchar(20)) \n";
            strSql += " WITH ENCRYPTION \n";
            strSql += " as \n";
            strSql += " begin \n";
            strSql += "    Update POS_BNQ_REC_TRN Set STS='C',Remark=@remark where Property_ID=@propertyid and REC_No=@RecNo \n";
            strSql += " End \n";
            // The name given here is the same as the one in the Create procedure text.
            CreateProcedure("CANCELBNQREC", strSql);
            #endregion

            #region Cancel Bill
            // BNQBILLCANCEL marks the 'B' header with the given number as cancelled: STS becomes
            // 'C' and Remark1 holds the reason. Its venue, add-on, open and tax rows are left as
            // they are.
            strSql = "create procedure BNQBILLCANCEL(@billdate datetime,@billno nvarchar(20),@remark nvarchar(50)) \n";
            strSql += " WITH ENCRYPTION \n";
            strSql += " as \n";
            strSql += " begin \n";
            strSql += "    Update  POS_BNQ_TRAN Set STS='C',Remark1=@remark where Ref_No=@billno and TRN_TYP='B'  \n";
            strSql += " End \n";
            // The name given here is the same as the one in the Create procedure text.
            CreateProcedure("BNQBILLCANCEL", strSql);
            #endregion

        }
        #endregion

    }
}

/*
 * Describes the columns and indexes of each inventory and point-of-sale table and passes each
 * description to updateFile, one table after another. The method fills fields shared by the whole
 * class: parallel arrays for column name, type, size, not-null, auto-increment and default
 * settings, and parallel arrays for index name, indexed columns and primary and unique flags. It
 * then hands all of them to updateFile together with the table name. Because the same arrays serve
 * every table, each block resets or resizes them before filling them. After the last table,
 * CreateInventoryProcedure is called.
 */
using System;

namespace NetErpDll
{
    public partial class ErpDll
    {
        /// <summary>
        /// Runs eighteen table blocks in a fixed order, each ending in one updateFile call, and
        /// then calls CreateInventoryProcedure. Slot i of Field_Name, Field_Type, Field_Size,
        /// Field_Not_Null, Allow_AutoIncrement, Allow_Default and Default_Value all describe the
        /// same column, so the seven arrays must always have the same length. Slot j of Index_Name,
        /// Indx_field_Name, Prim_info and Uniq_info likewise describe one index. There is no try or
        /// catch here, so an exception thrown by updateFile ends the method: the remaining tables
        /// and CreateInventoryProcedure are then not reached.
        /// </summary>
        private void InventoryTableUpdate()
        {


            #region /***** Table POS_VENDOR_ITEMS   *****/

            // Replacing the four flag and default arrays with empty ones before resizing drops
            // every value left from the previous table. After the resize below, each slot starts
            // as false or null, and only the slots this block sets explicitly are turned on.
            // Without this reset, an auto-increment or not-null flag from an earlier table would
            // carry over to the column at the same position.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            // Field_Name, Field_Type and Field_Size are only resized, not cleared, so Resize keeps
            // their earlier contents. Each block assigns every slot from 0 to the new length minus
            // one, so none of those carried-over values reaches updateFile. A length of 5 gives
            // slots 0 to 4.
            Array.Resize(ref Field_Name, 5);
            Array.Resize(ref Field_Type, 5);
            Array.Resize(ref Field_Size, 5);
            Array.Resize(ref Field_Not_Null, 5);
            Array.Resize(ref Allow_AutoIncrement, 5);
            Array.Resize(ref Allow_Default, 5);
            Array.Resize(ref Default_Value, 5);

            // Every flag for this table stays false, so no column here is marked not-null or
            // auto-increment, and no default is set.
            Field_Name[0] = "VendorID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 10;

            Field_Name[1] = "ITEMID";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 20;

            // Real-number columns are declared as dbDouble with size 8 throughout the file.
            // Integer and text columns carry their own sizes, such as 10 or 20, which go to
            // updateFile exactly as written.
            Field_Name[2] = "ITEM_RATE";
            Field_Type[2] = "dbDouble";
            Field_Size[2] = 8;

            Field_Name[3] = "TAXID";
            Field_Type[3] = "dbInteger";
            Field_Size[3] = 10;

            // A one-character text column. Several tables below use the same single-character text
            // type and size for Status or STS.
            Field_Name[4] = "Flag";
            Field_Type[4] = "dbText";
            Field_Size[4] = 1;

            // num_field holds the index of the last column, not the number of columns: five
            // columns in slots 0 to 4 give 4. Every block keeps this rule. Adding a column
            // therefore means raising all seven resize lengths by one, filling the new slot, and
            // raising num_field by one.
            num_field = 4;

            // The index arrays get one slot each, but no slot is filled, and the count passed
            // below is 0, so this table is described without any index.
            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            No_of_Indexes = 0;

            // data_table is set just before the call and passed as its first argument, followed by
            // the column arrays and then the index arrays in the same order as every other call in
            // this method.
            data_table = "POS_VENDOR_ITEMS";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_TMP_INV_TAX_TRN *****/

            // The same reset-then-resize sequence as the block above. Its three columns are all
            // left nullable and without defaults.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 3);
            Array.Resize(ref Field_Type, 3);
            Array.Resize(ref Field_Size, 3);
            Array.Resize(ref Field_Not_Null, 3);
            Array.Resize(ref Allow_AutoIncrement, 3);
            Array.Resize(ref Allow_Default, 3);
            Array.Resize(ref Default_Value, 3);

            // IPADD is a text column of size 50. It is the widest column in this table, and none
            // of the three columns is indexed.
            Field_Name[0] = "IPADD";
            Field_Type[0] = "dbText";
            Field_Size[0] = 50;

            Field_Name[1] = "TAXCODE";
            Field_Type[1] = "dbText";
            Field_Size[1] = 10;

            // TAXAMT is dbDouble here, while the two tax transaction tables further down declare
            // their TAXAMT as dbCurrency.
            Field_Name[2] = "TAXAMT";
            Field_Type[2] = "dbDouble";
            Field_Size[2] = 8;

            // Three columns in slots 0 to 2 give 2.
            num_field = 2;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // No index is described for this table, so rows can repeat any combination of values,
            // as far as this description goes.
            No_of_Indexes = 0;

            data_table = "POS_TMP_INV_TAX_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_STORE_MST *****/

            // Starts the store table, the first block that sets flags. The reset here ensures that
            // only S_CODE and Property_ID carry a not-null flag.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 7);
            Array.Resize(ref Field_Type, 7);
            Array.Resize(ref Field_Size, 7);
            Array.Resize(ref Field_Not_Null, 7);
            Array.Resize(ref Allow_AutoIncrement, 7);
            Array.Resize(ref Allow_Default, 7);
            Array.Resize(ref Default_Value, 7);

            // S_CODE is both not-null and auto-increment. It is also the first column of this
            // table's primary index, together with Property_ID.
            Field_Name[0] = "S_CODE";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;
            Allow_AutoIncrement[0] = true;

            Field_Name[1] = "S_NAME";
            Field_Type[1] = "dbText";
            Field_Size[1] = 40;

            Field_Name[2] = "Remark";
            Field_Type[2] = "dbText";
            Field_Size[2] = 50;

            Field_Name[3] = "Status";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;

            // Property_ID is required because it completes the two-column primary index declared
            // below. Other tables also have a Property_ID column, and many of them mark it
            // not-null as well.
            Field_Name[4] = "Property_ID";
            Field_Type[4] = "dbInteger";
            Field_Size[4] = 8;
            Field_Not_Null[4] = true;

            // A memo column is given size 0, as every dbMemo column in this file is.
            Field_Name[5] = "About";
            Field_Type[5] = "dbMemo";
            Field_Size[5] = 0;

            // Date columns, including UPD_DATE here, are always declared as dbDate with size 8.
            Field_Name[6] = "UPD_DATE";
            Field_Type[6] = "dbDate";
            Field_Size[6] = 8;

            // Seven columns in slots 0 to 6 give 6.
            num_field = 6;

            // Two index slots, matching No_of_Indexes = 2 below. Index_Name, Indx_field_Name,
            // Prim_info and Uniq_info must be the same length and are read slot by slot.
            Array.Resize(ref Indx_field_Name, 2);
            Array.Resize(ref Prim_info, 2);
            Array.Resize(ref Uniq_info, 2);
            Array.Resize(ref Index_Name, 2);

            // Index 0 is the primary, unique index on the column list "S_CODE,Property_ID".
            // Several columns are given as one comma-separated string, not as separate array
            // entries. Index 1 is unique but not primary, on S_NAME alone, so the store name is
            // declared unique as well.
            No_of_Indexes = 2;
            Index_Name[0] = "POS_STORE_MST_INDX";
            Indx_field_Name[0] = "S_CODE,Property_ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            Index_Name[1] = "POS_STORE_MST_UNQ_INDX";
            Indx_field_Name[1] = "S_NAME";
            Prim_info[1] = false;
            Uniq_info[1] = true;

            data_table = "POS_STORE_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_INV_DEPT_MST *****/

            // Department table: five columns, with an auto-increment key and a unique description.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 5);
            Array.Resize(ref Field_Type, 5);
            Array.Resize(ref Field_Size, 5);
            Array.Resize(ref Field_Not_Null, 5);
            Array.Resize(ref Allow_AutoIncrement, 5);
            Array.Resize(ref Allow_Default, 5);
            Array.Resize(ref Default_Value, 5);

            // ID is not-null and auto-increment, and it alone forms the primary index below.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 10;
            Field_Not_Null[0] = true;
            Allow_AutoIncrement[0] = true;

            // D_DESC is text of size 30. It is the column named in the second, unique index, so it
            // is declared unique.
            Field_Name[1] = "D_DESC";
            Field_Type[1] = "dbText";
            Field_Size[1] = 30;

            Field_Name[2] = "Remark";
            Field_Type[2] = "dbText";
            Field_Size[2] = 50;

            Field_Name[3] = "Status";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;

            Field_Name[4] = "UPD_DATE";
            Field_Type[4] = "dbDate";
            Field_Size[4] = 8;

            // Five columns in slots 0 to 4 give 4.
            num_field = 4;

            Array.Resize(ref Indx_field_Name, 2);
            Array.Resize(ref Prim_info, 2);
            Array.Resize(ref Uniq_info, 2);
            Array.Resize(ref Index_Name, 2);

            // Two indexes: a primary, unique index on ID and a unique, non-primary index on
            // D_DESC. The second index name does not repeat "_MST" the way the first does; the
            // strings are passed exactly as written.
            No_of_Indexes = 2;
            Index_Name[0] = "POS_INV_DEPT_MST_INDX";
            Indx_field_Name[0] = "ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            Index_Name[1] = "POS_INV_DEPT_UNQ_INDX";
            Indx_field_Name[1] = "D_DESC";
            Prim_info[1] = false;
            Uniq_info[1] = true;

            data_table = "POS_INV_DEPT_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_INV_CAT_MST *****/

            // Category table: the same layout as the department table, plus a DEPT text column at
            // the end.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 6);
            Array.Resize(ref Field_Type, 6);
            Array.Resize(ref Field_Size, 6);
            Array.Resize(ref Field_Not_Null, 6);
            Array.Resize(ref Allow_AutoIncrement, 6);
            Array.Resize(ref Allow_Default, 6);
            Array.Resize(ref Default_Value, 6);

            // CAT_ID is the auto-increment, not-null key, used alone in the primary index below.
            Field_Name[0] = "CAT_ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;
            Allow_AutoIncrement[0] = true;

            Field_Name[1] = "CAT_DESC";
            Field_Type[1] = "dbText";
            Field_Size[1] = 30;

            Field_Name[2] = "Remark";
            Field_Type[2] = "dbText";
            Field_Size[2] = 50;

            Field_Name[3] = "Status";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;

            Field_Name[4] = "UPD_DATE";
            Field_Type[4] = "dbDate";
            Field_Size[4] = 8;

            // DEPT is text of size 10, the same type and size as the DEPT column declared later in
            // POS_INV_ITEM_MST.
            Field_Name[5] = "DEPT";
            Field_Type[5] = "dbText";
            Field_Size[5] = 10;

            // Six columns in slots 0 to 5 give 5.
            num_field = 5;

            Array.Resize(ref Indx_field_Name, 2);
            Array.Resize(ref Prim_info, 2);
            Array.Resize(ref Uniq_info, 2);
            Array.Resize(ref Index_Name, 2);

            // The primary index is on CAT_ID, and a second unique index is on CAT_DESC.
            No_of_Indexes = 2;
            Index_Name[0] = "POS_INV_CAT_MST_INDX";
            Indx_field_Name[0] = "CAT_ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            Index_Name[1] = "POS_INV_CAT_MST_UNQ_INDX";
            Indx_field_Name[1] = "CAT_DESC";
            Prim_info[1] = false;
            Uniq_info[1] = true;

            data_table = "POS_INV_CAT_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_INV_ITEM_MST *****/

            // Item master, the largest master table here, with eighteen columns.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            // A length of 18 gives slots 0 to 17, and all of them are assigned below. The final
            // num_field must then be 17.
            Array.Resize(ref Field_Name, 18);
            Array.Resize(ref Field_Type, 18);
            Array.Resize(ref Field_Size, 18);
            Array.Resize(ref Field_Not_Null, 18);
            Array.Resize(ref Allow_AutoIncrement, 18);
            Array.Resize(ref Allow_Default, 18);
            Array.Resize(ref Default_Value, 18);

            // ID is not-null and auto-increment and forms the primary index alone. It is dbInteger
            // with size 20.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 20;
            Field_Not_Null[0] = true;
            Allow_AutoIncrement[0] = true;

           Field_Name[1] = "NAME";
            Field_Type[1] = "dbText";
            Field_Size[1] = 40;

            // CAT_CODE is text of size 10, not an integer like CAT_ID in the category table. The
            // two columns are not tied together by anything in this method.
            Field_Name[2] = "CAT_CODE";
            Field_Type[2] = "dbText";
            Field_Size[2] = 10;

            Field_Name[3] = "P_UOM";
            Field_Type[3] = "dbInteger";
            Field_Size[3] = 20;

            Field_Name[4] = "I_UOM";
            Field_Type[4] = "dbInteger";
            Field_Size[4] = 20;

            Field_Name[5] = "COST";
            Field_Type[5] = "dbDouble";
            Field_Size[5] = 8;

            // Status is dbBoolean with size 1 in this table, while the store, department and
            // category tables declare Status as one-character dbText.
            Field_Name[6] = "Status";
            Field_Type[6] = "dbBoolean";
            Field_Size[6] = 1;

            Field_Name[7] = "Tax_Stru";
            Field_Type[7] = "dbInteger";
            Field_Size[7] = 8;

            // BATCH_ACTIVE is a second boolean column with size 1.
            Field_Name[8] = "BATCH_ACTIVE";
            Field_Type[8] = "dbBoolean";
            Field_Size[8] = 1;

            Field_Name[9] = "Cost_Group";
            Field_Type[9] = "dbText";
            Field_Size[9] = 10;

            Field_Name[10] = "M_Type";
            Field_Type[10] = "dbText";
            Field_Size[10] = 1;

            Field_Name[11] = "UPD_DATE";
            Field_Type[11] = "dbDate";
            Field_Size[11] = 8;

            // HSN_CODE is plain text of size 20. Nothing in this method checks its content or
            // format.
            Field_Name[12] = "HSN_CODE";
            Field_Type[12] = "dbText";
            Field_Size[12] = 20;

            Field_Name[13] = "DEPT";
            Field_Type[13] = "dbText";
            Field_Size[13] = 10;

            Field_Name[14] = "SUB_Unit";
            Field_Type[14] = "dbInteger";
            Field_Size[14] = 20;

            Field_Name[15] = "Last_Rate";
            Field_Type[15] = "dbDouble";
            Field_Size[15] = 8;

            Field_Name[16] = "MRP";
            Field_Type[16] = "dbDouble";
            Field_Size[16] = 8;

            // Main_Unit is dbInteger with size 8. P_UOM, I_UOM and SUB_Unit above use size 20.
            Field_Name[17] = "Main_Unit";
            Field_Type[17] = "dbInteger";
            Field_Size[17] = 8;

            // Eighteen columns in slots 0 to 17 give 17.
            num_field = 17;

            Array.Resize(ref Indx_field_Name, 2);
            Array.Resize(ref Prim_info, 2);
            Array.Resize(ref Uniq_info, 2);
            Array.Resize(ref Index_Name, 2);

            // Primary, unique index on ID, plus a unique index on NAME, so item names are declared
            // unique.
            No_of_Indexes = 2;
            Index_Name[0] = "POS_INV_ITEM_MST_INDX";
            Indx_field_Name[0] = "ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;
            Index_Name[1] = "POS_INV_ITEM_MST_UNQ_INDX";
            Indx_field_Name[1] = "NAME";
            Prim_info[1] = false;
            Uniq_info[1] = true;

            data_table = "POS_INV_ITEM_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_INV_ITEM_QOH *****/

            // Quantity-on-hand table, keyed by the pair of ID and S_CODE.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 12);
            Array.Resize(ref Field_Type, 12);
            Array.Resize(ref Field_Size, 12);
            Array.Resize(ref Field_Not_Null, 12);
            Array.Resize(ref Allow_AutoIncrement, 12);
            Array.Resize(ref Allow_Default, 12);
            Array.Resize(ref Default_Value, 12);

            // ID is not-null but, unlike the master tables, not auto-increment. Its value has to
            // be supplied with each row, because it is half of the primary key.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;

            // S_CODE is the other half of the composite key "ID,S_CODE", so it is also required.
            Field_Name[1] = "S_CODE";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 8;
            Field_Not_Null[1] = true;

            // QOH is dbCurrency with size 10, and QOHAMT is dbCurrency with size 8. Both sizes are
            // passed to updateFile exactly as written.
            Field_Name[2] = "QOH";
            Field_Type[2] = "dbCurrency";
            Field_Size[2] = 10;

            Field_Name[3] = "QOHAMT";
            Field_Type[3] = "dbCurrency";
            Field_Size[3] = 8;

            // INACTIVE is a boolean, so this table records an inactive flag for each ID and S_CODE
            // pair.
            Field_Name[4] = "INACTIVE";
            Field_Type[4] = "dbBoolean";
            Field_Size[4] = 1;

            Field_Name[5] = "MAX_LEVEL";
            Field_Type[5] = "dbDouble";
            Field_Size[5] = 8;

            Field_Name[6] = "MIN_LEVEL";
            Field_Type[6] = "dbDouble";
            Field_Size[6] = 8;

            Field_Name[7] = "RO_LEVEL";
            Field_Type[7] = "dbDouble";
            Field_Size[7] = 8;

            Field_Name[8] = "RO_QTY";
            Field_Type[8] = "dbDouble";
            Field_Size[8] = 8;

            // Property_ID is left nullable here and is not part of this table's key.
            Field_Name[9] = "Property_ID";
            Field_Type[9] = "dbInteger";
            Field_Size[9] = 8;

            Field_Name[10] = "OP_Bal";
            Field_Type[10] = "dbDouble";
            Field_Size[10] = 8;

            Field_Name[11] = "OP_Rate";
            Field_Type[11] = "dbDouble";
            Field_Size[11] = 8;

            // Twelve columns in slots 0 to 11 give 11.
            num_field = 11;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // One index, both primary and unique, so each pair of ID and S_CODE may appear only
            // once.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_INV_ITEM_QOH_INDX";
            Indx_field_Name[0] = "ID,S_CODE";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_INV_ITEM_QOH";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_INV_ITEM_TRN *****/

            // Item transaction table: twenty-one columns with a five-column primary key.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            // A length of 21 gives slots 0 to 20, and the final num_field is 20.
            Array.Resize(ref Field_Name, 21);
            Array.Resize(ref Field_Type, 21);
            Array.Resize(ref Field_Size, 21);
            Array.Resize(ref Field_Not_Null, 21);
            Array.Resize(ref Allow_AutoIncrement, 21);
            Array.Resize(ref Allow_Default, 21);
            Array.Resize(ref Default_Value, 21);

            // DT, REF_NO, S_CODE, SNO and CODE are all not-null. Of these, only REF_NO, SNO and
            // CODE are part of the primary index below.
            Field_Name[0] = "DT";
            Field_Type[0] = "dbDate";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;

            Field_Name[1] = "REF_NO";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;

            Field_Name[2] = "S_CODE";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 10;
            Field_Not_Null[2] = true;

            Field_Name[3] = "SNO";
            Field_Type[3] = "dbInteger";
            Field_Size[3] = 8;
            Field_Not_Null[3] = true;

            // CODE is dbInteger here. POS_INV_ISSUE_TRN declares its own CODE column as dbText.
            Field_Name[4] = "CODE";
            Field_Type[4] = "dbInteger";
            Field_Size[4] = 20;
            Field_Not_Null[4] = true;

            Field_Name[5] = "QTY";
            Field_Type[5] = "dbDouble";
            Field_Size[5] = 8;

            Field_Name[6] = "Rate";
            Field_Type[6] = "dbDouble";
            Field_Size[6] = 8;

            Field_Name[7] = "Amount";
            Field_Type[7] = "dbDouble";
            Field_Size[7] = 8;

            Field_Name[8] = "TaxID";
            Field_Type[8] = "dbInteger";
            Field_Size[8] = 8;

            Field_Name[9] = "UOM";
            Field_Type[9] = "dbInteger";
            Field_Size[9] = 20;

            Field_Name[10] = "Remark";
            Field_Type[10] = "dbText";
            Field_Size[10] = 50;

            // TRN_TYPE is required two-character text and is the last column of the primary key.
            // The same REF_NO, SNO, CODE and Property_ID can therefore appear once for each
            // different TRN_TYPE.
            Field_Name[11] = "TRN_TYPE";
            Field_Type[11] = "dbText";
            Field_Size[11] = 2;
            Field_Not_Null[11] = true;

            // DISC is dbCurrency in this table, while POS_INV_ORDER_TRN declares DISC as dbDouble.
            Field_Name[12] = "DISC";
            Field_Type[12] = "dbCurrency";
            Field_Size[12] = 8;

            Field_Name[13] = "Property_ID";
            Field_Type[13] = "dbInteger";
            Field_Size[13] = 8;
            Field_Not_Null[13] = true;

            // AUTO_ID is the only dbLong column in the file and the only auto-increment column
            // here. It is not part of the primary index. The order of these two flag assignments
            // does not matter, because each one writes its own array.
            Field_Name[14] = "AUTO_ID";
            Field_Type[14] = "dbLong";
            Field_Size[14] = 8;
            Allow_AutoIncrement[14] = true;
            Field_Not_Null[14] = true;

            Field_Name[15] = "BATCH_NO";
            Field_Type[15] = "dbText";
            Field_Size[15] = 20;

            Field_Name[16] = "STS";
            Field_Type[16] = "dbText";
            Field_Size[16] = 1;

            // BAL_QTY is a real-number column. It is used only as storage in this description;
            // nothing here derives its value.
            Field_Name[17] = "BAL_QTY";
            Field_Type[17] = "dbDouble";
            Field_Size[17] = 8;

            Field_Name[18] = "Rec_RefNo";
            Field_Type[18] = "dbText";
            Field_Size[18] = 20;

            Field_Name[19] = "SAL_RATE";
            Field_Type[19] = "dbDouble";
            Field_Size[19] = 8;

            Field_Name[20] = "Taxes";
            Field_Type[20] = "dbDouble";
            Field_Size[20] = 8;

            // Twenty-one columns in slots 0 to 20 give 20.
            num_field = 20;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // The primary index spans five columns: "REF_NO,SNO,CODE,Property_ID,TRN_TYPE". DT and
            // S_CODE are required but not part of it.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_INV_ITEM_TRN_INDX";
            Indx_field_Name[0] = "REF_NO,SNO,CODE,Property_ID,TRN_TYPE";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_INV_ITEM_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_INV_ORDER_TRN *****/

            // Order line table: seventeen columns, keyed like the item transaction table but
            // without TRN_TYPE.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 17);
            Array.Resize(ref Field_Type, 17);
            Array.Resize(ref Field_Size, 17);
            Array.Resize(ref Field_Not_Null, 17);
            Array.Resize(ref Allow_AutoIncrement, 17);
            Array.Resize(ref Allow_Default, 17);
            Array.Resize(ref Default_Value, 17);

            Field_Name[0] = "DT";
            Field_Type[0] = "dbDate";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;

            Field_Name[1] = "REF_NO";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;

            // S_CODE is dbInteger with size 8 here. The item and bill transaction tables give
            // their S_CODE size 10.
            Field_Name[2] = "S_CODE";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 8;
            Field_Not_Null[2] = true;

            Field_Name[3] = "SNO";
            Field_Type[3] = "dbInteger";
            Field_Size[3] = 8;
            Field_Not_Null[3] = true;

            Field_Name[4] = "CODE";
            Field_Type[4] = "dbInteger";
            Field_Size[4] = 8;
            Field_Not_Null[4] = true;

            Field_Name[5] = "QTY";
            Field_Type[5] = "dbDouble";
            Field_Size[5] = 8;

            Field_Name[6] = "Rate";
            Field_Type[6] = "dbDouble";
            Field_Size[6] = 8;

            Field_Name[7] = "Amount";
            Field_Type[7] = "dbDouble";
            Field_Size[7] = 8;

            Field_Name[8] = "TaxID";
            Field_Type[8] = "dbInteger";
            Field_Size[8] = 8;

            Field_Name[9] = "Remark";
            Field_Type[9] = "dbText";
            Field_Size[9] = 50;

            Field_Name[10] = "Property_ID";
            Field_Type[10] = "dbInteger";
            Field_Size[10] = 8;
            Field_Not_Null[10] = true;

            // TRN_TYPE is required here too, but it is not in this table's key. Two rows with the
            // same REF_NO, SNO, CODE and Property_ID are declared duplicates whatever their
            // TRN_TYPE is.
            Field_Name[11] = "TRN_TYPE";
            Field_Type[11] = "dbText";
            Field_Size[11] = 2;
            Field_Not_Null[11] = true;

            Field_Name[12] = "UOM";
            Field_Type[12] = "dbInteger";
            Field_Size[12] = 20;

            // BAL, SUB_QTY and BAL_SUB_QTY are three more real-number columns, each with size 8.
            Field_Name[13] = "BAL";
            Field_Type[13] = "dbDouble";
            Field_Size[13] = 8;

            Field_Name[14] = "SUB_QTY";
            Field_Type[14] = "dbDouble";
            Field_Size[14] = 8;

            Field_Name[15] = "BAL_SUB_QTY";
            Field_Type[15] = "dbDouble";
            Field_Size[15] = 8;

            Field_Name[16] = "DISC";
            Field_Type[16] = "dbDouble";
            Field_Size[16] = 8;

            // Seventeen columns in slots 0 to 16 give 16.
            num_field = 16;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // One primary, unique index on "REF_NO,SNO,CODE,Property_ID".
            No_of_Indexes = 1;
            Index_Name[0] = "POS_INV_ORDER_TRN_INDX";
            Indx_field_Name[0] = "REF_NO,SNO,CODE,Property_ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_INV_ORDER_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_INV_BILL_TRN *****/

            // Bill header table: twenty-two columns keyed by reference number, property and
            // transaction type.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 22);
            Array.Resize(ref Field_Type, 22);
            Array.Resize(ref Field_Size, 22);
            Array.Resize(ref Field_Not_Null, 22);
            Array.Resize(ref Allow_AutoIncrement, 22);
            Array.Resize(ref Allow_Default, 22);
            Array.Resize(ref Default_Value, 22);

            // DT, REF_NO, S_CODE, TRN_TYPE and Property_ID are the required columns. All of them
            // except DT and S_CODE form the key.
            Field_Name[0] = "DT";
            Field_Type[0] = "dbDate";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;

            Field_Name[1] = "REF_NO";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;

            Field_Name[2] = "S_CODE";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 10;
            Field_Not_Null[2] = true;

            Field_Name[3] = "TRN_TYPE";
            Field_Type[3] = "dbText";
            Field_Size[3] = 2;
            Field_Not_Null[3] = true;

            Field_Name[4] = "VENDORID";
            Field_Type[4] = "dbInteger";
            Field_Size[4] = 10;

            Field_Name[5] = "Remark";
            Field_Type[5] = "dbText";
            Field_Size[5] = 50;

            Field_Name[6] = "Supp_RefNo";
            Field_Type[6] = "dbText";
            Field_Size[6] = 20;

            Field_Name[7] = "Order_No";
            Field_Type[7] = "dbText";
            Field_Size[7] = 20;

            Field_Name[8] = "Property_ID";
            Field_Type[8] = "dbInteger";
            Field_Size[8] = 8;
            Field_Not_Null[8] = true;

            Field_Name[9] = "UID";
            Field_Type[9] = "dbText";
            Field_Size[9] = 10;

            Field_Name[10] = "Amount";
            Field_Type[10] = "dbDouble";
            Field_Size[10] = 8;

            // The column named Time is a dbDate, like DT, with size 8.
            Field_Name[11] = "Time";
            Field_Type[11] = "dbDate";
            Field_Size[11] = 8;

            Field_Name[12] = "Pay_Mode";
            Field_Type[12] = "dbText";
            Field_Size[12] = 10;

            Field_Name[13] = "Tax";
            Field_Type[13] = "dbDouble";
            Field_Size[13] = 8;

            Field_Name[14] = "Discount";
            Field_Type[14] = "dbDouble";
            Field_Size[14] = 8;

            // CGST, SGST, IGST, Freight and VAT are separate real-number columns alongside Tax and
            // Discount. This method only declares them and computes none of them.
            Field_Name[15] = "CGST";
            Field_Type[15] = "dbDouble";
            Field_Size[15] = 8;

            Field_Name[16] = "SGST";
            Field_Type[16] = "dbDouble";
            Field_Size[16] = 8;

            Field_Name[17] = "IGST";
            Field_Type[17] = "dbDouble";
            Field_Size[17] = 8;

            Field_Name[18] = "Freight";
            Field_Type[18] = "dbDouble";
            Field_Size[18] = 8;

            Field_Name[19] = "VAT";
            Field_Type[19] = "dbDouble";
            Field_Size[19] = 8;

            Field_Name[20] = "Bill_No";
            Field_Type[20] = "dbText";
            Field_Size[20] = 20;

            Field_Name[21] = "Status";
            Field_Type[21] = "dbText";
            Field_Size[21] = 1;

            // Twenty-two columns in slots 0 to 21 give 21.
            num_field = 21;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // One primary, unique index on "REF_NO,Property_ID,TRN_TYPE".
            No_of_Indexes = 1;
            Index_Name[0] = "POS_INV_BILL_TRN_INDX";
            Indx_field_Name[0] = "REF_NO,Property_ID,TRN_TYPE";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_INV_BILL_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_INV_ORDER_MST *****/

            // Order header table: twenty columns with a two-column key.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 20);
            Array.Resize(ref Field_Type, 20);
            Array.Resize(ref Field_Size, 20);
            Array.Resize(ref Field_Not_Null, 20);
            Array.Resize(ref Allow_AutoIncrement, 20);
            Array.Resize(ref Allow_Default, 20);
            Array.Resize(ref Default_Value, 20);

            Field_Name[0] = "DT";
            Field_Type[0] = "dbDate";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;

            Field_Name[1] = "REF_NO";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;

            Field_Name[2] = "S_CODE";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 10;
            Field_Not_Null[2] = true;

            // TRN_TYPE is required here but is not part of the key, unlike in the bill header
            // table.
            Field_Name[3] = "TRN_TYPE";
            Field_Type[3] = "dbText";
            Field_Size[3] = 2;
            Field_Not_Null[3] = true;

            Field_Name[4] = "VENDORID";
            Field_Type[4] = "dbInteger";
            Field_Size[4] = 10;

            Field_Name[5] = "Remark";
            Field_Type[5] = "dbText";
            Field_Size[5] = 50;

            Field_Name[6] = "UID";
            Field_Type[6] = "dbText";
            Field_Size[6] = 10;

            Field_Name[7] = "BILL_No";
            Field_Type[7] = "dbText";
            Field_Size[7] = 20;

            Field_Name[8] = "STS";
            Field_Type[8] = "dbText";
            Field_Size[8] = 1;

            Field_Name[9] = "AUTHUID";
            Field_Type[9] = "dbText";
            Field_Size[9] = 10;

            // D_DAT is a second date column next to DT.
            Field_Name[10] = "D_DAT";
            Field_Type[10] = "dbDate";
            Field_Size[10] = 8;

            Field_Name[11] = "Property_ID";
            Field_Type[11] = "dbInteger";
            Field_Size[11] = 8;
            Field_Not_Null[11] = true;

            Field_Name[12] = "Total";
            Field_Type[12] = "dbDouble";
            Field_Size[12] = 8;

            Field_Name[13] = "Discount";
            Field_Type[13] = "dbDouble";
            Field_Size[13] = 8;

            Field_Name[14] = "CGST";
            Field_Type[14] = "dbDouble";
            Field_Size[14] = 8;

            Field_Name[15] = "SGST";
            Field_Type[15] = "dbDouble";
            Field_Size[15] = 8;

            Field_Name[16] = "IGST";
            Field_Type[16] = "dbDouble";
            Field_Size[16] = 8;

            Field_Name[17] = "Freight";
            Field_Type[17] = "dbDouble";
            Field_Size[17] = 8;

            // OTH_TAX appears in this header and is not declared in the bill header table.
            Field_Name[18] = "OTH_TAX";
            Field_Type[18] = "dbDouble";
            Field_Size[18] = 8;

            Field_Name[19] = "VAT";
            Field_Type[19] = "dbDouble";
            Field_Size[19] = 8;

            // Twenty columns in slots 0 to 19 give 19.
            num_field = 19;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // One primary, unique index on "REF_NO,Property_ID", so a reference number can appear
            // only once for each property.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_INV_ORDER_MST_INDX";
            Indx_field_Name[0] = "REF_NO,Property_ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_INV_ORDER_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_INV_REF *****/

            // Six columns and no index.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 6);
            Array.Resize(ref Field_Type, 6);
            Array.Resize(ref Field_Size, 6);
            Array.Resize(ref Field_Not_Null, 6);
            Array.Resize(ref Allow_AutoIncrement, 6);
            Array.Resize(ref Allow_Default, 6);
            Array.Resize(ref Default_Value, 6);

            // S_CODE and TRN_TYPE are the only not-null columns. Property_ID is left nullable in
            // this table, unlike most others here.
            Field_Name[0] = "S_CODE";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;

            Field_Name[1] = "REF_ON";
            Field_Type[1] = "dbText";
            Field_Size[1] = 1;

            Field_Name[2] = "REF_NO";
            Field_Type[2] = "dbText";
            Field_Size[2] = 20;

            // DOC_PRINT is dbInteger with size 1, the only integer column in the file with that
            // size.
            Field_Name[3] = "DOC_PRINT";
            Field_Type[3] = "dbInteger";
            Field_Size[3] = 1;

            Field_Name[4] = "TRN_TYPE";
            Field_Type[4] = "dbText";
            Field_Size[4] = 2;
            Field_Not_Null[4] = true;

            Field_Name[5] = "Property_ID";
            Field_Type[5] = "dbInteger";
            Field_Size[5] = 8;

            // Six columns in slots 0 to 5 give 5.
            num_field = 5;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // The index arrays keep one slot each, but the count passed is 0.
            No_of_Indexes = 0;

            data_table = "POS_INV_REF";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_INV_ISSUE_TRN *****/

            // Issue transaction table: fourteen columns with a six-column primary key that
            // includes the date.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 14);
            Array.Resize(ref Field_Type, 14);
            Array.Resize(ref Field_Size, 14);
            Array.Resize(ref Field_Not_Null, 14);
            Array.Resize(ref Allow_AutoIncrement, 14);
            Array.Resize(ref Allow_Default, 14);
            Array.Resize(ref Default_Value, 14);

            Field_Name[0] = "DT";
            Field_Type[0] = "dbDate";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;

            Field_Name[1] = "REF_NO";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;

            Field_Name[2] = "S_CODE";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 8;
            Field_Not_Null[2] = true;

            Field_Name[3] = "SNO";
            Field_Type[3] = "dbInteger";
            Field_Size[3] = 8;
            Field_Not_Null[3] = true;

            // CODE and UOM are text columns here, while POS_INV_ITEM_TRN declares CODE and UOM as
            // integers.
            Field_Name[4] = "CODE";
            Field_Type[4] = "dbText";
            Field_Size[4] = 20;
            Field_Not_Null[4] = true;

            Field_Name[5] = "QTY";
            Field_Type[5] = "dbDouble";
            Field_Size[5] = 8;

            Field_Name[6] = "Rate";
            Field_Type[6] = "dbDouble";
            Field_Size[6] = 8;

            Field_Name[7] = "Amount";
            Field_Type[7] = "dbDouble";
            Field_Size[7] = 8;

            Field_Name[8] = "UOM";
            Field_Type[8] = "dbText";
            Field_Size[8] = 20;

            Field_Name[9] = "TRN_TYPE";
            Field_Type[9] = "dbText";
            Field_Size[9] = 2;
            Field_Not_Null[9] = true;

            Field_Name[10] = "Property_ID";
            Field_Type[10] = "dbInteger";
            Field_Size[10] = 8;
            Field_Not_Null[10] = true;

            // Rec_RefNo, Rec_CODE and Rec_SNO are plain nullable columns. Nothing in this
            // description links them to any other table.
            Field_Name[11] = "Rec_RefNo";
            Field_Type[11] = "dbText";
            Field_Size[11] = 20;

            Field_Name[12] = "Rec_CODE";
            Field_Type[12] = "dbText";
            Field_Size[12] = 20;

            Field_Name[13] = "Rec_SNO";
            Field_Type[13] = "dbInteger";
            Field_Size[13] = 8;

            // Fourteen columns in slots 0 to 13 give 13.
            num_field = 13;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // The primary, unique index spans "DT,REF_NO,S_CODE,SNO,CODE,TRN_TYPE". Property_ID is
            // required but not part of it.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_INV_ISSUE_TRN_INDX";
            Indx_field_Name[0] = "DT,REF_NO,S_CODE,SNO,CODE,TRN_TYPE";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_INV_ISSUE_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion


            #region /***** Table POS_INV_TAX_TRN *****/

            // Tax line table: ten columns, seven of them required, with an index that is neither
            // primary nor unique.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 10);
            Array.Resize(ref Field_Type, 10);
            Array.Resize(ref Field_Size, 10);
            Array.Resize(ref Field_Not_Null, 10);
            Array.Resize(ref Allow_AutoIncrement, 10);
            Array.Resize(ref Allow_Default, 10);
            Array.Resize(ref Default_Value, 10);

            // PROPERTY_ID is written in upper case here, while most other tables use Property_ID.
            // The name is passed exactly as written.
            Field_Name[0] = "PROPERTY_ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;

            Field_Name[1] = "S_CODE";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 10;
            Field_Not_Null[1] = true;

            Field_Name[2] = "DT";
            Field_Type[2] = "dbDate";
            Field_Size[2] = 8;
            Field_Not_Null[2] = true;

            Field_Name[3] = "REF_NO";
            Field_Type[3] = "dbText";
            Field_Size[3] = 20;
            Field_Not_Null[3] = true;

            Field_Name[4] = "TAXID";
            Field_Type[4] = "dbInteger";
            Field_Size[4] = 8;
            Field_Not_Null[4] = true;

            // TAXONAMT, TAXAMT and TAX_PER are dbCurrency with size 8. The first two are not-null,
            // and TAX_PER is left nullable.
            Field_Name[5] = "TAXONAMT";
            Field_Type[5] = "dbCurrency";
            Field_Size[5] = 8;
            Field_Not_Null[5] = true;

            Field_Name[6] = "TAXAMT";
            Field_Type[6] = "dbCurrency";
            Field_Size[6] = 8;
            Field_Not_Null[6] = true;

            // TAXEDIT is a boolean given size 0, while the boolean columns in the item tables use
            // size 1.
            Field_Name[7] = "TAXEDIT";
            Field_Type[7] = "dbBoolean";
            Field_Size[7] = 0;

            Field_Name[8] = "TAX_PER";
            Field_Type[8] = "dbCurrency";
            Field_Size[8] = 8;

            Field_Name[9] = "TaxType";
            Field_Type[9] = "dbInteger";
            Field_Size[9] = 8;

            // Ten columns in slots 0 to 9 give 9.
            num_field = 9;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // Both flags are false, so this index is neither primary nor unique. Several tax rows
            // may share the same PROPERTY_ID, S_CODE, DT and REF_NO. The column list is passed
            // exactly as written, including the lower-case "s_CODE".
            No_of_Indexes = 1;
            Index_Name[0] = "POS_INV_TAX_TRN_INDX";
            Indx_field_Name[0] = "PROPERTY_ID,s_CODE,DT,REF_NO";
            Prim_info[0] = false;
            Uniq_info[0] = false;

            data_table = "POS_INV_TAX_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion

            #region /***** Table POS_Ingredient_Master   *****/

            // Ingredient mapping table: seven columns keyed by the pair of SAL_CODE and INV_Code.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 7);
            Array.Resize(ref Field_Type, 7);
            Array.Resize(ref Field_Size, 7);
            Array.Resize(ref Field_Not_Null, 7);
            Array.Resize(ref Allow_AutoIncrement, 7);
            Array.Resize(ref Allow_Default, 7);
            Array.Resize(ref Default_Value, 7);

            // SAL_CODE is required text, while INV_Code is a required integer. Together they form
            // the primary key below.
            Field_Name[0] = "SAL_CODE";
            Field_Type[0] = "dbText";
            Field_Size[0] = 20;
            Field_Not_Null[0] = true;

            Field_Name[1] = "INV_Code";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;

            Field_Name[2] = "INV_UOM";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 8;

            // INV_Qty is the only not-null real-number column in this table. SAL_Qty and Rate may
            // be left empty.
            Field_Name[3] = "INV_Qty";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;
            Field_Not_Null[3] = true;

            Field_Name[4] = "SAL_Qty";
            Field_Type[4] = "dbDouble";
            Field_Size[4] = 8;

            Field_Name[5] = "INV_LOC";
            Field_Type[5] = "dbInteger";
            Field_Size[5] = 10;

            Field_Name[6] = "Rate";
            Field_Type[6] = "dbDouble";
            Field_Size[6] = 8;

            // Seven columns in slots 0 to 6 give 6.
            num_field = 6;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // One primary, unique index on "SAL_CODE,INV_Code", so each pair can be stored only
            // once.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_Ingredient_Master_Indx";
            Indx_field_Name[0] = "SAL_CODE,INV_Code";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_Ingredient_Master";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion

            #region /***** Table POS_Ingredient   *****/

            // Six columns, keyed by ITEM_CODE alone.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 6);
            Array.Resize(ref Field_Type, 6);
            Array.Resize(ref Field_Size, 6);
            Array.Resize(ref Field_Not_Null, 6);
            Array.Resize(ref Allow_AutoIncrement, 6);
            Array.Resize(ref Allow_Default, 6);
            Array.Resize(ref Default_Value, 6);

            // ITEM_CODE and ITEM_NAME are required text columns. Only ITEM_CODE is indexed.
            Field_Name[0] = "ITEM_CODE";
            Field_Type[0] = "dbText";
            Field_Size[0] = 20;
            Field_Not_Null[0] = true;

            Field_Name[1] = "ITEM_NAME";
            Field_Type[1] = "dbText";
            Field_Size[1] = 50;
            Field_Not_Null[1] = true;

            Field_Name[2] = "ITEM_UOM";
            Field_Type[2] = "dbText";
            Field_Size[2] = 20;

            Field_Name[3] = "INV_Qty";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;

            Field_Name[4] = "SAL_RATE";
            Field_Type[4] = "dbDouble";
            Field_Size[4] = 8;

            Field_Name[5] = "COST";
            Field_Type[5] = "dbDouble";
            Field_Size[5] = 8;

            // Six columns in slots 0 to 5 give 5.
            num_field = 5;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // One primary, unique index on ITEM_CODE.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_Ingredient_Indx";
            Indx_field_Name[0] = "ITEM_CODE";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_Ingredient";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion

            #region /***** Table POS_INV_HEADER_FOOTER   *****/

            // Header and footer table: four columns and no index.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 4);
            Array.Resize(ref Field_Type, 4);
            Array.Resize(ref Field_Size, 4);
            Array.Resize(ref Field_Not_Null, 4);
            Array.Resize(ref Allow_AutoIncrement, 4);
            Array.Resize(ref Allow_Default, 4);
            Array.Resize(ref Default_Value, 4);

            Field_Name[0] = "S_CODE";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 10;
            Field_Not_Null[0] = true;

            Field_Name[1] = "TRN_TYPE";
            Field_Type[1] = "dbText";
            Field_Size[1] = 2;
            Field_Not_Null[1] = true;

            // HEADER and FOOTER are both memo columns with size 0.
            Field_Name[2] = "HEADER";
            Field_Type[2] = "dbMemo";
            Field_Size[2] = 0;

            Field_Name[3] = "FOOTER";
            Field_Type[3] = "dbMemo";
            Field_Size[3] = 0;

            // Four columns in slots 0 to 3 give 3.
            num_field = 3;

            // Unlike the other tables without an index, this block shrinks the index arrays to
            // length 0 instead of 1. The count passed is 0 in both cases.
            Array.Resize(ref Indx_field_Name, 0);
            Array.Resize(ref Prim_info, 0);
            Array.Resize(ref Uniq_info, 0);
            Array.Resize(ref Index_Name, 0);

            No_of_Indexes = 0;

            data_table = "POS_INV_HEADER_FOOTER";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion

            #region /***** Table POS_INV_ORD_TAX_TRN *****/

            // The same ten-column layout and flags as POS_INV_TAX_TRN, declared under another
            // table name.
            Field_Not_Null = new Boolean[0];
            Allow_AutoIncrement = new Boolean[0];
            Allow_Default = new Boolean[0];
            Default_Value = new Object[0];

            Array.Resize(ref Field_Name, 10);
            Array.Resize(ref Field_Type, 10);
            Array.Resize(ref Field_Size, 10);
            Array.Resize(ref Field_Not_Null, 10);
            Array.Resize(ref Allow_AutoIncrement, 10);
            Array.Resize(ref Allow_Default, 10);
            Array.Resize(ref Default_Value, 10);

            // Required columns match those of POS_INV_TAX_TRN: PROPERTY_ID, S_CODE, DT, REF_NO,
            // TAXID, TAXONAMT and TAXAMT.
            Field_Name[0] = "PROPERTY_ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;

            Field_Name[1] = "S_CODE";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 10;
            Field_Not_Null[1] = true;

            Field_Name[2] = "DT";
            Field_Type[2] = "dbDate";
            Field_Size[2] = 8;
            Field_Not_Null[2] = true;

            Field_Name[3] = "REF_NO";
            Field_Type[3] = "dbText";
            Field_Size[3] = 20;
            Field_Not_Null[3] = true;

            Field_Name[4] = "TAXID";
            Field_Type[4] = "dbInteger";
            Field_Size[4] = 8;
            Field_Not_Null[4] = true;

            Field_Name[5] = "TAXONAMT";
            Field_Type[5] = "dbCurrency";
            Field_Size[5] = 8;
            Field_Not_Null[5] = true;

            Field_Name[6] = "TAXAMT";
            Field_Type[6] = "dbCurrency";
            Field_Size[6] = 8;
            Field_Not_Null[6] = true;

            Field_Name[7] = "TAXEDIT";
            Field_Type[7] = "dbBoolean";
            Field_Size[7] = 0;

            Field_Name[8] = "TAX_PER";
            Field_Type[8] = "dbCurrency";
            Field_Size[8] = 8;

            Field_Name[9] = "TaxType";
            Field_Type[9] = "dbInteger";
            Field_Size[9] = 8;

            // Ten columns in slots 0 to 9 give 9.
            num_field = 9;

            Array.Resize(ref Indx_field_Name, 1);
            Array.Resize(ref Prim_info, 1);
            Array.Resize(ref Uniq_info, 1);
            Array.Resize(ref Index_Name, 1);

            // A non-primary, non-unique index on the same column list as the tax line table. Its
            // name ends in _IDX, not _INDX.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_INV_ORD_TAX_TRN_IDX";
            Indx_field_Name[0] = "PROPERTY_ID,s_CODE,DT,REF_NO";
            Prim_info[0] = false;
            Uniq_info[0] = false;

            // The last table block. Its updateFile call is the final one before the call below.
            data_table = "POS_INV_ORD_TAX_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            #endregion

            // Called once, after all eighteen updateFile calls have returned. Any table block
            // added after this line would run after CreateInventoryProcedure instead of before it.
            CreateInventoryProcedure();
        }
    }
}

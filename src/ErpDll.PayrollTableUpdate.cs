/*
 * Builds the column and index definitions for twelve payroll and staff tables, one region per
 * table, and passes each definition to updateFile. The definitions travel through arrays shared at
 * class level. Each region empties the four flag and default arrays, resizes all seven per-column
 * arrays to the table's column count and fills every slot. It then sizes and fills the four index
 * arrays, sets data_table and calls updateFile. Because the same arrays are reused from table to
 * table, each region depends on its opening reset and resize steps and on assigning every name,
 * type and size. num_field carries the last column index, not the column count.
 */
using System;

namespace NetErpDll
{
    public partial class ErpDll: IErpDll
    {
        /// <summary>
        /// Runs the twelve table definitions in a fixed sequence and returns nothing. Each region
        /// overwrites the shared arrays and counters left by the one before it, so a region cannot
        /// be moved or copied without its opening reset and resize steps.
        /// </summary>
        private void payrollTableUpdate()
        {
            // Replacing these four arrays with empty ones means the resize below creates fresh
            // arrays with every flag false and every default null. Without this, flags set for a
            // previous table would carry over into the same positions.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            #region BRANCH MASTER 
            // Array.Resize copies existing entries into the new array, or creates one if the array
            // is null, so Field_Name, Field_Type and Field_Size keep whatever the earlier table
            // left. Every slot from 0 to 4 is assigned below, so nothing old survives here.
            System.Array.Resize(ref Field_Name, 5);
            System.Array.Resize(ref Field_Type, 5);
            System.Array.Resize(ref Field_Size, 5);
            System.Array.Resize(ref Field_Not_Null, 5);
            System.Array.Resize(ref Allow_AutoIncrement, 5);
            System.Array.Resize(ref Allow_Default, 5);
            System.Array.Resize(ref Default_Value, 5);

            // Code and Name are the only columns flagged not-null in this table. Address, Remark
            // and Status leave their Field_Not_Null slots at the false value produced by the
            // reset.
            Field_Name[0] = "Code";
            Field_Type[0] = "dbText";
            Field_Size[0] = 6;
            Field_Not_Null[0] = true;

            Field_Name[1] = "Name";
            Field_Type[1] = "dbText";
            Field_Size[1] = 50;
            Field_Not_Null[1] = true;

            // Address is the widest text column in this table at 250, against 50 for Name and
            // Remark.
            Field_Name[2] = "Address";
            Field_Type[2] = "dbText";
            Field_Size[2] = 250;

            Field_Name[3] = "Remark";
            Field_Type[3] = "dbText";
            Field_Size[3] = 50;

            // Status is a one-character text column. The same layout, dbText with size 1, is used
            // for Status in the employee, advance and loan master tables.
            Field_Name[4] = "Status";
            Field_Type[4] = "dbText";
            Field_Size[4] = 1;

            // This holds the highest column index, not the count: five columns at indices 0 to 4
            // give 4. Every region follows the same rule, so a table with N columns sets N minus
            // 1.
            num_field = 4;
            // The four index arrays are parallel, so slot i in each describes the same index. All
            // four must be resized to the same length as No_of_Indexes, which is 2 here.
            System.Array.Resize(ref Indx_field_Name, 2);
            System.Array.Resize(ref Prim_info, 2);
            System.Array.Resize(ref Uniq_info, 2);
            System.Array.Resize(ref Index_Name, 2);

            No_of_Indexes = 2;
            // The first index covers Code alone and is flagged both primary and unique.
            Index_Name[0] = "POS_BRANCH_MST_Indx";
            Indx_field_Name[0] = "Code";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            // The second index is flagged unique but not primary, so this table carries one
            // primary index on Code and one further unique index on Name.
            Index_Name[1] = "POS_BRANCH_MST_Indx_Name";
            Indx_field_Name[1] = "Name";
            Prim_info[1] = false;
            Uniq_info[1] = true;


            // data_table is set just before the call. updateFile receives the table name, both
            // counters and all eleven arrays, in the order used by every region.
            data_table = "POS_BRANCH_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion
            #region POS_PER_CALCULATION
            // The reset matters here: without it, the trues set for Code and Name would stay in
            // Field_Not_Null slots 0 and 1 after the resize. In this table both slots are set true
            // again anyway.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // The arrays shrink from five to two slots. Resize keeps the first two old entries,
            // "Code" and "Name", until they are overwritten by the two assignments below.
            System.Array.Resize(ref Field_Name, 2);
            System.Array.Resize(ref Field_Type, 2);
            System.Array.Resize(ref Field_Size, 2);
            System.Array.Resize(ref Field_Not_Null, 2);
            System.Array.Resize(ref Allow_AutoIncrement, 2);
            System.Array.Resize(ref Allow_Default, 2);
            System.Array.Resize(ref Default_Value, 2);
            /*
            HEAD_CODE 
	        CALC_CODE
             */
            Field_Name[0] = "HEAD_Code";
            Field_Type[0] = "dbText";
            Field_Size[0] = 10;
            Field_Not_Null[0] = true;

            Field_Name[1] = "CALC_CODE";
            Field_Type[1] = "dbText";
            Field_Size[1] = 10;
            Field_Not_Null[1] = true;

            // Two columns, at indices 0 and 1, give a last index of 1.
            num_field = 1;

            // Shrinking from two slots to one drops the unique Name index from the previous table.
            // Slot 0 is fully reassigned below.
            System.Array.Resize(ref Indx_field_Name, 1);
            System.Array.Resize(ref Prim_info, 1);
            System.Array.Resize(ref Uniq_info, 1);
            System.Array.Resize(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_PER_CALCULATION_Indx";
            // A composite index is written as one string of column names joined by commas with no
            // spaces. The pair HEAD_Code and CALC_CODE together is flagged primary and unique.
            Indx_field_Name[0] = "HEAD_Code,CALC_CODE";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_PER_CALCULATION";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);


            #endregion
            #region HRIS SETUP
            // This table flags no column as not-null, so the reset is the only thing keeping
            // Field_Not_Null slots 0 and 1 from still holding true from POS_PER_CALCULATION.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // The arrays grow from two slots to seventeen. Slots 0 and 1 keep the previous names
            // until they are reassigned, and slots 2 to 16 start as null strings and zero sizes.
            System.Array.Resize(ref Field_Name, 17);
            System.Array.Resize(ref Field_Type, 17);
            System.Array.Resize(ref Field_Size, 17);
            System.Array.Resize(ref Field_Not_Null, 17);
            System.Array.Resize(ref Allow_AutoIncrement, 17);
            System.Array.Resize(ref Allow_Default, 17);
            System.Array.Resize(ref Default_Value, 17);


            /*
PF_EMP
PF_EMPL
EPS_EMP
EPS_EMPL
DLI
PFLMT_EMP
PFLMT_EMPL
EPSLMT_EMP
EPSLMT_EMPL
ADM_PF
ADM_DLI
ESI_EMP
ESI_EMPL
ESILMT_EMP
ESILMT_EMPL
ADV_REFNO
LOAN_REFNO
             */

            Field_Name[0] = "PF_EMP";
            // Indices 0 to 14 are all dbDouble with size 8. Only the last two columns of this
            // table are text.
            Field_Type[0] = "dbDouble";
            Field_Size[0] = 8;

            Field_Name[1] = "PF_EMPL";
            Field_Type[1] = "dbDouble";
            Field_Size[1] = 8;

            Field_Name[2] = "EPS_EMP";
            Field_Type[2] = "dbDouble";
            Field_Size[2] = 8;

            Field_Name[3] = "EPS_EMPL";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;

            Field_Name[4] = "DLI";
            Field_Type[4] = "dbDouble";
            Field_Size[4] = 8;

            Field_Name[5] = "PFLMT_EMP";
            Field_Type[5] = "dbDouble";
            Field_Size[5] = 8;

            Field_Name[6] = "PFLMT_EMPL";
            Field_Type[6] = "dbDouble";
            Field_Size[6] = 8;

            Field_Name[7] = "EPSLMT_EMP";
            Field_Type[7] = "dbDouble";
            Field_Size[7] = 8;

            Field_Name[8] = "EPSLMT_EMPL";
            Field_Type[8] = "dbDouble";
            Field_Size[8] = 8;

            Field_Name[9] = "ADM_PF";
            Field_Type[9] = "dbDouble";
            Field_Size[9] = 8;

            Field_Name[10] = "ADM_DLI";
            Field_Type[10] = "dbDouble";
            Field_Size[10] = 8;

            Field_Name[11] = "ESI_EMP";
            Field_Type[11] = "dbDouble";
            Field_Size[11] = 8;

            Field_Name[12] = "ESI_EMPL";
            Field_Type[12] = "dbDouble";
            Field_Size[12] = 8;

            Field_Name[13] = "ESILMT_EMP";
            Field_Type[13] = "dbDouble";
            Field_Size[13] = 8;

            Field_Name[14] = "ESILMT_EMPL";
            Field_Type[14] = "dbDouble";
            Field_Size[14] = 8;

            // ADV_REFNO and LOAN_REFNO here use the same type and size, dbText with size 10, as
            // the key columns of POS_HRIS_ADV and POS_HRIS_LOAN_MST further down.
            Field_Name[15] = "ADV_REFNO";
            Field_Type[15] = "dbText";
            Field_Size[15] = 10;

            Field_Name[16] = "LOAN_REFNO";
            Field_Type[16] = "dbText";
            Field_Size[16] = 10;

            // Seventeen columns, at indices 0 to 16, give a last index of 16.
            num_field = 16;

            // The index arrays are sized to one slot even though no index is defined for this
            // table. These arrays are not assigned in this region.
            System.Array.Resize(ref Indx_field_Name, 1);
            System.Array.Resize(ref Prim_info, 1);
            System.Array.Resize(ref Uniq_info, 1);
            System.Array.Resize(ref Index_Name, 1);

            // A count of zero tells updateFile that this table has no index.
            No_of_Indexes = 0;
            data_table = "POS_HRIS_SETUP";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion
            #region POS_EMPLOYEE_MASTER
            // The reset again clears every flag, so only the four columns explicitly flagged below
            // are not-null in the employee table.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // The arrays grow to 38 slots, indices 0 to 37. Every slot is assigned below.
            System.Array.Resize(ref Field_Name, 38);
            System.Array.Resize(ref Field_Type, 38);
            System.Array.Resize(ref Field_Size, 38);
            System.Array.Resize(ref Field_Not_Null, 38);
            System.Array.Resize(ref Allow_AutoIncrement, 38);
            System.Array.Resize(ref Allow_Default, 38);
            System.Array.Resize(ref Default_Value, 38);

            /*
Property_ID
EMP_CODE
EMP_Description
DEPARTMENT
DESIGNATION
Status
WOFF_NO
WOFF_DAY1
WOFF_DAY2
F_Name
DOB
SEX
MS
Nationality
Relegion
Qualification
Phone
Mobile
Email
Type
DOJ
DOC
PAN
PF_NO
ESI_NO
P_ADD1
P_ADD2
P_ADD3
P_City
P_PIN
P_Country
M_ADD1
M_ADD2
M_ADD3
M_City
M_PIN
M_Country
Branch
              */
            Field_Name[0] = "Property_ID";
            // Property_ID, EMP_CODE and EMP_Description are the not-null columns. Property_ID is
            // dbInteger with size 8, the same layout used in most of the later tables.
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;

            Field_Name[1] = "EMP_CODE";
            Field_Type[1] = "dbText";
            Field_Size[1] = 10;
            Field_Not_Null[1] = true;

            Field_Name[2] = "EMP_Description";
            Field_Type[2] = "dbText";
            Field_Size[2] = 30;
            Field_Not_Null[2] = true;

            Field_Name[3] = "DEPARTMENT";
            Field_Type[3] = "dbText";
            Field_Size[3] = 10;

            // DESIGNATION is an integer column, while DEPARTMENT just above is text of size 10.
            Field_Name[4] = "DESIGNATION";
            Field_Type[4] = "dbInteger";
            Field_Size[4] = 8;

            Field_Name[5] = "Status";
            Field_Type[5] = "dbText";
            Field_Size[5] = 1;

            Field_Name[6] = "WOFF_NO";
            Field_Type[6] = "dbInteger";
            Field_Size[6] = 8;

            Field_Name[7] = "WOFF_DAY1";
            Field_Type[7] = "dbInteger";
            Field_Size[7] = 8;

            Field_Name[8] = "WOFF_DAY2";
            Field_Type[8] = "dbInteger";
            Field_Size[8] = 8;

            Field_Name[9] = "F_Name";
            Field_Type[9] = "dbText";
            Field_Size[9] = 50;

            // Date columns in this method use dbDate with size 8. In this table these are DOB, DOJ
            // and DOC.
            Field_Name[10] = "DOB";
            Field_Type[10] = "dbDate";
            Field_Size[10] = 8;

            Field_Name[11] = "SEX";
            Field_Type[11] = "dbText";
            Field_Size[11] = 1;

            Field_Name[12] = "MS";
            Field_Type[12] = "dbText";
            Field_Size[12] = 1;

            Field_Name[13] = "Nationality";
            Field_Type[13] = "dbText";
            Field_Size[13] = 30;

            Field_Name[14] = "Relegion";
            Field_Type[14] = "dbText";
            Field_Size[14] = 20;

            Field_Name[15] = "Qualification";
            Field_Type[15] = "dbText";
            Field_Size[15] = 6;
            
            Field_Name[16] = "Phone";
            Field_Type[16] = "dbText";
            Field_Size[16] = 15;

            Field_Name[17] = "Mobile";
            Field_Type[17] = "dbText";
            Field_Size[17] = 15;

            Field_Name[18] = "Email";
            Field_Type[18] = "dbText";
            Field_Size[18] = 50;

            // Type is declared as dbInteger with size 6.
            Field_Name[19] = "Type";
            Field_Type[19] = "dbInteger";
            Field_Size[19] = 6;

            Field_Name[20] = "DOJ";
            Field_Type[20] = "dbDate";
            Field_Size[20] = 8;

            Field_Name[21] = "DOC";
            Field_Type[21] = "dbDate";
            Field_Size[21] = 8;

            Field_Name[22] = "PAN";
            Field_Type[22] = "dbText";
            Field_Size[22] = 20;

            Field_Name[23] = "PF_NO";
            Field_Type[23] = "dbText";
            Field_Size[23] = 20;

            Field_Name[24] = "ESI_NO";
            Field_Type[24] = "dbText";
            Field_Size[24] = 20;

            // Two address groups follow: P_ at indices 25 to 30 and M_ at 31 to 36. Each group has
            // three text lines of size 50, an integer City, a six-character PIN text and an
            // integer Country.
            Field_Name[25] = "P_ADD1";
            Field_Type[25] = "dbText";
            Field_Size[25] = 50;

            Field_Name[26] = "P_ADD2";
            Field_Type[26] = "dbText";
            Field_Size[26] = 50;

            Field_Name[27] = "P_ADD3";
            Field_Type[27] = "dbText";
            Field_Size[27] = 50;

            Field_Name[28] = "P_City";
            Field_Type[28] = "dbInteger";
            Field_Size[28] = 8;

            Field_Name[29] = "P_PIN";
            Field_Type[29] = "dbText";
            Field_Size[29] = 6;

            Field_Name[30] = "P_Country";
            Field_Type[30] = "dbInteger";
            Field_Size[30] = 8;

            Field_Name[31] = "M_ADD1";
            Field_Type[31] = "dbText";
            Field_Size[31] = 50;

            Field_Name[32] = "M_ADD2";
            Field_Type[32] = "dbText";
            Field_Size[32] = 50;

            Field_Name[33] = "M_ADD3";
            Field_Type[33] = "dbText";
            Field_Size[33] = 50;

            Field_Name[34] = "M_City";
            Field_Type[34] = "dbInteger";
            Field_Size[34] = 8;

            Field_Name[35] = "M_PIN";
            Field_Type[35] = "dbText";
            Field_Size[35] = 6;

            Field_Name[36] = "M_Country";
            Field_Type[36] = "dbInteger";
            Field_Size[36] = 8;

            // Branch has the same type and size, text of size 6, as the Code column of
            // POS_BRANCH_MST.
            Field_Name[37] = "Branch";
            Field_Type[37] = "dbText";
            Field_Size[37] = 6;

            // Thirty-eight columns, at indices 0 to 37, give a last index of 37.
            num_field = 37;

            System.Array.Resize(ref Indx_field_Name, 1);
            System.Array.Resize(ref Prim_info, 1);
            System.Array.Resize(ref Uniq_info, 1);
            System.Array.Resize(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_EMPLOYEE_MASTER_Indx";
            // The key pairs Property_ID with EMP_CODE. For example, (1, "E1") and (2, "E1") are
            // different key values, so the same employee code can appear under different
            // Property_ID values.
            Indx_field_Name[0] = "Property_ID,EMP_CODE";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_EMPLOYEE_MASTER";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion
            #region POS_SALHEAD_MASTER
            // The reset clears the four not-null flags of the employee table. Six of the seven
            // columns below set their flag again.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // The arrays shrink from 38 to 7 slots. The old entries left in slots 0 to 6 are all
            // overwritten below.
            System.Array.Resize(ref Field_Name, 7);
            System.Array.Resize(ref Field_Type, 7);
            System.Array.Resize(ref Field_Size, 7);
            System.Array.Resize(ref Field_Not_Null, 7);
            System.Array.Resize(ref Allow_AutoIncrement, 7);
            System.Array.Resize(ref Allow_Default, 7);
            System.Array.Resize(ref Default_Value, 7);

            /*
DMY
TYP
CODE
DESCRIPTION
MODE
Property_ID
Head, 
             */

            Field_Name[0] = "DMY";
            // DMY, TYP, CODE, DESCRIPTION, MODE and Property_ID are flagged not-null. Head, the
            // last column, is left nullable.
            Field_Type[0] = "dbText";
            Field_Size[0] = 20;
            Field_Not_Null[0] = true;

            Field_Name[1] = "TYP";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;

            Field_Name[2] = "CODE";
            Field_Type[2] = "dbText";
            Field_Size[2] = 10;
            Field_Not_Null[2] = true;

            Field_Name[3] = "DESCRIPTION";
            Field_Type[3] = "dbText";
            Field_Size[3] = 30;
            Field_Not_Null[3] = true;

            Field_Name[4] = "MODE";
            Field_Type[4] = "dbText";
            Field_Size[4] = 1;
            Field_Not_Null[4] = true;

            Field_Name[5] = "Property_ID";
            Field_Type[5] = "dbInteger";
            // Property_ID here is declared with size 1, while most other tables give it size 8.
            Field_Size[5] = 1;
            Field_Not_Null[5] = true;

            Field_Name[6] = "Head";
            Field_Type[6] = "dbText";
            Field_Size[6] = 5;

            // Seven columns, at indices 0 to 6, give a last index of 6.
            num_field = 6;

            System.Array.Resize(ref Indx_field_Name, 1);
            System.Array.Resize(ref Prim_info, 1);
            System.Array.Resize(ref Uniq_info, 1);
            System.Array.Resize(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_SALHEAD_MASTER_Indx";
            // The three-part key is DMY, CODE and Property_ID. TYP is not part of it.
            Indx_field_Name[0] = "DMY,CODE,Property_ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_SALHEAD_MASTER";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion
            #region POS_ATTENDENCE_TRN
            // The reset clears all flags, so only DMY, EMP_CODE and Property_ID are flagged
            // not-null in the attendance table.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // The arrays grow from 7 to 38 slots. Slots 7 to 37 start null or zero until they are
            // assigned below.
            System.Array.Resize(ref Field_Name, 38);
            System.Array.Resize(ref Field_Type, 38);
            System.Array.Resize(ref Field_Size, 38);
            System.Array.Resize(ref Field_Not_Null, 38);
            System.Array.Resize(ref Allow_AutoIncrement, 38);
            System.Array.Resize(ref Allow_Default, 38);
            System.Array.Resize(ref Default_Value, 38);

            /*
DMY
EMP_CODE
D1
D2
D3
D4
D5
D6
D7
D8
D9
D10
D11
D12
D13
D14
D15
D16
D17
D18
D19
D20
D21
D22
D23
D24
D25
D26
D27
D28
D29
D30
D31
Property_ID
TOTALDAYS
PAIDDAYS
             */
            Field_Name[0] = "DMY";
            // DMY and EMP_CODE are both text of size 20 here. The same pair, with the same sizes,
            // opens both salary tables that follow.
            Field_Type[0] = "dbText";
            Field_Size[0] = 20;
            Field_Not_Null[0] = true;

            Field_Name[1] = "EMP_CODE";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;

            // Thirty-one one-character text columns, D1 to D31, fill indices 2 to 32. The column
            // at index i is D(i minus 1); for example, D15 sits at index 16.
            Field_Name[2] = "D1";
            Field_Type[2] = "dbText";
            Field_Size[2] = 1;

            Field_Name[3] = "D2";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;

            Field_Name[4] = "D3";
            Field_Type[4] = "dbText";
            Field_Size[4] = 1;

            Field_Name[5] = "D4";
            Field_Type[5] = "dbText";
            Field_Size[5] = 1;

            Field_Name[6] = "D5";
            Field_Type[6] = "dbText";
            Field_Size[6] = 1;

            Field_Name[7] = "D6";
            Field_Type[7] = "dbText";
            Field_Size[7] = 1;

            Field_Name[8] = "D7";
            Field_Type[8] = "dbText";
            Field_Size[8] = 1;

            Field_Name[9] = "D8";
            Field_Type[9] = "dbText";
            Field_Size[9] = 1;

            Field_Name[10] = "D9";
            Field_Type[10] = "dbText";
            Field_Size[10] = 1;

            Field_Name[11] = "D10";
            Field_Type[11] = "dbText";
            Field_Size[11] = 1;

            Field_Name[12] = "D11";
            Field_Type[12] = "dbText";
            Field_Size[12] = 1;

            Field_Name[13] = "D12";
            Field_Type[13] = "dbText";
            Field_Size[13] = 1;

            Field_Name[14] = "D13";
            Field_Type[14] = "dbText";
            Field_Size[14] = 1;

            Field_Name[15] = "D14";
            Field_Type[15] = "dbText";
            Field_Size[15] = 1;

            Field_Name[16] = "D15";
            Field_Type[16] = "dbText";
            Field_Size[16] = 1;

            Field_Name[17] = "D16";
            Field_Type[17] = "dbText";
            Field_Size[17] = 1;

            Field_Name[18] = "D17";
            Field_Type[18] = "dbText";
            Field_Size[18] = 1;

            Field_Name[19] = "D18";
            Field_Type[19] = "dbText";
            Field_Size[19] = 1;

            Field_Name[20] = "D19";
            Field_Type[20] = "dbText";
            Field_Size[20] = 1;

            Field_Name[21] = "D20";
            Field_Type[21] = "dbText";
            Field_Size[21] = 1;

            Field_Name[22] = "D21";
            Field_Type[22] = "dbText";
            Field_Size[22] = 1;

            Field_Name[23] = "D22";
            Field_Type[23] = "dbText";
            Field_Size[23] = 1;

            Field_Name[24] = "D23";
            Field_Type[24] = "dbText";
            Field_Size[24] = 1;

            Field_Name[25] = "D24";
            Field_Type[25] = "dbText";
            Field_Size[25] = 1;

            Field_Name[26] = "D25";
            Field_Type[26] = "dbText";
            Field_Size[26] = 1;

            Field_Name[27] = "D26";
            Field_Type[27] = "dbText";
            Field_Size[27] = 1;

            Field_Name[28] = "D27";
            Field_Type[28] = "dbText";
            Field_Size[28] = 1;

            Field_Name[29] = "D28";
            Field_Type[29] = "dbText";
            Field_Size[29] = 1;

            Field_Name[30] = "D29";
            Field_Type[30] = "dbText";
            Field_Size[30] = 1;

            Field_Name[31] = "D30";
            Field_Type[31] = "dbText";
            Field_Size[31] = 1;

            Field_Name[32] = "D31";
            Field_Type[32] = "dbText";
            Field_Size[32] = 1;

            // Property_ID comes after the D columns at index 33 and is the third part of the key.
            Field_Name[33] = "Property_ID";
            Field_Type[33] = "dbInteger";
            Field_Size[33] = 8;
            Field_Not_Null[33] = true;

            // TotalDays, PaidDays, Absent and Leave are doubles at indices 34 to 37.
            Field_Name[34] = "TotalDays";
            Field_Type[34] = "dbDouble";
            Field_Size[34] = 8;

            Field_Name[35] = "PaidDays";
            Field_Type[35] = "dbDouble";
            Field_Size[35] = 8;

            Field_Name[36] = "Absent";
            Field_Type[36] = "dbDouble";
            Field_Size[36] = 8;

            Field_Name[37] = "Leave";
            Field_Type[37] = "dbDouble";
            Field_Size[37] = 8;

            // Thirty-eight columns, at indices 0 to 37, give a last index of 37.
            num_field = 37;

            System.Array.Resize(ref Indx_field_Name, 1);
            System.Array.Resize(ref Prim_info, 1);
            System.Array.Resize(ref Uniq_info, 1);
            System.Array.Resize(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_ATTENDENCE_TRN_Indx";
            // This is the same three-column key string that both salary tables below use.
            Indx_field_Name[0] = "DMY,EMP_CODE,Property_ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_ATTENDENCE_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion
            #region POS_EMPSAL_TRN
            // The reset clears the Property_ID flag at index 33 from the attendance table. This
            // table is only 27 slots long, and its own Property_ID flag is set at index 20.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // The arrays shrink from 38 to 27 slots. The old names and sizes in slots 0 to 26 are
            // all overwritten below.
            System.Array.Resize(ref Field_Name, 27);
            System.Array.Resize(ref Field_Type, 27);
            System.Array.Resize(ref Field_Size, 27);
            System.Array.Resize(ref Field_Not_Null, 27);
            System.Array.Resize(ref Allow_AutoIncrement, 27);
            System.Array.Resize(ref Allow_Default, 27);
            System.Array.Resize(ref Default_Value, 27);

            /*
DMY
EMP_CODE
IN1
IN2
IN3
IN4
IN5
IN6
IN7
IN8
IN9
IN10
DE1
DE2
DE3
DE4
DE5
DE6
DE7
DE8
Property_ID
Net
PF1
PF2
PF3
ESI1
ESI2
             */
            Field_Name[0] = "DMY";
            Field_Type[0] = "dbText";
            Field_Size[0] = 20;
            Field_Not_Null[0] = true;

            Field_Name[1] = "EMP_CODE";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;

            // IN1 to IN10 are doubles at indices 2 to 11, and DE1 to DE8 are doubles at indices 12
            // to 19.
            Field_Name[2] = "IN1";
            Field_Type[2] = "dbDouble";
            Field_Size[2] = 8;

            Field_Name[3] = "IN2";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;

            Field_Name[4] = "IN3";
            Field_Type[4] = "dbDouble";
            Field_Size[4] = 8;

            Field_Name[5] = "IN4";
            Field_Type[5] = "dbDouble";
            Field_Size[5] = 8;

            Field_Name[6] = "IN5";
            Field_Type[6] = "dbDouble";
            Field_Size[6] = 8;

            Field_Name[7] = "IN6";
            Field_Type[7] = "dbDouble";
            Field_Size[7] = 8;

            Field_Name[8] = "IN7";
            Field_Type[8] = "dbDouble";
            Field_Size[8] = 8;

            Field_Name[9] = "IN8";
            Field_Type[9] = "dbDouble";
            Field_Size[9] = 8;

            Field_Name[10] = "IN9";
            Field_Type[10] = "dbDouble";
            Field_Size[10] = 8;

            Field_Name[11] = "IN10";
            Field_Type[11] = "dbDouble";
            Field_Size[11] = 8;

            Field_Name[12] = "DE1";
            Field_Type[12] = "dbDouble";
            Field_Size[12] = 8;

            Field_Name[13] = "DE2";
            Field_Type[13] = "dbDouble";
            Field_Size[13] = 8;

            Field_Name[14] = "DE3";
            Field_Type[14] = "dbDouble";
            Field_Size[14] = 8;

            Field_Name[15] = "DE4";
            Field_Type[15] = "dbDouble";
            Field_Size[15] = 8;

            Field_Name[16] = "DE5";
            Field_Type[16] = "dbDouble";
            Field_Size[16] = 8;

            Field_Name[17] = "DE6";
            Field_Type[17] = "dbDouble";
            Field_Size[17] = 8;

            Field_Name[18] = "DE7";
            Field_Type[18] = "dbDouble";
            Field_Size[18] = 8;

            Field_Name[19] = "DE8";
            Field_Type[19] = "dbDouble";
            Field_Size[19] = 8;

            // Property_ID sits at index 20, between DE8 and Net, and is the only not-null column
            // after the first two.
            Field_Name[20] = "Property_ID";
            Field_Type[20] = "dbInteger";
            Field_Size[20] = 8;
            Field_Not_Null[20] = true;

            // Net, PF1 to PF3 and ESI1 and ESI2 are doubles at indices 21 to 26, after
            // Property_ID.
            Field_Name[21] = "Net";
            Field_Type[21] = "dbDouble";
            Field_Size[21] = 8;

            Field_Name[22] = "PF1";
            Field_Type[22] = "dbDouble";
            Field_Size[22] = 8;

            Field_Name[23] = "PF2";
            Field_Type[23] = "dbDouble";
            Field_Size[23] = 8;

            Field_Name[24] = "PF3";
            Field_Type[24] = "dbDouble";
            Field_Size[24] = 8;

            Field_Name[25] = "ESI1";
            Field_Type[25] = "dbDouble";
            Field_Size[25] = 8;

            Field_Name[26] = "ESI2";
            Field_Type[26] = "dbDouble";
            Field_Size[26] = 8;

            // Twenty-seven columns, at indices 0 to 26, give a last index of 26.
            num_field = 26;

            System.Array.Resize(ref Indx_field_Name, 1);
            System.Array.Resize(ref Prim_info, 1);
            System.Array.Resize(ref Uniq_info, 1);
            System.Array.Resize(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_EMPSAL_TRN_Indx";
            // The key matches the attendance table's key string column for column.
            Indx_field_Name[0] = "DMY,EMP_CODE,Property_ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_EMPSAL_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion
            #region POS_EMPSAL_MST
            // The reset gives this table fresh all-false flags. The three not-null flags are then
            // set at indices 0, 1 and 20.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // Shrinking from 27 to 21 slots drops the Net, PF and ESI entries at indices 21 to 26.
            // The remaining slots keep the same names in the same order as the transaction table.
            System.Array.Resize(ref Field_Name, 21);
            System.Array.Resize(ref Field_Type, 21);
            System.Array.Resize(ref Field_Size, 21);
            System.Array.Resize(ref Field_Not_Null, 21);
            System.Array.Resize(ref Allow_AutoIncrement, 21);
            System.Array.Resize(ref Allow_Default, 21);
            System.Array.Resize(ref Default_Value, 21);

            /*
DMY
EMP_CODE
IN1
IN2
IN3
IN4
IN5
IN6
IN7
IN8
IN9
IN10
DE1
DE2
DE3
DE4
DE5
DE6
DE7
DE8
Property_ID
             */
            Field_Name[0] = "DMY";
            Field_Type[0] = "dbText";
            Field_Size[0] = 20;
            Field_Not_Null[0] = true;

            Field_Name[1] = "EMP_CODE";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;

            Field_Name[2] = "IN1";
            // In this table IN1 is declared as text of size 6. IN2 to IN10 and DE1 to DE8 are
            // doubles, as they are in POS_EMPSAL_TRN.
            Field_Type[2] = "dbText";
            Field_Size[2] = 6;

            Field_Name[3] = "IN2";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;

            Field_Name[4] = "IN3";
            Field_Type[4] = "dbDouble";
            Field_Size[4] = 8;

            Field_Name[5] = "IN4";
            Field_Type[5] = "dbDouble";
            Field_Size[5] = 8;

            Field_Name[6] = "IN5";
            Field_Type[6] = "dbDouble";
            Field_Size[6] = 8;

            Field_Name[7] = "IN6";
            Field_Type[7] = "dbDouble";
            Field_Size[7] = 8;

            Field_Name[8] = "IN7";
            Field_Type[8] = "dbDouble";
            Field_Size[8] = 8;

            Field_Name[9] = "IN8";
            Field_Type[9] = "dbDouble";
            Field_Size[9] = 8;

            Field_Name[10] = "IN9";
            Field_Type[10] = "dbDouble";
            Field_Size[10] = 8;

            Field_Name[11] = "IN10";
            Field_Type[11] = "dbDouble";
            Field_Size[11] = 8;

            Field_Name[12] = "DE1";
            Field_Type[12] = "dbDouble";
            Field_Size[12] = 8;

            Field_Name[13] = "DE2";
            Field_Type[13] = "dbDouble";
            Field_Size[13] = 8;

            Field_Name[14] = "DE3";
            Field_Type[14] = "dbDouble";
            Field_Size[14] = 8;

            Field_Name[15] = "DE4";
            Field_Type[15] = "dbDouble";
            Field_Size[15] = 8;

            Field_Name[16] = "DE5";
            Field_Type[16] = "dbDouble";
            Field_Size[16] = 8;

            Field_Name[17] = "DE6";
            Field_Type[17] = "dbDouble";
            Field_Size[17] = 8;

            Field_Name[18] = "DE7";
            Field_Type[18] = "dbDouble";
            Field_Size[18] = 8;

            Field_Name[19] = "DE8";
            Field_Type[19] = "dbDouble";
            Field_Size[19] = 8;

            Field_Name[20] = "Property_ID";
            Field_Type[20] = "dbInteger";
            Field_Size[20] = 8;
            Field_Not_Null[20] = true;

            // Twenty-one columns, at indices 0 to 20, give a last index of 20.
            num_field = 20;

            System.Array.Resize(ref Indx_field_Name, 1);
            System.Array.Resize(ref Prim_info, 1);
            System.Array.Resize(ref Uniq_info, 1);
            System.Array.Resize(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_EMPSAL_MST_Indx";
            // The key is the same three columns as the salary transaction table.
            Indx_field_Name[0] = "DMY,EMP_CODE,Property_ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_EMPSAL_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion
            #region POS_HRIS_ADV
            // The reset clears the not-null flag left at index 20 by the salary master table, then
            // the arrays are resized to seven slots.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            System.Array.Resize(ref Field_Name, 7);
            System.Array.Resize(ref Field_Type, 7);
            System.Array.Resize(ref Field_Size, 7);
            System.Array.Resize(ref Field_Not_Null, 7);
            System.Array.Resize(ref Allow_AutoIncrement, 7);
            System.Array.Resize(ref Allow_Default, 7);
            System.Array.Resize(ref Default_Value, 7);
            /*
ADV_REFNO
	ADV_DAT
	Emp_Code
	Adv_Amt
	Ret_Amt
	Status
	Property_ID
             */

            Field_Name[0] = "ADV_REFNO";
            // ADV_REFNO and ADV_DAT are the only columns flagged not-null. ADV_REFNO alone forms
            // the key.
            Field_Type[0] = "dbText";
            Field_Size[0] = 10;
            Field_Not_Null[0] = true;

            Field_Name[1] = "ADV_DAT";
            Field_Type[1] = "dbDate";
            Field_Size[1] = 8;
            Field_Not_Null[1] = true;

            Field_Name[2] = "Emp_Code";
            Field_Type[2] = "dbText";
            Field_Size[2] = 20;

            Field_Name[3] = "Adv_Amt";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;

            Field_Name[4] = "Ret_Amt";
            Field_Type[4] = "dbDouble";
            Field_Size[4] = 8;

            Field_Name[5] = "Status";
            Field_Type[5] = "dbText";
            Field_Size[5] = 1;

            Field_Name[6] = "Property_ID";
            // Property_ID is not flagged not-null in this table and is not part of its key.
            Field_Type[6] = "dbInteger";
            Field_Size[6] = 8;

            // Seven columns, at indices 0 to 6, give a last index of 6.
            num_field = 6;

            System.Array.Resize(ref Indx_field_Name, 1);
            System.Array.Resize(ref Prim_info, 1);
            System.Array.Resize(ref Uniq_info, 1);
            System.Array.Resize(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_HRIS_ADV_Indx";
            // The key is the single column ADV_REFNO, so each reference number identifies one row
            // regardless of Emp_Code or Property_ID.
            Indx_field_Name[0] = "ADV_REFNO";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_HRIS_ADV";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion
            #region POS_HRIS_LOAN_MST
            // Each table gets its flags reset. Here the reset also drops the ADV_DAT flag at index
            // 1, although LOAN_DAT sets it again.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            System.Array.Resize(ref Field_Name, 8);
            System.Array.Resize(ref Field_Type, 8);
            System.Array.Resize(ref Field_Size, 8);
            System.Array.Resize(ref Field_Not_Null, 8);
            System.Array.Resize(ref Allow_AutoIncrement, 8);
            System.Array.Resize(ref Allow_Default, 8);
            System.Array.Resize(ref Default_Value, 8);
            /*
LOAN_REFNO
LOAN_DAT
Emp_Code
LOAN_AMT
INSTALLMENT_AMT
Status
Property_ID
Purpose
             */

            Field_Name[0] = "LOAN_REFNO";
            // The first five columns mirror the advance table's layout: a text reference of size
            // 10, a not-null date, a text Emp_Code of size 20 and double amounts.
            Field_Type[0] = "dbText";
            Field_Size[0] = 10;
            Field_Not_Null[0] = true;

            Field_Name[1] = "LOAN_DAT";
            Field_Type[1] = "dbDate";
            Field_Size[1] = 8;
            Field_Not_Null[1] = true;

            Field_Name[2] = "Emp_Code";
            Field_Type[2] = "dbText";
            Field_Size[2] = 20;

            Field_Name[3] = "LOAN_AMT";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;

            Field_Name[4] = "INSTALLMENT_AMT";
            Field_Type[4] = "dbDouble";
            Field_Size[4] = 8;

            Field_Name[5] = "Status";
            Field_Type[5] = "dbText";
            Field_Size[5] = 1;

            Field_Name[6] = "Property_ID";
            Field_Type[6] = "dbInteger";
            Field_Size[6] = 8;

            Field_Name[7] = "Purpose";
            // Purpose, text of size 30, is the eighth column at index 7.
            Field_Type[7] = "dbText";
            Field_Size[7] = 30;

            // Eight columns, at indices 0 to 7, give a last index of 7.
            num_field = 7;

            System.Array.Resize(ref Indx_field_Name, 1);
            System.Array.Resize(ref Prim_info, 1);
            System.Array.Resize(ref Uniq_info, 1);
            System.Array.Resize(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_HRIS_LOAN_MST_Indx";
            // LOAN_REFNO alone is the key.
            Indx_field_Name[0] = "LOAN_REFNO";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_HRIS_LOAN_MST";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion
            #region POS_HRIS_LOAN_TRN
            // After the reset, three columns are flagged not-null below: the reference, the loan
            // date and the installment date.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            System.Array.Resize(ref Field_Name, 6);
            System.Array.Resize(ref Field_Type, 6);
            System.Array.Resize(ref Field_Size, 6);
            System.Array.Resize(ref Field_Not_Null, 6);
            System.Array.Resize(ref Allow_AutoIncrement, 6);
            System.Array.Resize(ref Allow_Default, 6);
            System.Array.Resize(ref Default_Value, 6);
            /*
LOAN_REFNO
	LOAN_DAT
	Emp_Code
	INSTALLEMNT_DAT
	INSTALLMENT_AMOUNT
	Property_ID
             */

            Field_Name[0] = "LOAN_REFNO";
            Field_Type[0] = "dbText";
            Field_Size[0] = 10;
            Field_Not_Null[0] = true;

            Field_Name[1] = "LOAN_DAT";
            Field_Type[1] = "dbDate";
            Field_Size[1] = 8;
            Field_Not_Null[1] = true;

            Field_Name[2] = "Emp_Code";
            Field_Type[2] = "dbText";
            Field_Size[2] = 20;

            Field_Name[3] = "INSTALLEMNT_DAT";
            // INSTALLEMNT_DAT is flagged not-null because it forms half of the key.
            Field_Type[3] = "dbDate";
            Field_Size[3] = 8;
            Field_Not_Null[3] = true;

            Field_Name[4] = "INSTALLMENT_AMOUNT";
            Field_Type[4] = "dbDouble";
            Field_Size[4] = 8;

            Field_Name[5] = "Property_ID";
            Field_Type[5] = "dbInteger";
            Field_Size[5] = 8;

            // Six columns, at indices 0 to 5, give a last index of 5.
            num_field = 5;

            System.Array.Resize(ref Indx_field_Name, 1);
            System.Array.Resize(ref Prim_info, 1);
            System.Array.Resize(ref Uniq_info, 1);
            System.Array.Resize(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_HRIS_LOAN_TRN_Indx";
            // The key joins the reference with the installment date. For example, one LOAN_REFNO
            // with two different INSTALLEMNT_DAT values yields two distinct key values.
            Indx_field_Name[0] = "LOAN_REFNO,INSTALLEMNT_DAT";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_HRIS_LOAN_TRN";
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion
            #region POS_ATTENDENCE_TRN_DETAIL
            // The reset also clears Allow_AutoIncrement, which this table sets at slot 0. No
            // earlier table sets that flag.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            System.Array.Resize(ref Field_Name, 7);
            System.Array.Resize(ref Field_Type, 7);
            System.Array.Resize(ref Field_Size, 7);
            System.Array.Resize(ref Field_Not_Null, 7);
            System.Array.Resize(ref Allow_AutoIncrement, 7);
            System.Array.Resize(ref Allow_Default, 7);
            System.Array.Resize(ref Default_Value, 7);

            Field_Name[0] = "ID";
            // ID is a not-null dbLong with size 20. It is the only column in this method with
            // Allow_AutoIncrement set, and it alone forms the key.
            Field_Type[0] = "dbLong";
            Field_Size[0] = 20;
            Field_Not_Null[0] = true;
            Allow_AutoIncrement[0] = true;

            Field_Name[1] = "STS";
            Field_Type[1] = "dbText";
            Field_Size[1] = 1;

            Field_Name[2] = "DATE";
            // DATE is a date column, while IN_TIME and OUT_TIME below are stored as text of size
            // 10.
            Field_Type[2] = "dbDate";
            Field_Size[2] = 8;

            Field_Name[3] = "EMP_CODE";
            Field_Type[3] = "dbText";
            Field_Size[3] = 20;

            Field_Name[4] = "IN_TIME";
            Field_Type[4] = "dbText";
            Field_Size[4] = 10;

            Field_Name[5] = "OUT_TIME";
            Field_Type[5] = "dbText";
            Field_Size[5] = 10;

            Field_Name[6] = "Property_ID";
            Field_Type[6] = "dbInteger";
            Field_Size[6] = 8;

            // Seven columns, at indices 0 to 6, give a last index of 6.
            num_field = 6;

            System.Array.Resize(ref Indx_field_Name, 1);
            System.Array.Resize(ref Prim_info, 1);
            System.Array.Resize(ref Uniq_info, 1);
            System.Array.Resize(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_ATTENDENCE_TRN_DETAIL_Indx";
            // The single-column key on ID is flagged both primary and unique.
            Indx_field_Name[0] = "ID";
            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_ATTENDENCE_TRN_DETAIL";
            // This is the last call. When the method returns, the shared arrays and counters still
            // hold this table's definition.
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);
            #endregion
        }
    }
}

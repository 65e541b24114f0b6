/*
 * Defines the column and index layout of a long series of tables, one after another, and passes
 * each layout to updateFile. The method ends with one call to createCommonProcedure. Every layout
 * is built in the same instance arrays: one array each for column names, types, sizes, not-null
 * flags, auto-increment flags, default flags and default values. Four more parallel arrays hold
 * each index's name, column list, primary flag and unique flag. Each block empties the flag
 * arrays, resizes and fills the column arrays, sets num_field, sizes and fills the index arrays,
 * sets data_table and calls updateFile. The arrays are reused, so each block must overwrite or
 * clear everything the previous block left.
 */
using System;

namespace NetErpDll
{
    public partial class ErpDll : IErpDll
    {
        #region "Common tables"
        /// <summary>
        /// Runs the table blocks strictly in source order and returns nothing. Nothing here catches
        /// an exception, so a failure inside updateFile or createCommonProcedure skips every block
        /// after it. A new table needs a complete block, including the four flag resets. When a
        /// block starts, the shared arrays still hold the previous table's names, types, sizes and
        /// index entries, and only explicit assignment or a reset replaces them.
        /// </summary>
        private void CommonTable()
        {
            #region "FO_Company_Master TABLE"

            // Replacing the flag and default arrays with empty ones is what clears them.
            // Array.Resize copies the existing elements into the new array, so without this step
            // any true Field_Not_Null or Allow_AutoIncrement entry left by the previous table
            // would stay on the same position in this one. After the resizes below, every one of
            // these entries starts as false or null, and only the slots set explicitly in the
            // block are true.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            // Allow_Default and Default_Value are never assigned anywhere in this method. Every
            // table is therefore passed default flags that are all false and default values that
            // are all null, at whatever length the block resizes them to.
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // Array.Resize replaces the array with one of 17 slots, indices 0 to 16. If the field
            // is still null it allocates a fresh array; otherwise it copies as many old elements
            // as fit. Field_Name, Field_Type and Field_Size are not emptied first, so each of
            // their slots is assigned below and no stale name, type or size reaches updateFile.
            Array.Resize<string>(ref Field_Name, 17);
            Array.Resize<string>(ref Field_Type, 17);
            Array.Resize<int>(ref Field_Size, 17);
            // The four flag and default arrays were just emptied, so resizing them to 17 yields 17
            // entries of false or null. That matches the length of the name, type and size arrays
            // passed beside them, so position i of all seven arrays describes the same column.
            Array.Resize<bool>(ref Field_Not_Null, 17);
            Array.Resize<bool>(ref Allow_AutoIncrement, 17);
            Array.Resize<bool>(ref Allow_Default, 17);
            Array.Resize<object>(ref Default_Value, 17);

            // Slot 0 is PropertyID, an integer column with no flag set. The auto-increment
            // identity column is placed in slot 1, so column order and key column need not
            // coincide. The same PropertyID-then-ID opening appears again in POS_Guest.
            Field_Name[0] = "PropertyID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 6;
            Field_Name[1] = "ID";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 12;
            // ID is the only column of this table with Allow_AutoIncrement and Field_Not_Null set.
            // It is also the single column of the primary index declared below, so the key column
            // is never left empty.
            Allow_AutoIncrement[1] = true;
            Field_Not_Null[1] = true;
            Field_Name[2] = "Name";
            Field_Type[2] = "dbText";
            Field_Size[2] = 75;
            Field_Name[3] = "Phone";
            Field_Type[3] = "dbText";
            Field_Size[3] = 12;
            Field_Name[4] = "Email";
            Field_Type[4] = "dbText";
            Field_Size[4] = 50;
            Field_Name[5] = "Address_Line1";
            Field_Type[5] = "dbText";
            Field_Size[5] = 50;
            Field_Name[6] = "Address_Line2";
            Field_Type[6] = "dbText";
            Field_Size[6] = 50;
            Field_Name[7] = "City";
            // City is declared as dbInteger rather than text, and STATE and country further down
            // are integers as well. These three columns therefore carry numeric values, while
            // Name, Address_Line1 to Address_Line3 and Pin are text.
            Field_Type[7] = "dbInteger";
            Field_Size[7] = 8;
            Field_Name[8] = "Pin";
            Field_Type[8] = "dbText";
            Field_Size[8] = 10;
            Field_Name[9] = "Address_Line3";
            Field_Type[9] = "dbText";
            Field_Size[9] = 50;
            Field_Name[10] = "Status";
            Field_Type[10] = "dbText";
            Field_Size[10] = 1;
            Field_Name[11] = "STATE";
            Field_Type[11] = "dbInteger";
            Field_Size[11] = 8;
            Field_Name[12] = "GST_NO";
            Field_Type[12] = "dbText";
            Field_Size[12] = 20;
            Field_Name[13] = "country";
            Field_Type[13] = "dbInteger";
            Field_Size[13] = 10;
            Field_Name[14] = "Cont_Person";
            Field_Type[14] = "dbText";
            Field_Size[14] = 50;
            Field_Name[15] = "Cont_Phone";
            Field_Type[15] = "dbText";
            Field_Size[15] = 20;
            Field_Name[16] = "Remark";
            Field_Type[16] = "dbText";
            Field_Size[16] = 50;

            // num_field gets the highest used index, 16, not the slot count of 17. Every block in
            // this method follows that rule: the array length minus one. For example, POS_CONFIG
            // has 175 slots and sets 174, and POS_EXP_OPN has 3 slots and sets 2. A new table must
            // follow the same convention.
            num_field = 16;

            // The four index arrays are parallel: position i of Index_Name, Indx_field_Name,
            // Prim_info and Uniq_info together describe one index. They are resized rather than
            // emptied, so each slot in use is assigned explicitly in the lines that follow.
            Array.Resize<string>(ref Indx_field_Name, 2);
            Array.Resize<bool>(ref Prim_info, 2);
            Array.Resize<bool>(ref Uniq_info, 2);
            Array.Resize<string>(ref Index_Name, 2);

            // No_of_Indexes is a real count, 2 here, unlike num_field, which holds the last index.
            // In this block the count equals the length of the index arrays.
            No_of_Indexes = 2;
            Index_Name[0] = "FO_Company_Master_INDX";
            Indx_field_Name[0] = "ID";

            // Index 0 is flagged both primary and unique over the single column ID, the
            // auto-increment column set above.
            Prim_info[0] = true;
            Uniq_info[0] = true;

            // The second index declares Name unique without making it primary. ID stays the key,
            // and two company rows may not share one Name value.
            Index_Name[1] = "FO_Company_Master_UNQ_INDX";
            Indx_field_Name[1] = "Name";

            Prim_info[1] = false;
            Uniq_info[1] = true;

            // data_table is read only at the updateFile call below, so it may be set anywhere in
            // the block before that call. POS_ONLINE_MST sets it between its two index
            // definitions.
            data_table = "FO_Company_Master";

            // All fourteen values go into one call. Arrays are reference types, so updateFile
            // receives the instance arrays themselves and sees exactly what this block left in
            // them, including every slot past the ones it assigned.
            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_CONFIG TABLE"

            // Resetting here stops the flags set for FO_Company_Master at slot 1 from carrying
            // over. Without it, POS_CONFIG's SYS_DATE, also at slot 1, would arrive marked
            // auto-increment and not-null. POS_CONFIG sets no flag at all, so after this reset its
            // flag arrays stay entirely false.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // Growing from 17 to 175 slots keeps the first 17 names, types and sizes from
            // FO_Company_Master and fills the rest with null or zero. All 175 are overwritten by
            // the assignments below before updateFile is called.
            Array.Resize<string>(ref Field_Name, 175);
            Array.Resize<string>(ref Field_Type, 175);
            Array.Resize<int>(ref Field_Size, 175);
            Array.Resize<bool>(ref Field_Not_Null, 175);
            Array.Resize<bool>(ref Allow_AutoIncrement, 175);
            Array.Resize<bool>(ref Allow_Default, 175);
            Array.Resize<object>(ref Default_Value, 175);

            // POS_CONFIG is the widest layout in this method: 175 columns, none of them not-null
            // or auto-increment, and, as set further down, no index. Most columns are single
            // settings declared as dbBoolean with size 1, dbText with a short length, dbLong
            // colours or dbDouble amounts.
            Field_Name[0] = "Currency";
            Field_Type[0] = "dbText";
            Field_Size[0] = 6;
            Field_Name[1] = "SYS_DATE";
            // Date columns here are declared with size 8, like SYS_DATE, PAYROLLDATE, START_Date
            // and Max_Time. A size is assigned for every column whatever its type, so each
            // Field_Size slot is always set.
            Field_Type[1] = "dbDate";
            Field_Size[1] = 8;
            Field_Name[2] = "Round_BY";
            Field_Type[2] = "dbText";
            Field_Size[2] = 1;
            Field_Name[3] = "Round_DBL";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;
            Field_Name[4] = "STW_MAN";
            Field_Type[4] = "dbBoolean";
            Field_Size[4] = 1;
            Field_Name[5] = "CVR_MAN";
            Field_Type[5] = "dbBoolean";
            Field_Size[5] = 1;
            Field_Name[6] = "ACT_SHIFT";
            Field_Type[6] = "dbBoolean";
            Field_Size[6] = 1;
            Field_Name[7] = "NO_SHIFT";
            Field_Type[7] = "dbInteger";
            Field_Size[7] = 8;
            Field_Name[8] = "SHIFT_ON";
            Field_Type[8] = "dbText";
            Field_Size[8] = 1;
            Field_Name[9] = "DEF_STORE";
            Field_Type[9] = "dbText";
            Field_Size[9] = 10;
            Field_Name[10] = "DAY_REFNO";
            Field_Type[10] = "dbText";
            Field_Size[10] = 20;
            Field_Name[11] = "ForeColor";
            Field_Type[11] = "dbDouble";
            Field_Size[11] = 8;
            Field_Name[12] = "Date_Change";
            Field_Type[12] = "dbBoolean";
            Field_Size[12] = 1;
            // From GRD_BACKCOLOR onward the colour settings are dbLong with size 8: GRD_,
            // MANDATORY_, CAPTION_, BUTTON_, TXT_, Label_, DISP_ and BTN_ colours. ForeColor at
            // slot 11 is declared dbDouble instead.
            Field_Name[13] = "GRD_BACKCOLOR";
            Field_Type[13] = "dbLong";
            Field_Size[13] = 8;
            Field_Name[14] = "GRD_FORECOLOR";
            Field_Type[14] = "dbLong";
            Field_Size[14] = 8;
            Field_Name[15] = "Tax1";
            Field_Type[15] = "dbText";
            Field_Size[15] = 20;
            Field_Name[16] = "Tax2";
            Field_Type[16] = "dbText";
            Field_Size[16] = 20;
            Field_Name[17] = "Tax3";
            Field_Type[17] = "dbText";
            Field_Size[17] = 20;
            // SMTP_Server, Port, Email and Password form one group of text settings, and
            // IMAP_Server to IMAP_Password at slots 26 to 29 repeat it. Both port columns are
            // five-character text rather than numbers.
            Field_Name[18] = "SMTP_Server";
            Field_Type[18] = "dbText";
            Field_Size[18] = 50;
            Field_Name[19] = "Port";
            Field_Type[19] = "dbText";
            Field_Size[19] = 5;
            Field_Name[20] = "Email";
            Field_Type[20] = "dbText";
            Field_Size[20] = 50;
            Field_Name[21] = "Password";
            Field_Type[21] = "dbText";
            Field_Size[21] = 50;
            Field_Name[22] = "MANDATORY_COLOR";
            Field_Type[22] = "dbLong";
            Field_Size[22] = 8;
            Field_Name[23] = "CAPTION_COLOR";
            Field_Type[23] = "dbLong";
            Field_Size[23] = 8;
            Field_Name[24] = "BUTTON_FORECOLOR";
            Field_Type[24] = "dbLong";
            Field_Size[24] = 8;
            Field_Name[25] = "PAYROLLDATE";
            Field_Type[25] = "dbDate";
            Field_Size[25] = 8;
            Field_Name[26] = "IMAP_Server";
            Field_Type[26] = "dbText";
            Field_Size[26] = 50;
            Field_Name[27] = "IMAP_Port";
            Field_Type[27] = "dbText";
            Field_Size[27] = 5;
            Field_Name[28] = "IMAP_Email";
            Field_Type[28] = "dbText";
            Field_Size[28] = 50;
            Field_Name[29] = "IMAP_Password";
            Field_Type[29] = "dbText";
            Field_Size[29] = 50;
            Field_Name[30] = "TXT_BACKCOLOR";
            Field_Type[30] = "dbLong";
            Field_Size[30] = 8;
            Field_Name[31] = "TXT_FORECOLOR";
            Field_Type[31] = "dbLong";
            Field_Size[31] = 8;
            Field_Name[32] = "Label_FORECOLOR";
            Field_Type[32] = "dbLong";
            Field_Size[32] = 8;
            Field_Name[33] = "Auto_DateChange";
            Field_Type[33] = "dbBoolean";
            Field_Size[33] = 1;
            Field_Name[34] = "Pur_TaxStru";
            Field_Type[34] = "dbText";
            Field_Size[34] = 10;
            // Slots 35 to 40 repeat the six double columns that make up the whole
            // POS_Loyalty_RefNo table, from Loyality_Amount to Redim_MaxDiscount, in the same
            // order and with the same sizes.
            Field_Name[35] = "Loyality_Amount";
            Field_Type[35] = "dbDouble";
            Field_Size[35] = 8;
            Field_Name[36] = "Loyality_Point";
            Field_Type[36] = "dbDouble";
            Field_Size[36] = 8;
            Field_Name[37] = "Redim_Point";
            Field_Type[37] = "dbDouble";
            Field_Size[37] = 8;
            Field_Name[38] = "Redim_Discount";
            Field_Type[38] = "dbDouble";
            Field_Size[38] = 8;
            Field_Name[39] = "Redim_MinPoint";
            Field_Type[39] = "dbDouble";
            Field_Size[39] = 8;
            Field_Name[40] = "Redim_MaxDiscount";
            Field_Type[40] = "dbDouble";
            Field_Size[40] = 8;
            Field_Name[41] = "Loyality_Active";
            Field_Type[41] = "dbBoolean";
            Field_Size[41] = 1;
            Field_Name[42] = "Default_Settlement";
            Field_Type[42] = "dbText";
            Field_Size[42] = 10;
            Field_Name[43] = "ACT_SMSBillingGuest";
            Field_Type[43] = "dbBoolean";
            Field_Size[43] = 1;
            Field_Name[44] = "ACT_SMSBillingManagement";
            Field_Type[44] = "dbBoolean";
            Field_Size[44] = 1;
            Field_Name[45] = "ACT_SMSReportManagement";
            Field_Type[45] = "dbBoolean";
            Field_Size[45] = 1;
            Field_Name[46] = "ACT_SMS";
            Field_Type[46] = "dbBoolean";
            Field_Size[46] = 1;
            Field_Name[47] = "MSG_BillingGuest";
            // dbMemo columns are given size 0, here and in every other table of this method, for
            // example SMS_Gateway, FURL, MSG and Error. Only dbText columns carry a real length.
            Field_Type[47] = "dbMemo";
            Field_Size[47] = 0;
            Field_Name[48] = "MSG_BillingManagement";
            Field_Type[48] = "dbMemo";
            Field_Size[48] = 0;
            Field_Name[49] = "Update_Bill";
            Field_Type[49] = "dbBoolean";
            Field_Size[49] = 1;
            Field_Name[50] = "REC_RefNo";
            Field_Type[50] = "dbText";
            Field_Size[50] = 20;
            Field_Name[51] = "BILL_SETTLEMENT";
            Field_Type[51] = "dbBoolean";
            Field_Size[51] = 1;
            Field_Name[52] = "ACT_Email";
            Field_Type[52] = "dbBoolean";
            Field_Size[52] = 1;
            Field_Name[53] = "Email_Subject";
            Field_Type[53] = "dbText";
            Field_Size[53] = 50;
            Field_Name[54] = "Email_BillHeader";
            Field_Type[54] = "dbMemo";
            Field_Size[54] = 0;
            Field_Name[55] = "ACT_EmailGuest";
            Field_Type[55] = "dbBoolean";
            Field_Size[55] = 1;
            Field_Name[56] = "ACT_EmailManagement";
            Field_Type[56] = "dbBoolean";
            Field_Size[56] = 1;
            Field_Name[57] = "ACT_EmailDayEnd";
            Field_Type[57] = "dbBoolean";
            Field_Size[57] = 1;
            Field_Name[58] = "DISP_BACKCOLOR";
            Field_Type[58] = "dbLong";
            Field_Size[58] = 8;
            Field_Name[59] = "DISP_FORECOLOR";
            Field_Type[59] = "dbLong";
            Field_Size[59] = 8;
            Field_Name[60] = "BTN_BACKCOLOR1";
            Field_Type[60] = "dbLong";
            Field_Size[60] = 8;
            Field_Name[61] = "BTN_BACKCOLOR2";
            Field_Type[61] = "dbLong";
            Field_Size[61] = 8;
            Field_Name[62] = "ITEM_DISCOUNT";
            Field_Type[62] = "dbBoolean";
            Field_Size[62] = 1;
            Field_Name[63] = "BILL_PRINT";
            Field_Type[63] = "dbBoolean";
            Field_Size[63] = 1;
            Field_Name[64] = "CODE_PU";
            Field_Type[64] = "dbBoolean";
            Field_Size[64] = 1;
            Field_Name[65] = "POSTPHY_CON";
            Field_Type[65] = "dbBoolean";
            Field_Size[65] = 1;
            Field_Name[66] = "Receipt_Rate";
            Field_Type[66] = "dbText";
            Field_Size[66] = 1;
            Field_Name[67] = "Report_Date";
            Field_Type[67] = "dbBoolean";
            Field_Size[67] = 1;
            Field_Name[68] = "Server_Path";
            Field_Type[68] = "dbText";
            Field_Size[68] = 100;
            Field_Name[69] = "Report_Logo";
            // Report_Logo is the only dbLongBinary column in this method, and like the memo
            // columns it is declared with size 0.
            Field_Type[69] = "dbLongBinary";
            Field_Size[69] = 0;
            Field_Name[70] = "ORD_BOOK";
            Field_Type[70] = "dbText";
            Field_Size[70] = 10;
            Field_Name[71] = "LOC_LOCKED";
            Field_Type[71] = "dbBoolean";
            Field_Size[71] = 1;
            Field_Name[72] = "Tally_Link";
            Field_Type[72] = "dbBoolean";
            Field_Size[72] = 1;
            Field_Name[73] = "Input_Guest";
            Field_Type[73] = "dbBoolean";
            Field_Size[73] = 1;
            Field_Name[74] = "SMS_Gateway";
            Field_Type[74] = "dbMemo";
            Field_Size[74] = 0;
            Field_Name[75] = "SMS_On";
            Field_Type[75] = "dbText";
            Field_Size[75] = 1;
            Field_Name[76] = "Series_On";
            Field_Type[76] = "dbText";
            Field_Size[76] = 1;
            Field_Name[77] = "Card_Rec_RefNo";
            Field_Type[77] = "dbText";
            Field_Size[77] = 20;
            Field_Name[78] = "Card_Pay_RefNo";
            Field_Type[78] = "dbText";
            Field_Size[78] = 20;
            Field_Name[79] = "Card_New_Format";
            Field_Type[79] = "dbText";
            Field_Size[79] = 2;
            Field_Name[80] = "Card_Rec_Format";
            Field_Type[80] = "dbText";
            Field_Size[80] = 2;
            Field_Name[81] = "Card_Ref_Format";
            Field_Type[81] = "dbText";
            Field_Size[81] = 2;
            Field_Name[82] = "Apply_LastPurchase";
            Field_Type[82] = "dbBoolean";
            Field_Size[82] = 1;
            Field_Name[83] = "Genre_ID";
            Field_Type[83] = "dbText";
            Field_Size[83] = 10;
            Field_Name[84] = "Tax4";
            Field_Type[84] = "dbText";
            Field_Size[84] = 20;
            Field_Name[85] = "OP_CODE";
            Field_Type[85] = "dbBoolean";
            Field_Size[85] = 1;
            Field_Name[86] = "Item_Remark";
            Field_Type[86] = "dbBoolean";
            Field_Size[86] = 1;
            Field_Name[87] = "Add_Qty";
            Field_Type[87] = "dbBoolean";
            Field_Size[87] = 1;
            Field_Name[88] = "Suppress_BillMsg";
            Field_Type[88] = "dbBoolean";
            Field_Size[88] = 1;
            Field_Name[89] = "ACT_ORDREMARK";
            Field_Type[89] = "dbBoolean";
            Field_Size[89] = 1;
            Field_Name[90] = "PENBILL_TABLE";
            Field_Type[90] = "dbBoolean";
            Field_Size[90] = 1;
            Field_Name[91] = "CREATE_TAB";
            Field_Type[91] = "dbBoolean";
            Field_Size[91] = 1;
            Field_Name[92] = "DISCOUNT_REASON";
            Field_Type[92] = "dbBoolean";
            Field_Size[92] = 1;
            Field_Name[93] = "MOD_REASON";
            Field_Type[93] = "dbBoolean";
            Field_Size[93] = 1;
            Field_Name[94] = "DEACTIVATE_BILLLOG";
            Field_Type[94] = "dbBoolean";
            Field_Size[94] = 1;
            Field_Name[95] = "ACT_COMBO";
            Field_Type[95] = "dbBoolean";
            Field_Size[95] = 1;
            Field_Name[96] = "DC_POB";
            Field_Type[96] = "dbBoolean";
            Field_Size[96] = 1;
            Field_Name[97] = "MODDEL_ORD";
            Field_Type[97] = "dbBoolean";
            Field_Size[97] = 1;
            Field_Name[98] = "ASK_PWDONLY";
            Field_Type[98] = "dbBoolean";
            Field_Size[98] = 1;
            Field_Name[99] = "Vendor_Rate";
            Field_Type[99] = "dbBoolean";
            Field_Size[99] = 1;
            Field_Name[100] = "START_Date";
            Field_Type[100] = "dbDate";
            Field_Size[100] = 8;
            Field_Name[101] = "Guest_Category";
            Field_Type[101] = "dbText";
            Field_Size[101] = 10;
            Field_Name[102] = "Loyalty_RefNo";
            Field_Type[102] = "dbText";
            Field_Size[102] = 20;
            Field_Name[103] = "Redim_RefNo";
            Field_Type[103] = "dbText";
            Field_Size[103] = 20;
            Field_Name[104] = "Property_ID";
            Field_Type[104] = "dbInteger";
            Field_Size[104] = 8;
            Field_Name[105] = "FO_Link";
            Field_Type[105] = "dbBoolean";
            Field_Size[105] = 1;
            Field_Name[106] = "FO_Tax";
            Field_Type[106] = "dbBoolean";
            Field_Size[106] = 1;
            Field_Name[107] = "Activate_Inventory";
            Field_Type[107] = "dbBoolean";
            Field_Size[107] = 1;
            Field_Name[108] = "Activate_Sales";
            Field_Type[108] = "dbBoolean";
            Field_Size[108] = 1;
            Field_Name[109] = "Add_Rate";
            Field_Type[109] = "dbBoolean";
            Field_Size[109] = 1;
            Field_Name[110] = "Guest_Receipt";
            Field_Type[110] = "dbText";
            Field_Size[110] = 20;
            Field_Name[111] = "ACT_KDS";
            Field_Type[111] = "dbBoolean";
            Field_Size[111] = 1;
            Field_Name[112] = "Custom_Format";
            Field_Type[112] = "dbText";
            Field_Size[112] = 12;
            Field_Name[113] = "Issue_Price";
            Field_Type[113] = "dbText";
            Field_Size[113] = 1;
            Field_Name[114] = "LastPurchase_Purchase";
            Field_Type[114] = "dbBoolean";
            Field_Size[114] = 1;
            Field_Name[115] = "FO_Consolidated";
            Field_Type[115] = "dbBoolean";
            Field_Size[115] = 1;
            Field_Name[116] = "Expense_Entry";
            Field_Type[116] = "dbBoolean";
            Field_Size[116] = 1;
            Field_Name[117] = "Stock_Online";
            Field_Type[117] = "dbBoolean";
            Field_Size[117] = 1;
            Field_Name[118] = "Stock_RefNo";
            Field_Type[118] = "dbText";
            Field_Size[118] = 20;
            Field_Name[119] = "Skip_UserID";
            Field_Type[119] = "dbBoolean";
            Field_Size[119] = 1;
            Field_Name[120] = "Qty_Popup";
            Field_Type[120] = "dbBoolean";
            Field_Size[120] = 1;
            Field_Name[121] = "Multi_Card";
            Field_Type[121] = "dbBoolean";
            Field_Size[121] = 1;
            Field_Name[122] = "Merchant_Name";
            Field_Type[122] = "dbText";
            Field_Size[122] = 50;
            Field_Name[123] = "UPI_ID";
            Field_Type[123] = "dbText";
            Field_Size[123] = 50;
            Field_Name[124] = "InvTally_Link";
            Field_Type[124] = "dbBoolean";
            Field_Size[124] = 1;
            Field_Name[125] = "Act_MaxTime";
            Field_Type[125] = "dbBoolean";
            Field_Size[125] = 1;
            Field_Name[126] = "Max_Time";
            Field_Type[126] = "dbDate";
            Field_Size[126] = 8;
            Field_Name[127] = "Table_Chart";
            Field_Type[127] = "dbBoolean";
            Field_Size[127] = 1;
            Field_Name[128] = "Default_Outlet";
            Field_Type[128] = "dbInteger";
            Field_Size[128] = 8;
            Field_Name[129] = "Pay_Receipt";
            Field_Type[129] = "dbBoolean";
            Field_Size[129] = 1;
            Field_Name[130] = "ViewOrders_Popup";
            Field_Type[130] = "dbBoolean";
            Field_Size[130] = 1;
            Field_Name[131] = "Display_Steward";
            Field_Type[131] = "dbBoolean";
            Field_Size[131] = 1;
            Field_Name[132] = "Display_Time";
            Field_Type[132] = "dbBoolean";
            Field_Size[132] = 1;
            Field_Name[133] = "Display_Amount";
            Field_Type[133] = "dbBoolean";
            Field_Size[133] = 1;
            Field_Name[134] = "KOT_PRINT";
            Field_Type[134] = "dbBoolean";
            Field_Size[134] = 1;
            Field_Name[135] = "Par_Stock";
            Field_Type[135] = "dbBoolean";
            Field_Size[135] = 1;
            Field_Name[136] = "Table_Startup";
            Field_Type[136] = "dbBoolean";
            Field_Size[136] = 1;
            Field_Name[137] = "KOT_Consol";
            Field_Type[137] = "dbBoolean";
            Field_Size[137] = 1;
            Field_Name[138] = "Otp_Auth";
            Field_Type[138] = "dbBoolean";
            Field_Size[138] = 1;
            Field_Name[139] = "Otp_Mobile";
            Field_Type[139] = "dbText";
            Field_Size[139] = 64;
            Field_Name[140] = "Otp_Operation";
            Field_Type[140] = "dbText";
            Field_Size[140] = 60;
            Field_Name[141] = "Branch_Name";
            Field_Type[141] = "dbText";
            Field_Size[141] = 60;
            // Slots 142 onward keep the same pattern of dbBoolean size 1 switches mixed with short
            // text values. The names are used exactly as written, so any code reading these
            // columns must match them character for character.
            Field_Name[142] = "TSO";
            Field_Type[142] = "dbBoolean";
            Field_Size[142] = 1;
            Field_Name[143] = "ATS";
            Field_Type[143] = "dbBoolean";
            Field_Size[143] = 1;
            Field_Name[144] = "QRA";
            Field_Type[144] = "dbBoolean";
            Field_Size[144] = 1;
            Field_Name[145] = "FURL";
            Field_Type[145] = "dbMemo";
            Field_Size[145] = 0;
            Field_Name[146] = "FBK";
            Field_Type[146] = "dbBoolean";
            Field_Size[146] = 1;
            Field_Name[147] = "Z_POS";
            Field_Type[147] = "dbText";
            Field_Size[147] = 30;
            Field_Name[148] = "S_POS";
            Field_Type[148] = "dbText";
            Field_Size[148] = 30;
            Field_Name[149] = "Z_S";
            Field_Type[149] = "dbText";
            Field_Size[149] = 30;
            Field_Name[150] = "S_S";
            Field_Type[150] = "dbText";
            Field_Size[150] = 30;
            Field_Name[151] = "Z_RestID";
            Field_Type[151] = "dbText";
            Field_Size[151] = 20;
            Field_Name[152] = "S_RestID";
            Field_Type[152] = "dbText";
            Field_Size[152] = 20;
            Field_Name[153] = "Act_Agg";
            Field_Type[153] = "dbBoolean";
            Field_Size[153] = 1;
            Field_Name[154] = "D_Popup";
            Field_Type[154] = "dbBoolean";
            Field_Size[154] = 1;
            Field_Name[155] = "B_BillMod";
            Field_Type[155] = "dbBoolean";
            Field_Size[155] = 1;
            // Each of the four groups Item, SubCategory, Category and ItemGrid has a 100-character
            // font text and an integer font size. Three groups add an integer height or width, and
            // slots 167 to 170 add a 10-character style text per group.
            Field_Name[156] = "Item_Font";
            Field_Type[156] = "dbText";
            Field_Size[156] = 100;
            Field_Name[157] = "Item_Font_Size";
            Field_Type[157] = "dbInteger";
            Field_Size[157] = 8;
            Field_Name[158] = "Item_Height";
            Field_Type[158] = "dbInteger";
            Field_Size[158] = 8;
            Field_Name[159] = "SubCategory_Font";
            Field_Type[159] = "dbText";
            Field_Size[159] = 100;
            Field_Name[160] = "SubCategory_Font_Size";
            Field_Type[160] = "dbInteger";
            Field_Size[160] = 8;
            Field_Name[161] = "SubCategory_Width";
            Field_Type[161] = "dbInteger";
            Field_Size[161] = 8;
            Field_Name[162] = "Category_Font";
            Field_Type[162] = "dbText";
            Field_Size[162] = 100;
            Field_Name[163] = "Category_Font_Size";
            Field_Type[163] = "dbInteger";
            Field_Size[163] = 8;
            Field_Name[164] = "Category_Width";
            Field_Type[164] = "dbInteger";
            Field_Size[164] = 8;
            Field_Name[165] = "ItemGrid_Font";
            Field_Type[165] = "dbText";
            Field_Size[165] = 100;
            Field_Name[166] = "ItemGrid_Font_Size";
            Field_Type[166] = "dbInteger";
            Field_Size[166] = 8;
            Field_Name[167] = "Item_Font_Style";
            Field_Type[167] = "dbText";
            Field_Size[167] = 10;
            Field_Name[168] = "SubCategory_Font_Style";
            Field_Type[168] = "dbText";
            Field_Size[168] = 10;
            Field_Name[169] = "Category_Font_Style";
            Field_Type[169] = "dbText";
            Field_Size[169] = 10;
            Field_Name[170] = "ItemGrid_Font_Style";
            Field_Type[170] = "dbText";
            Field_Size[170] = 10;
            Field_Name[171] = "NC_Bill";
            Field_Type[171] = "dbBoolean";
            Field_Size[171] = 1;

            // The last three columns, at slots 172 to 174, follow the font settings. Appending
            // another column here means raising all seven resize counts above from 175 to 176,
            // raising num_field from 174 to 175, and assigning Field_Name, Field_Type and
            // Field_Size at slot 175.
            Field_Name[172] = "A_Open";
            Field_Type[172] = "dbInteger";
            Field_Size[172] = 8;

            Field_Name[173] = "Indent_Approval";
            Field_Type[173] = "dbBoolean";
            Field_Size[173] = 1;

            Field_Name[174] = "DE_PO";
            Field_Type[174] = "dbBoolean";
            Field_Size[174] = 1;

            // 174 is the last index of the 175 slots assigned above.
            num_field = 174;

            // Resizing the four index arrays to length 0 drops every entry left by
            // FO_Company_Master, and the count below is 0, so POS_CONFIG is passed with no index
            // at all. POS_WHATSAPPSMS_LOG is the only other block that empties the index arrays
            // this way.
            Array.Resize<string>(ref Indx_field_Name, 0);
            Array.Resize<bool>(ref Prim_info, 0);
            Array.Resize<bool>(ref Uniq_info, 0);
            Array.Resize<string>(ref Index_Name, 0);

            No_of_Indexes = 0;

            data_table = "POS_CONFIG";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );
            #endregion

            #region POS_Loyalty_RefNo


            // POS_CONFIG set no flags, but the reset is kept so this block does not depend on
            // which table ran before it.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // Shrinking from 175 slots to 6 copies only the first six old entries into the new
            // arrays. Each of those six is overwritten below.
            Array.Resize<string>(ref Field_Name, 6);
            Array.Resize<string>(ref Field_Type, 6);
            Array.Resize<int>(ref Field_Size, 6);
            Array.Resize<bool>(ref Field_Not_Null, 6);
            Array.Resize<bool>(ref Allow_AutoIncrement, 6);
            Array.Resize<bool>(ref Allow_Default, 6);
            Array.Resize<object>(ref Default_Value, 6);

            // Six unflagged dbDouble columns with size 8, matching slots 35 to 40 of POS_CONFIG.
            // No column in this table is a key.
            Field_Name[0] = "Loyality_Amount";
            Field_Type[0] = "dbDouble";
            Field_Size[0] = 8;
            Field_Name[1] = "Loyality_Point";
            Field_Type[1] = "dbDouble";
            Field_Size[1] = 8;
            Field_Name[2] = "Redim_Point";
            Field_Type[2] = "dbDouble";
            Field_Size[2] = 8;
            Field_Name[3] = "Redim_Discount";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;
            Field_Name[4] = "Redim_MinPoint";
            Field_Type[4] = "dbDouble";
            Field_Size[4] = 8;
            Field_Name[5] = "Redim_MaxDiscount";
            Field_Type[5] = "dbDouble";
            Field_Size[5] = 8;

            // 5 is the last index of the six columns.
            num_field = 5;

            // The index arrays are grown from the zero length POS_CONFIG left to one slot each,
            // which holds null and false. The count passed is 0 and no index is defined.
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 0;

            data_table = "POS_Loyalty_RefNo";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );



            #endregion


            #region "POS_ONLINE_MST TABLE"

            // POS_Loyalty_RefNo set no flags, so this reset only starts POS_ONLINE_MST from a
            // known all-false state before its own ID, Description and Flag flags are set.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // Five slots, indices 0 to 4; every slot of the three column arrays is assigned below.
            Array.Resize<string>(ref Field_Name, 5);
            Array.Resize<string>(ref Field_Type, 5);
            Array.Resize<int>(ref Field_Size, 5);
            Array.Resize<bool>(ref Field_Not_Null, 5);
            Array.Resize<bool>(ref Allow_AutoIncrement, 5);
            Array.Resize<bool>(ref Allow_Default, 5);
            Array.Resize<object>(ref Default_Value, 5);

            // ID at slot 0 is auto-increment and not-null. Description and Flag are not-null too,
            // and together they form the unique index declared below.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 6;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;
            Field_Name[1] = "Description";
            Field_Type[1] = "dbText";
            Field_Size[1] = 50;
            Field_Not_Null[1] = true;
            Field_Name[2] = "Status";
            Field_Type[2] = "dbText";
            Field_Size[2] = 1;
            Field_Name[3] = "Flag";
            Field_Type[3] = "dbText";
            Field_Size[3] = 2;
            Field_Not_Null[3] = true;
            Field_Name[4] = "UPD_DATE";
            Field_Type[4] = "dbDate";
            Field_Size[4] = 8;

            // 4 is the last of the five slots.
            num_field = 4;

            Array.Resize<string>(ref Indx_field_Name, 2);
            Array.Resize<bool>(ref Prim_info, 2);
            Array.Resize<bool>(ref Uniq_info, 2);
            Array.Resize<string>(ref Index_Name, 2);

            No_of_Indexes = 2;
            // Index 0 is the primary, unique index on ID alone.
            Index_Name[0] = "POS_ONLINE_MST_Indx";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            // Setting data_table between the two index definitions does not affect them. The value
            // is only read at the updateFile call.
            data_table = "POS_ONLINE_MST";

            Index_Name[1] = "POS_ONLINE_MST_UNQ_INDX";
            // Indx_field_Name holds a comma-separated column list for a compound index. Here
            // Description and Flag must be unique as a pair, so the same Description may appear
            // once per Flag value. For example, a Description stored with Flag 'A' and again with
            // Flag 'B' passes, but a second row with Flag 'A' does not.
            Indx_field_Name[1] = "Description,Flag";

            Prim_info[1] = false;
            Uniq_info[1] = true;

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_Property_Master TABLE"

            // The reset matters here. POS_ONLINE_MST left auto-increment at slot 0 and not-null at
            // slots 0, 1 and 3. Without emptying the flag arrays, the City column at slot 3 of
            // this table would arrive marked not-null.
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

            // PROPERTY_ID is the auto-increment, not-null key column. Property_Name is required as
            // well, but no index is put on it.
            Field_Name[0] = "PROPERTY_ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;
            Field_Name[1] = "Property_Name";
            Field_Type[1] = "dbText";
            Field_Size[1] = 50;
            Field_Not_Null[1] = true;
            Field_Name[2] = "Address";
            Field_Type[2] = "dbText";
            Field_Size[2] = 200;
            Field_Name[3] = "City";
            Field_Type[3] = "dbText";
            Field_Size[3] = 50;
            Field_Name[4] = "State";
            Field_Type[4] = "dbText";
            Field_Size[4] = 50;
            Field_Name[5] = "Remark";
            Field_Type[5] = "dbText";
            Field_Size[5] = 50;
            Field_Name[6] = "Status";
            Field_Type[6] = "dbText";
            Field_Size[6] = 1;
            Field_Name[7] = "UPD_DATE";
            Field_Type[7] = "dbDate";
            Field_Size[7] = 8;

            // 7 is the last index of the eight columns.
            num_field = 7;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // Only the primary index on PROPERTY_ID is declared, so nothing in this layout keeps
            // Property_Name values from repeating.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_Property_Master_INDX";
            Indx_field_Name[0] = "PROPERTY_ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_Property_Master";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_EMAIL_REPORT TABLE"

            // Without this reset, POS_Property_Master's flags at slots 0 and 1 would carry over,
            // and Field1 here would arrive as an auto-increment column.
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

            // Field1 to Field11 are all dbBoolean, with declared sizes that vary between 1 and 50.
            // MODULE, at slot 11, is the only text column and the last of twelve.
            Field_Name[0] = "Field1";
            Field_Type[0] = "dbBoolean";
            Field_Size[0] = 6;
            Field_Name[1] = "Field2";
            Field_Type[1] = "dbBoolean";
            Field_Size[1] = 50;
            Field_Name[2] = "Field3";
            Field_Type[2] = "dbBoolean";
            Field_Size[2] = 1;
            Field_Name[3] = "Field4";
            Field_Type[3] = "dbBoolean";
            Field_Size[3] = 2;
            Field_Name[4] = "Field5";
            Field_Type[4] = "dbBoolean";
            Field_Size[4] = 8;
            Field_Name[5] = "Field6";
            Field_Type[5] = "dbBoolean";
            Field_Size[5] = 8;
            Field_Name[6] = "Field7";
            Field_Type[6] = "dbBoolean";
            Field_Size[6] = 8;
            Field_Name[7] = "Field8";
            Field_Type[7] = "dbBoolean";
            Field_Size[7] = 8;
            Field_Name[8] = "Field9";
            Field_Type[8] = "dbBoolean";
            Field_Size[8] = 8;
            Field_Name[9] = "Field10";
            Field_Type[9] = "dbBoolean";
            Field_Size[9] = 8;
            Field_Name[10] = "Field11";
            Field_Type[10] = "dbBoolean";
            Field_Size[10] = 8;
            Field_Name[11] = "MODULE";
            Field_Type[11] = "dbText";
            Field_Size[11] = 1;

            // 11 is the last index of the twelve slots.
            num_field = 11;

            // Each index array keeps one slot, but the count passed below is 0, so no index is
            // defined for this table.
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 0;

            // updateFile receives the name exactly as written here, POS_Email_Report, in mixed
            // case.
            data_table = "POS_Email_Report";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );


            #endregion

            #region "POS_WHATSAPPSMS_LOG TABLE"

            // POS_Email_Report set no flags, so the reset only keeps this block independent of the
            // table order.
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

            // ID is dbLong, not-null and auto-increment, yet no index is declared for it below.
            // MSG is a memo column with size 0.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbLong";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;
            Allow_AutoIncrement[0] = true;
            Field_Name[1] = "Flag";
            Field_Type[1] = "dbText";
            Field_Size[1] = 1;
            Field_Name[2] = "MSG";
            Field_Type[2] = "dbMemo";
            Field_Size[2] = 0;
            Field_Name[3] = "DT";
            Field_Type[3] = "dbDate";
            Field_Size[3] = 8;
            Field_Name[4] = "Process";
            Field_Type[4] = "dbText";
            Field_Size[4] = 1;
            Field_Name[5] = "RESPONSE";
            Field_Type[5] = "dbText";
            Field_Size[5] = 100;
            Field_Name[6] = "NUM";
            Field_Type[6] = "dbText";
            Field_Size[6] = 50;
            Field_Name[7] = "Subject";
            Field_Type[7] = "dbText";
            Field_Size[7] = 50;




            // 7 is the last of the eight slots.
            num_field = 7;

            // As in POS_CONFIG, the index arrays are cut to length 0, dropping every entry left by
            // earlier tables, and the count passed is 0.
            Array.Resize<string>(ref Indx_field_Name, 0);
            Array.Resize<bool>(ref Prim_info, 0);
            Array.Resize<bool>(ref Uniq_info, 0);
            Array.Resize<string>(ref Index_Name, 0);

            No_of_Indexes = 0;

            data_table = "POS_WHATSAPPSMS_LOG";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_Company_Master POS_COMP TABLE"

            // POS_WHATSAPPSMS_LOG left auto-increment and not-null at slot 0. Without this reset,
            // Comp_Name at slot 0 here would arrive as an auto-increment column.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 31);
            Array.Resize<string>(ref Field_Type, 31);
            Array.Resize<int>(ref Field_Size, 31);
            Array.Resize<bool>(ref Field_Not_Null, 31);
            Array.Resize<bool>(ref Allow_AutoIncrement, 31);
            Array.Resize<bool>(ref Allow_Default, 31);
            Array.Resize<object>(ref Default_Value, 31);

            // Comp_Name is not-null and is the column of the primary index below, so the company
            // name itself is the key. Property_ID at slot 12 is the only other not-null column,
            // and no column here is auto-increment.
            Field_Name[0] = "Comp_Name";
            Field_Type[0] = "dbText";
            Field_Size[0] = 30;
            Field_Not_Null[0] = true;
            Field_Name[1] = "add1";
            Field_Type[1] = "dbText";
            Field_Size[1] = 80;
            Field_Name[2] = "add2";
            Field_Type[2] = "dbText";
            Field_Size[2] = 80;
            Field_Name[3] = "add3";
            Field_Type[3] = "dbText";
            Field_Size[3] = 80;
            Field_Name[4] = "City";
            Field_Type[4] = "dbText";
            Field_Size[4] = 50;
            Field_Name[5] = "Pin";
            Field_Type[5] = "dbText";
            Field_Size[5] = 10;
            Field_Name[6] = "Phone";
            Field_Type[6] = "dbText";
            Field_Size[6] = 20;
            Field_Name[7] = "Mobile";
            Field_Type[7] = "dbText";
            Field_Size[7] = 20;
            Field_Name[8] = "Email";
            Field_Type[8] = "dbText";
            Field_Size[8] = 50;
            Field_Name[9] = "Fax";
            Field_Type[9] = "dbText";
            Field_Size[9] = 20;
            Field_Name[10] = "WebSite";
            Field_Type[10] = "dbText";
            Field_Size[10] = 50;
            Field_Name[11] = "PAN";
            Field_Type[11] = "dbText";
            Field_Size[11] = 20;
            Field_Name[12] = "Property_ID";
            Field_Type[12] = "dbInteger";
            Field_Size[12] = 8;
            Field_Not_Null[12] = true;
            // Version is dbLong. Login, Payroll, Inventory, Sales and Banquet are dbBoolean with
            // size 1, and Client_ID is an integer declared with size 1.
            Field_Name[13] = "Version";
            Field_Type[13] = "dbLong";
            Field_Size[13] = 8;
            Field_Name[14] = "Pwd";
            Field_Type[14] = "dbText";
            Field_Size[14] = 40;
            Field_Name[15] = "Login";
            Field_Type[15] = "dbBoolean";
            Field_Size[15] = 1;
            Field_Name[16] = "Client_ID";
            Field_Type[16] = "dbInteger";
            Field_Size[16] = 1;
            Field_Name[17] = "Payroll";
            Field_Type[17] = "dbBoolean";
            Field_Size[17] = 1;
            Field_Name[18] = "Inventory";
            Field_Type[18] = "dbBoolean";
            Field_Size[18] = 1;
            Field_Name[19] = "Sales";
            Field_Type[19] = "dbBoolean";
            Field_Size[19] = 1;
            Field_Name[20] = "Banquet";
            Field_Type[20] = "dbBoolean";
            Field_Size[20] = 1;

            // Slots 21 onward follow a blank line but continue the same numbering. The table has
            // 31 columns, indices 0 to 30.
            Field_Name[21] = "TIN";
            Field_Type[21] = "dbText";
            Field_Size[21] = 20;
            Field_Name[22] = "GSTIN_NO";
            Field_Type[22] = "dbText";
            Field_Size[22] = 20;
            Field_Name[23] = "STATE";
            Field_Type[23] = "dbInteger";
            Field_Size[23] = 8;
            Field_Name[24] = "COUNTRY";
            Field_Type[24] = "dbInteger";
            Field_Size[24] = 8;
            Field_Name[25] = "FrontOffice";
            Field_Type[25] = "dbBoolean";
            Field_Size[25] = 1;
            Field_Name[26] = "Card_Operation";
            Field_Type[26] = "dbBoolean";
            Field_Size[26] = 1;
            Field_Name[27] = "Server_Path";
            Field_Type[27] = "dbText";
            Field_Size[27] = 250;
            Field_Name[28] = "Remark1";
            Field_Type[28] = "dbText";
            Field_Size[28] = 100;
            Field_Name[29] = "Remark2";
            Field_Type[29] = "dbText";
            Field_Size[29] = 100;
            Field_Name[30] = "Remark3";
            Field_Type[30] = "dbText";
            Field_Size[30] = 100;

            // 30 is the last of the 31 slots.
            num_field = 30;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 1;
            // The primary key of this table is Comp_Name alone, a 30-character text column.
            // Because it is also flagged unique, a second row with the same Comp_Name is excluded.
            Index_Name[0] = "POS_COMP_INDX";
            Indx_field_Name[0] = "Comp_Name";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            // The name passed is POS_COMP. The longer company-master name in the region label is
            // not what updateFile receives.
            data_table = "POS_COMP";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );


            #endregion

            #region "POS_TAXCODE TABLE"

            // Without this reset, POS_COMP's not-null flags at slots 0 and 12 would carry over to
            // this table's ID and to any slot 12 a wider table later used.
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

            // ID (auto-increment), TaxName, TaxType and Status are all not-null. Only PrnOrd,
            // UPD_DATE, IS_MANUAL and Alias may be left empty.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 10;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;
            Field_Name[1] = "TaxName";
            Field_Type[1] = "dbText";
            Field_Size[1] = 30;
            Field_Not_Null[1] = true;
            Field_Name[2] = "TaxType";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 8;
            Field_Not_Null[2] = true;
            Field_Name[3] = "Status";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;
            Field_Not_Null[3] = true;
            Field_Name[4] = "PrnOrd";
            Field_Type[4] = "dbInteger";
            Field_Size[4] = 8;
            Field_Name[5] = "UPD_DATE";
            Field_Type[5] = "dbDate";
            Field_Size[5] = 8;
            Field_Name[6] = "IS_MANUAL";
            Field_Type[6] = "dbBoolean";
            Field_Size[6] = 1;
            Field_Name[7] = "Alias";
            Field_Type[7] = "dbText";
            Field_Size[7] = 30;

            // 7 is the last index of the eight columns.
            num_field = 7;

            Array.Resize<string>(ref Indx_field_Name, 2);
            Array.Resize<bool>(ref Prim_info, 2);
            Array.Resize<bool>(ref Uniq_info, 2);
            Array.Resize<string>(ref Index_Name, 2);

            // Two indexes: the primary, unique index on ID and a unique, non-primary index on
            // TaxName, so each tax name can appear only once.
            No_of_Indexes = 2;
            Index_Name[0] = "POS_TAXCODE_INDX";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            Index_Name[1] = "POS_TAXCODE_UNQ_INDX";
            Indx_field_Name[1] = "TaxName";

            Prim_info[1] = false;
            Uniq_info[1] = true;

            data_table = "POS_TAXCODE";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );
            #endregion

            #region "POS_Guest TABLE"

            // POS_TAXCODE left auto-increment at slot 0 and not-null at slots 0 to 3. Without this
            // reset, PropertyID, ID, GuestName and Phone here would all arrive as required, and
            // PropertyID as auto-increment.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 32);
            Array.Resize<string>(ref Field_Type, 32);
            Array.Resize<int>(ref Field_Size, 32);
            Array.Resize<bool>(ref Field_Not_Null, 32);
            Array.Resize<bool>(ref Allow_AutoIncrement, 32);
            Array.Resize<bool>(ref Allow_Default, 32);
            Array.Resize<object>(ref Default_Value, 32);

            // The same opening pair as FO_Company_Master: PropertyID at slot 0 without flags, and
            // ID at slot 1 as the auto-increment, not-null column.
            Field_Name[0] = "PropertyID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 6;
            Field_Name[1] = "ID";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 12;
            Allow_AutoIncrement[1] = true;
            Field_Not_Null[1] = true;

            Field_Name[2] = "GuestName";
            Field_Type[2] = "dbText";
            Field_Size[2] = 40;
            Field_Name[3] = "Phone";
            Field_Type[3] = "dbText";
            Field_Size[3] = 12;
            Field_Name[4] = "Email";
            Field_Type[4] = "dbText";
            Field_Size[4] = 50;
            Field_Name[5] = "Address_Line1";
            Field_Type[5] = "dbText";
            Field_Size[5] = 50;
            Field_Name[6] = "Address_Line2";
            Field_Type[6] = "dbText";
            Field_Size[6] = 50;
            Field_Name[7] = "City";
            // City, Area, Company, STATE, CAT, Nationality and country are declared as integers.
            // DOB, DOM, G_Date and LAST_VISIT are dates, Credit_Limit is dbCurrency, and OP_BAL,
            // Bal_Point and Age are doubles.
            Field_Type[7] = "dbInteger";
            Field_Size[7] = 8;
            Field_Name[8] = "Pin";
            Field_Type[8] = "dbText";
            Field_Size[8] = 10;
            Field_Name[9] = "Area";
            Field_Type[9] = "dbInteger";
            Field_Size[9] = 8;
            Field_Name[10] = "DOB";
            Field_Type[10] = "dbDate";
            Field_Size[10] = 8;
            Field_Name[11] = "DOM";
            Field_Type[11] = "dbDate";
            Field_Size[11] = 8;
            Field_Name[12] = "Company";
            Field_Type[12] = "dbInteger";
            Field_Size[12] = 8;
            Field_Name[13] = "Credit_Limit";
            Field_Type[13] = "dbCurrency";
            Field_Size[13] = 8;
            Field_Name[14] = "Comment";
            Field_Type[14] = "dbText";
            Field_Size[14] = 50;
            Field_Name[15] = "Flag";
            Field_Type[15] = "dbText";
            Field_Size[15] = 1;
            Field_Name[16] = "Status";
            Field_Type[16] = "dbText";
            Field_Size[16] = 1;
            Field_Name[17] = "G_Date";
            Field_Type[17] = "dbDate";
            Field_Size[17] = 8;
            Field_Name[18] = "OP_BAL";
            Field_Type[18] = "dbDouble";
            Field_Size[18] = 8;
            Field_Name[19] = "LAST_VISIT";
            Field_Type[19] = "dbDate";
            Field_Size[19] = 8;
            Field_Name[20] = "STATE";
            Field_Type[20] = "dbInteger";
            Field_Size[20] = 8;
            Field_Name[21] = "GSTIN_NO";
            Field_Type[21] = "dbText";
            Field_Size[21] = 20;
            Field_Name[22] = "AADHAR";
            Field_Type[22] = "dbText";
            Field_Size[22] = 20;
            Field_Name[23] = "CAT";
            Field_Type[23] = "dbInteger";
            Field_Size[23] = 8;
            Field_Name[24] = "Bal_Point";
            Field_Type[24] = "dbDouble";
            Field_Size[24] = 8;
            Field_Name[25] = "Title";
            Field_Type[25] = "dbText";
            Field_Size[25] = 20;
            Field_Name[26] = "Nationality";
            Field_Type[26] = "dbInteger";
            Field_Size[26] = 10;
            Field_Name[27] = "country";
            Field_Type[27] = "dbInteger";
            Field_Size[27] = 10;
            Field_Name[28] = "Sex";
            Field_Type[28] = "dbText";
            Field_Size[28] = 1;
            Field_Name[29] = "ID_TYPE";
            Field_Type[29] = "dbText";
            Field_Size[29] = 20;
            Field_Name[30] = "ID_NO";
            Field_Type[30] = "dbText";
            Field_Size[30] = 20;
            Field_Name[31] = "Age";
            Field_Type[31] = "dbDouble";
            Field_Size[31] = 8;

            // 31 is the last of the 32 slots.
            num_field = 31;

            // Each of the four index arrays is sized to one slot for this table.
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 0;
            Index_Name[0] = "POS_Guest_INDX";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_Guest";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_TAXSTRU TABLE"

            // Without this reset, POS_Guest's flags at slot 1 would carry over and mark
            // TaxStruName as auto-increment.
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

            // ID is auto-increment and not-null, and TaxStruName and Status are required. TaxType
            // here is one-character text, while the TaxType of POS_TAXCODE is an integer.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;
            Field_Name[1] = "TaxStruName";
            Field_Type[1] = "dbText";
            Field_Size[1] = 30;
            Field_Not_Null[1] = true;
            Field_Name[2] = "TaxType";
            Field_Type[2] = "dbText";
            Field_Size[2] = 1;
            Field_Name[3] = "Status";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;
            Field_Not_Null[3] = true;
            Field_Name[4] = "UPD_DATE";
            Field_Type[4] = "dbDate";
            Field_Size[4] = 8;
            Field_Name[5] = "Modules";
            Field_Type[5] = "dbText";
            Field_Size[5] = 30;

            // 5 is the last index of the six columns.
            num_field = 5;

            Array.Resize<string>(ref Indx_field_Name, 2);
            Array.Resize<bool>(ref Prim_info, 2);
            Array.Resize<bool>(ref Uniq_info, 2);
            Array.Resize<string>(ref Index_Name, 2);

            // Primary, unique index on ID plus a unique, non-primary index on TaxStruName, so each
            // structure name appears once.
            No_of_Indexes = 2;
            Index_Name[0] = "POS_TAXSTRU_INDX";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            Index_Name[1] = "POS_TAXSTRU_UNQ_INDX";
            Indx_field_Name[1] = "TaxStruName";

            Prim_info[1] = false;
            Uniq_info[1] = true;


            data_table = "POS_TAXSTRU";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_TAXSTRUTRN TABLE"

            // Without this reset, POS_TAXSTRU's auto-increment flag at slot 0 would carry over,
            // and TaxStruID here would arrive as an auto-increment column.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 13);
            Array.Resize<string>(ref Field_Type, 13);
            Array.Resize<int>(ref Field_Size, 13);
            Array.Resize<bool>(ref Field_Not_Null, 13);
            Array.Resize<bool>(ref Allow_AutoIncrement, 13);
            Array.Resize<bool>(ref Allow_Default, 13);
            Array.Resize<object>(ref Default_Value, 13);

            // TaxStruID and TaxCodeID are both not-null, and together they make up the compound
            // primary key declared below. Neither is auto-increment, so their values come from
            // whatever writes the rows.
            Field_Name[0] = "TaxStruID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;
            Field_Name[1] = "TaxSrNo";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 2;
            Field_Name[2] = "TaxCodeID";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 10;
            Field_Not_Null[2] = true;
            Field_Name[3] = "CalcType";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;
            Field_Name[4] = "Factor";
            // Factor is the only dbSingle column in this method, declared with size 4.
            Field_Type[4] = "dbSingle";
            Field_Size[4] = 4;
            Field_Name[5] = "TaxOn";
            Field_Type[5] = "dbText";
            Field_Size[5] = 6;
            Field_Name[6] = "Slab";
            Field_Type[6] = "dbText";
            Field_Size[6] = 8;
            Field_Name[7] = "TaxNo";
            Field_Type[7] = "dbInteger";
            Field_Size[7] = 2;
            Field_Name[8] = "CalculatedOn";
            Field_Type[8] = "dbText";
            Field_Size[8] = 5;
            Field_Name[9] = "STax";
            Field_Type[9] = "dbText";
            Field_Size[9] = 1;
            Field_Name[10] = "TaxOnDisc";
            Field_Type[10] = "dbText";
            Field_Size[10] = 1;
            Field_Name[11] = "BASE";
            Field_Type[11] = "dbDouble";
            Field_Size[11] = 8;
            Field_Name[12] = "UPD_DATE";
            Field_Type[12] = "dbDate";
            Field_Size[12] = 8;

            // 12 is the last index of the thirteen columns.
            num_field = 12;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_TAXSTRUTRN_INDX";
            // Compound key over TaxStruID and TaxCodeID. One structure may list many tax codes and
            // one tax code may appear in many structures, but each pair only once. For example,
            // (1,3) and (1,4) can both exist, while a second (1,3) cannot.
            Indx_field_Name[0] = "TaxStruID,TaxCodeID";

            Prim_info[0] = true;
            Uniq_info[0] = true;


            data_table = "POS_TAXSTRUTRN";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_EMP_MST TABLE"

            // Without this reset, the not-null flags of POS_TAXSTRUTRN at slots 0 and 2 would
            // carry over to ID and USERID here.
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

            // ID is auto-increment and not-null, but the primary key below is PROPERTY_ID with
            // USERID, both of them not-null. ID is therefore not covered by any index in this
            // layout.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 10;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;
            Field_Name[1] = "PROPERTY_ID";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 8;
            Field_Not_Null[1] = true;
            Field_Name[2] = "USERID";
            Field_Type[2] = "dbText";
            Field_Size[2] = 10;
            Field_Not_Null[2] = true;
            Field_Name[3] = "PWD";
            Field_Type[3] = "dbText";
            Field_Size[3] = 40;
            Field_Name[4] = "DEPT";
            Field_Type[4] = "dbText";
            Field_Size[4] = 10;
            Field_Name[5] = "DESG";
            Field_Type[5] = "dbText";
            Field_Size[5] = 40;
            Field_Name[6] = "Name";
            Field_Type[6] = "dbText";
            Field_Size[6] = 30;
            Field_Name[7] = "Status";
            Field_Type[7] = "dbText";
            Field_Size[7] = 1;
            Field_Not_Null[7] = true;
            Field_Name[8] = "UserTyp";
            Field_Type[8] = "dbText";
            Field_Size[8] = 10;
            Field_Name[9] = "UPD_DATE";
            Field_Type[9] = "dbDate";
            Field_Size[9] = 8;

            // 9 is the last index of the ten columns.
            num_field = 9;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_EMP_MST_INDX";
            // The same USERID may exist under two properties, for example (1,'ADMIN') and
            // (2,'ADMIN'), but only once within a single property.
            Indx_field_Name[0] = "PROPERTY_ID,USERID";

            Prim_info[0] = true;
            Uniq_info[0] = true;


            data_table = "POS_EMP_MST";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_SETTLEMENT_MST TABLE"

            // Without this reset, POS_EMP_MST's not-null flag at slot 7 would carry over to this
            // table's UPD_DATE at slot 7.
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

            // ID, SETT_DESC, SETT_TYP and Status are not-null. SETT_COMM and ROUND_NO are doubles,
            // and ROUND_S is a single character.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 10;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;
            Field_Name[1] = "SETT_DESC";
            Field_Type[1] = "dbText";
            Field_Size[1] = 30;
            Field_Not_Null[1] = true;
            Field_Name[2] = "SETT_TYP";
            Field_Type[2] = "dbText";
            Field_Size[2] = 1;
            Field_Not_Null[2] = true;
            Field_Name[3] = "SETT_COMM";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;
            Field_Name[4] = "ROUND_NO";
            Field_Type[4] = "dbDouble";
            Field_Size[4] = 8;
            Field_Name[5] = "ROUND_S";
            Field_Type[5] = "dbText";
            Field_Size[5] = 1;
            Field_Name[6] = "Status";
            Field_Type[6] = "dbText";
            Field_Size[6] = 1;
            Field_Not_Null[6] = true;
            Field_Name[7] = "UPD_DATE";
            Field_Type[7] = "dbDate";
            Field_Size[7] = 8;

            // 7 is the last of the eight slots.
            num_field = 7;

            Array.Resize<string>(ref Indx_field_Name, 2);
            Array.Resize<bool>(ref Prim_info, 2);
            Array.Resize<bool>(ref Uniq_info, 2);
            Array.Resize<string>(ref Index_Name, 2);

            // Primary, unique index on ID plus a unique, non-primary index on SETT_DESC.
            No_of_Indexes = 2;
            Index_Name[0] = "POS_SETTLEMENT_MST_INDX";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            Index_Name[1] = "POS_SETTLEMENT_MST_UNQ_INDX";
            Indx_field_Name[1] = "SETT_DESC";

            Prim_info[1] = false;
            Uniq_info[1] = true;


            data_table = "POS_SETTLEMENT_MST";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_DEPT_MST TABLE"
            // Without this reset, POS_SETTLEMENT_MST's not-null flag at slot 2 would carry over
            // and make DEP_REM required here.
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

            // ID is auto-increment and not-null, and DEP_DESC and STATUS are required as well.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 6;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;
            Field_Name[1] = "DEP_DESC";
            Field_Type[1] = "dbText";
            Field_Size[1] = 30;
            Field_Not_Null[1] = true;
            Field_Name[2] = "DEP_REM";
            Field_Type[2] = "dbText";
            Field_Size[2] = 50;
            Field_Name[3] = "STATUS";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;
            Field_Not_Null[3] = true;
            Field_Name[4] = "UPD_DATE";
            Field_Type[4] = "dbDate";
            Field_Size[4] = 8;

            // 4 is the last index of the five columns.
            num_field = 4;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // Only the primary index on ID is declared. Unlike the description columns of
            // POS_UOM_MST and POS_SETTLEMENT_MST, DEP_DESC is not declared unique.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_DEPT_MST_INDX";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_DEPT_MST";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_UOM_MST TABLE"
            // POS_DEPT_MST's flags happen to sit at the same slots this table uses, but the reset
            // still starts every flag at false so this block does not rely on that.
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

            // ID is an integer with a declared size of 20. UOM_DESC and STATUS are required, and
            // SYMBOL is a six-character text.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 20;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;
            Field_Name[1] = "UOM_DESC";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;
            Field_Name[2] = "SYMBOL";
            Field_Type[2] = "dbText";
            Field_Size[2] = 6;
            Field_Name[3] = "STATUS";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;
            Field_Not_Null[3] = true;
            Field_Name[4] = "UPD_DATE";
            Field_Type[4] = "dbDate";
            Field_Size[4] = 8;

            num_field = 4;

            Array.Resize<string>(ref Indx_field_Name, 2);
            Array.Resize<bool>(ref Prim_info, 2);
            Array.Resize<bool>(ref Uniq_info, 2);
            Array.Resize<string>(ref Index_Name, 2);

            // Primary, unique index on ID and a unique, non-primary index on UOM_DESC.
            No_of_Indexes = 2;
            Index_Name[0] = "POS_UOM_MST_INDX";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            Index_Name[1] = "POS_UOM_MST_UNQ_INDX";
            Indx_field_Name[1] = "UOM_DESC";

            Prim_info[1] = false;
            Uniq_info[1] = true;

            data_table = "POS_UOM_MST";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_EXPENSE_MST TABLE"

            // Cleared again so that only the ID, Name and STATUS flags set below are true.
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

            // ID is auto-increment, Name and STATUS are required, and TYP is a single character.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 6;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;
            Field_Name[1] = "Name";
            Field_Type[1] = "dbText";
            Field_Size[1] = 40;
            Field_Not_Null[1] = true;
            Field_Name[2] = "TYP";
            Field_Type[2] = "dbText";
            Field_Size[2] = 1;
            Field_Name[3] = "STATUS";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;
            Field_Not_Null[3] = true;
            Field_Name[4] = "Remark";
            Field_Type[4] = "dbText";
            Field_Size[4] = 50;
            Field_Name[5] = "UPD_DATE";
            Field_Type[5] = "dbDate";
            Field_Size[5] = 8;

            num_field = 5;

            Array.Resize<string>(ref Indx_field_Name, 2);
            Array.Resize<bool>(ref Prim_info, 2);
            Array.Resize<bool>(ref Uniq_info, 2);
            Array.Resize<string>(ref Index_Name, 2);

            // A unique Name beside the primary ID, the same two-index pattern used by the tax
            // code, tax structure, settlement, unit and user-type tables.
            No_of_Indexes = 2;
            Index_Name[0] = "POS_EXPENSE_MST_INDX";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            Index_Name[1] = "POS_EXPENSE_MST_UNQ_INDX";
            Indx_field_Name[1] = "Name";

            Prim_info[1] = false;
            Uniq_info[1] = true;

            data_table = "POS_EXPENSE_MST";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );


            #endregion

            #region "POS_EXP_TRN TABLE"

            // Without this reset, POS_EXPENSE_MST's flags would make PropertyID auto-increment and
            // the Head column at slot 3 not-null.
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

            // PropertyID, Ref_No and DT are the three not-null columns, and exactly these three
            // form the compound primary key below. This table has no auto-increment column.
            Field_Name[0] = "PropertyID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 6;
            Field_Not_Null[0] = true;
            Field_Name[1] = "Ref_No";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;
            Field_Name[2] = "DT";
            Field_Type[2] = "dbDate";
            Field_Size[2] = 8;
            Field_Not_Null[2] = true;
            Field_Name[3] = "Head";
            Field_Type[3] = "dbInteger";
            Field_Size[3] = 6;
            Field_Name[4] = "Rec";
            // Rec and Pay are two separate dbCurrency columns of size 8.
            Field_Type[4] = "dbCurrency";
            Field_Size[4] = 8;
            Field_Name[5] = "Pay";
            Field_Type[5] = "dbCurrency";
            Field_Size[5] = 8;
            Field_Name[6] = "Flag";
            Field_Type[6] = "dbText";
            Field_Size[6] = 1;
            Field_Name[7] = "Trn_No";
            Field_Type[7] = "dbText";
            Field_Size[7] = 20;
            Field_Name[8] = "Trn_Date";
            Field_Type[8] = "dbDate";
            Field_Size[8] = 8;
            Field_Name[9] = "Remark";
            Field_Type[9] = "dbText";
            Field_Size[9] = 50;
            Field_Name[10] = "UID";
            Field_Type[10] = "dbText";
            Field_Size[10] = 20;
            Field_Name[11] = "Time";
            Field_Type[11] = "dbDate";
            Field_Size[11] = 8;

            // 11 is the last of the twelve slots.
            num_field = 11;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_EXP_Trn_INDX";
            // A reference number may repeat across dates or properties. Only the full triple of
            // PropertyID, Ref_No and DT must be unique.
            Indx_field_Name[0] = "PropertyID,Ref_No,DT";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_EXP_Trn";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_EXP_OPN TABLE"

            // POS_EXP_Trn's not-null flags at slots 0 to 2 match this table's, but the reset keeps
            // the block correct even if the order of tables changes.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 3);
            Array.Resize<string>(ref Field_Type, 3);
            Array.Resize<int>(ref Field_Size, 3);
            Array.Resize<bool>(ref Field_Not_Null, 3);
            Array.Resize<bool>(ref Allow_AutoIncrement, 3);
            Array.Resize<bool>(ref Allow_Default, 3);
            Array.Resize<object>(ref Default_Value, 3);

            // All three columns are not-null. Amount is declared as 20-character text, not as a
            // numeric type.
            Field_Name[0] = "PropertyID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 6;
            Field_Not_Null[0] = true;
            Field_Name[1] = "Amount";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;
            Field_Name[2] = "DT";
            Field_Type[2] = "dbDate";
            Field_Size[2] = 8;
            Field_Not_Null[2] = true;

            // 2 is the last index of the three columns.
            num_field = 2;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_EXP_OPN_INDX";
            // One row per pair of PropertyID and DT: a second row for the same property on the
            // same date is excluded by the primary and unique flags.
            Indx_field_Name[0] = "PropertyID,DT";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_EXP_OPN";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion


            #region "POS_Buyer_Vendor_Trn TABLE"

            // Emptied so that the not-null flags for PropertyID, Ref_No and DT below are the only
            // true entries.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 14);
            Array.Resize<string>(ref Field_Type, 14);
            Array.Resize<int>(ref Field_Size, 14);
            Array.Resize<bool>(ref Field_Not_Null, 14);
            Array.Resize<bool>(ref Allow_AutoIncrement, 14);
            Array.Resize<bool>(ref Allow_Default, 14);
            Array.Resize<object>(ref Default_Value, 14);

            // The same not-null triple as POS_EXP_Trn, PropertyID, Ref_No and DT, and it again
            // forms the primary key below.
            Field_Name[0] = "PropertyID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 6;
            Field_Not_Null[0] = true;
            Field_Name[1] = "Ref_No";
            Field_Type[1] = "dbText";
            Field_Size[1] = 20;
            Field_Not_Null[1] = true;
            Field_Name[2] = "DT";
            Field_Type[2] = "dbDate";
            Field_Size[2] = 8;
            Field_Not_Null[2] = true;
            // PayAmount and RecAmount are dbCurrency. GuestID, SETTID and VenueID are integers,
            // and Party_Date and Time are dates.
            Field_Name[3] = "PayAmount";
            Field_Type[3] = "dbCurrency";
            Field_Size[3] = 8;
            Field_Name[4] = "RecAmount";
            Field_Type[4] = "dbCurrency";
            Field_Size[4] = 8;
            Field_Name[5] = "Flag";
            Field_Type[5] = "dbText";
            Field_Size[5] = 1;
            Field_Name[6] = "GuestID";
            Field_Type[6] = "dbInteger";
            Field_Size[6] = 8;
            Field_Name[7] = "SETTID";
            Field_Type[7] = "dbInteger";
            Field_Size[7] = 10;
            Field_Name[8] = "Party_Remark";
            Field_Type[8] = "dbText";
            Field_Size[8] = 200;
            Field_Name[9] = "Party_Date";
            Field_Type[9] = "dbDate";
            Field_Size[9] = 20;
            Field_Name[10] = "Time";
            Field_Type[10] = "dbDate";
            Field_Size[10] = 8;
            Field_Name[11] = "UID";
            Field_Type[11] = "dbText";
            Field_Size[11] = 10;
            Field_Name[12] = "Payment_Remark";
            Field_Type[12] = "dbText";
            Field_Size[12] = 50;
            Field_Name[13] = "VenueID";
            Field_Type[13] = "dbInteger";
            Field_Size[13] = 8;

            // 13 is the last of the 14 slots.
            num_field = 13;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_Buyer_Vendor_Trn_INDX";
            // Same compound key as POS_EXP_Trn: a Ref_No may repeat on another date or property,
            // but not within the same pair.
            Indx_field_Name[0] = "PropertyID,Ref_No,DT";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_Buyer_Vendor_Trn";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_GEOGRAPHY TABLE"

            // Without this reset, POS_Buyer_Vendor_Trn's not-null flags at slots 0 to 2 would make
            // FLAG, CITY and COUNTRY required here.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 11);
            Array.Resize<string>(ref Field_Type, 11);
            Array.Resize<int>(ref Field_Size, 11);
            Array.Resize<bool>(ref Field_Not_Null, 11);
            Array.Resize<bool>(ref Allow_AutoIncrement, 11);
            Array.Resize<bool>(ref Allow_Default, 11);
            Array.Resize<object>(ref Default_Value, 11);

            // The key column ID sits at slot 8, after eight text columns. Its position in the
            // arrays does not need to be first.
            Field_Name[0] = "FLAG";
            Field_Type[0] = "dbText";
            Field_Size[0] = 1;
            Field_Name[1] = "CITY";
            Field_Type[1] = "dbText";
            Field_Size[1] = 50;
            Field_Name[2] = "COUNTRY";
            Field_Type[2] = "dbText";
            Field_Size[2] = 50;
            Field_Name[3] = "STATE";
            Field_Type[3] = "dbText";
            Field_Size[3] = 50;
            Field_Name[4] = "NATIONALITY";
            Field_Type[4] = "dbText";
            Field_Size[4] = 50;
            Field_Name[5] = "Area";
            Field_Type[5] = "dbText";
            Field_Size[5] = 50;
            Field_Name[6] = "Locality";
            Field_Type[6] = "dbText";
            Field_Size[6] = 50;
            Field_Name[7] = "Floor";
            Field_Type[7] = "dbText";
            Field_Size[7] = 50;
            Field_Name[8] = "ID";
            Field_Type[8] = "dbLong";
            Field_Size[8] = 10;
            // ID is dbLong, not-null and auto-increment. STATUS below is the only other not-null
            // column.
            Field_Not_Null[8] = true;
            Allow_AutoIncrement[8] = true;

            Field_Name[9] = "STATUS";
            Field_Type[9] = "dbText";
            Field_Size[9] = 1;
            Field_Not_Null[9] = true;
            Field_Name[10] = "UPD_DATE";
            Field_Type[10] = "dbDate";
            Field_Size[10] = 8;

            // 10 is the last index of the eleven columns.
            num_field = 10;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 1;
            // The index name does not follow the table name the way the other blocks do.
            // updateFile receives it exactly as written.
            Index_Name[0] = "PRIMARY_CABS_CODE";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_GEOGRAPHY";

            // The same call as in every other block, written on fewer lines, with the same
            // argument order.
            updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default,
                Default_Value, No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info
                );

            #endregion

            #region "POS_USER_RIGHT TABLE"

            // Without this reset, POS_GEOGRAPHY's auto-increment flag at slot 8 would carry over,
            // and this table's Flag column would arrive as auto-increment.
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

            // PropertyID, USERID, OP and MODULE are not-null. AD, MODI and DEL are boolean
            // columns, and no column is auto-increment.
            Field_Name[0] = "PropertyID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 6;
            Field_Not_Null[0] = true;
            Field_Name[1] = "USERID";
            Field_Type[1] = "dbText";
            Field_Size[1] = 10;
            Field_Not_Null[1] = true;
            Field_Name[2] = "OP";
            Field_Type[2] = "dbText";
            Field_Size[2] = 60;
            Field_Not_Null[2] = true;
            Field_Name[3] = "MODULE";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;
            Field_Not_Null[3] = true;
            Field_Name[4] = "AD";
            Field_Type[4] = "dbBoolean";
            Field_Size[4] = 1;
            Field_Name[5] = "MODI";
            Field_Type[5] = "dbBoolean";
            Field_Size[5] = 1;
            Field_Name[6] = "DEL";
            Field_Type[6] = "dbBoolean";
            Field_Size[6] = 1;
            Field_Name[7] = "UPD_DATE";
            Field_Type[7] = "dbDate";
            Field_Size[7] = 8;
            Field_Name[8] = "Flag";
            Field_Type[8] = "dbText";
            Field_Size[8] = 1;

            // 8 is the last of the nine slots.
            num_field = 8;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_USER_RIGHT_INDX";
            Indx_field_Name[0] = "PropertyID,USERID";

            // Both flags are false, so POS_USER_RIGHT_INDX is an ordinary index over PropertyID
            // and USERID. One user may have many rows under the same property, for example one row
            // per OP value.
            Prim_info[0] = false;
            Uniq_info[0] = false;

            data_table = "POS_USER_RIGHT";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_CUR_CONVERSION TABLE"

            // Without this reset, POS_USER_RIGHT's not-null flags at slots 0 to 3 would make all
            // four currency and rate columns required.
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

            // Two integer currency columns and two double rate columns, plus Flag and UPD_DATE. No
            // column is flagged.
            Field_Name[0] = "From_CUR";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 6;
            Field_Name[1] = "TO_CUR";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 6;
            Field_Name[2] = "From_R";
            Field_Type[2] = "dbDouble";
            Field_Size[2] = 8;
            Field_Name[3] = "To_R";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;
            Field_Name[4] = "Flag";
            Field_Type[4] = "dbText";
            Field_Size[4] = 1;
            Field_Name[5] = "UPD_DATE";
            Field_Type[5] = "dbDate";
            Field_Size[5] = 8;

            // 5 is the last index of the six columns.
            num_field = 5;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // The count passed is 0, so this table is described without any index.
            No_of_Indexes = 0;
            Index_Name[0] = "";

            data_table = "POS_CUR_CONVERSION";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POST_Menu_Mst TABLE"

            // POS_CUR_CONVERSION set no flags, so the reset only starts this block from a known
            // all-false state.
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

            // Module, Menu_Code, ID and Flag are all not-null and together form the primary key
            // below. ID here is a plain integer, not auto-increment.
            Field_Name[0] = "Module";
            Field_Type[0] = "dbText";
            Field_Size[0] = 1;
            Field_Not_Null[0] = true;
            Field_Name[1] = "Menu_Code";
            Field_Type[1] = "dbText";
            Field_Size[1] = 150;
            Field_Not_Null[1] = true;
            Field_Name[2] = "ID";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 8;
            Field_Not_Null[2] = true;
            Field_Name[3] = "Flag";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;
            Field_Not_Null[3] = true;
            Field_Name[4] = "Visible";
            Field_Type[4] = "dbBoolean";
            Field_Size[4] = 1;
            Field_Name[5] = "AD";
            Field_Type[5] = "dbBoolean";
            Field_Size[5] = 1;
            Field_Name[6] = "MODI";
            Field_Type[6] = "dbBoolean";
            Field_Size[6] = 1;
            Field_Name[7] = "DEL";
            Field_Type[7] = "dbBoolean";
            Field_Size[7] = 1;
            Field_Name[8] = "UPD_DATE";
            Field_Type[8] = "dbDate";
            Field_Size[8] = 81;

            // 8 is the last index of the nine columns.
            num_field = 8;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 1;
            Index_Name[0] = "POS_Menu_Mst_INDX";
            // A four-column compound key: the same ID may appear under a different Module,
            // Menu_Code or Flag, and only the full combination must be unique.
            Indx_field_Name[0] = "Module,Menu_Code,ID,Flag";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            // The name passed is POS_Menu_Mst.
            data_table = "POS_Menu_Mst";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_User_Typ TABLE"

            // Without this reset, POS_Menu_Mst's not-null flag at slot 3 would make AdminRights
            // required here.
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

            // ID is auto-increment, and Description and Status are required. AdminRights and,
            // after a blank line, C_User are booleans.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 10;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;
            Field_Name[1] = "Description";
            Field_Type[1] = "dbText";
            Field_Size[1] = 30;
            Field_Not_Null[1] = true;
            Field_Name[2] = "Status";
            Field_Type[2] = "dbText";
            Field_Size[2] = 1;
            Field_Not_Null[2] = true;
            Field_Name[3] = "AdminRights";
            Field_Type[3] = "dbBoolean";
            Field_Size[3] = 1;
            Field_Name[4] = "UPD_DATE";
            Field_Type[4] = "dbDate";
            Field_Size[4] = 8;

            Field_Name[5] = "C_User";
            Field_Type[5] = "dbBoolean";
            Field_Size[5] = 1;

            // 5 is the last of the six slots, counting C_User at slot 5.
            num_field = 5;

            Array.Resize<string>(ref Indx_field_Name, 2);
            Array.Resize<bool>(ref Prim_info, 2);
            Array.Resize<bool>(ref Uniq_info, 2);
            Array.Resize<string>(ref Index_Name, 2);

            // Primary, unique index on ID and a unique, non-primary index on Description.
            No_of_Indexes = 2;
            Index_Name[0] = "POS_User_Typ_INDX";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            Index_Name[1] = "POS_User_Typ_UNQ_INDX";
            Indx_field_Name[1] = "Description";

            Prim_info[1] = false;
            Uniq_info[1] = true;

            data_table = "POS_User_Typ";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_Transaction_Log TABLE"

            // Without this reset, POS_User_Typ's auto-increment flag at slot 0 would carry over to
            // IPADD here.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];
            // To Save User Activity
            Array.Resize<string>(ref Field_Name, 9);
            Array.Resize<string>(ref Field_Type, 9);
            Array.Resize<int>(ref Field_Size, 9);
            Array.Resize<bool>(ref Field_Not_Null, 9);
            Array.Resize<bool>(ref Allow_AutoIncrement, 9);
            Array.Resize<bool>(ref Allow_Default, 9);
            Array.Resize<object>(ref Default_Value, 9);

            // IPADD, DT and UID are the required columns. TRN, Remark, Reason, Ref_No, MODI and
            // Trans_Type are optional text columns.
            Field_Name[0] = "IPADD";
            Field_Type[0] = "dbText";
            Field_Size[0] = 20;
            Field_Not_Null[0] = true;

            Field_Name[1] = "DT";
            Field_Type[1] = "dbDate";
            Field_Size[1] = 8;
            Field_Not_Null[1] = true;

            Field_Name[2] = "UID";
            Field_Type[2] = "dbText";
            Field_Size[2] = 10;
            Field_Not_Null[2] = true;
            Field_Name[3] = "TRN";
            Field_Type[3] = "dbText";
            Field_Size[3] = 10;
            Field_Name[4] = "Remark";
            Field_Type[4] = "dbText";
            Field_Size[4] = 50;
            Field_Name[5] = "Reason";
            Field_Type[5] = "dbText";
            Field_Size[5] = 50;
            Field_Name[6] = "Ref_No";
            Field_Type[6] = "dbText";
            Field_Size[6] = 20;
            Field_Name[7] = "MODI";
            Field_Type[7] = "dbText";
            Field_Size[7] = 1;
            Field_Name[8] = "Trans_Type";
            Field_Type[8] = "dbText";
            Field_Size[8] = 5;
            // 8 is the last of the nine slots.
            num_field = 8;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // No index is declared, so nothing in this layout limits repeated rows for the same
            // IPADD, DT and UID.
            No_of_Indexes = 0;

            data_table = "POS_Transaction_Log";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_VENDOR_MST TABLE"

            // Without this reset, POS_Transaction_Log's not-null flags at slots 1 and 2 would make
            // NAME and ADD1 required here.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 14);
            Array.Resize<string>(ref Field_Type, 14);
            Array.Resize<int>(ref Field_Size, 14);
            Array.Resize<bool>(ref Field_Not_Null, 14);
            Array.Resize<bool>(ref Allow_AutoIncrement, 14);
            Array.Resize<bool>(ref Allow_Default, 14);
            Array.Resize<object>(ref Default_Value, 14);

            // ID is the auto-increment column, and Flag, at slot 12, is the only other not-null
            // column. NAME is not flagged not-null but is declared unique below.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 10;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;

            Field_Name[1] = "NAME";
            Field_Type[1] = "dbText";
            Field_Size[1] = 40;
            Field_Name[2] = "ADD1";
            Field_Type[2] = "dbText";
            Field_Size[2] = 50;
            Field_Name[3] = "ADD2";
            Field_Type[3] = "dbText";
            Field_Size[3] = 50;
            Field_Name[4] = "ADD3";
            Field_Type[4] = "dbText";
            Field_Size[4] = 50;
            Field_Name[5] = "Phone";
            Field_Type[5] = "dbText";
            Field_Size[5] = 12;
            Field_Name[6] = "Mobile";
            Field_Type[6] = "dbText";
            Field_Size[6] = 12;
            Field_Name[7] = "Email";
            Field_Type[7] = "dbText";
            Field_Size[7] = 40;
            Field_Name[8] = "CONT_PERSON";
            Field_Type[8] = "dbText";
            Field_Size[8] = 40;
            Field_Name[9] = "TIN";
            Field_Type[9] = "dbText";
            Field_Size[9] = 30;
            Field_Name[10] = "Remark";
            Field_Type[10] = "dbText";
            Field_Size[10] = 50;
            Field_Name[11] = "Status";
            Field_Type[11] = "dbText";
            Field_Size[11] = 1;

            Field_Name[12] = "Flag";
            Field_Type[12] = "dbText";
            Field_Size[12] = 1;
            Field_Not_Null[12] = true;
            Field_Name[13] = "UPD_DATE";
            Field_Type[13] = "dbDate";
            Field_Size[13] = 8;

            // 13 is the last of the 14 slots.
            num_field = 13;

            Array.Resize<string>(ref Indx_field_Name, 2);
            Array.Resize<bool>(ref Prim_info, 2);
            Array.Resize<bool>(ref Uniq_info, 2);
            Array.Resize<string>(ref Index_Name, 2);

            No_of_Indexes = 2;
            Index_Name[0] = "POS_Vendor_MST_INDX";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            // A unique NAME beside the primary ID, so two vendor rows cannot share one name.
            Index_Name[1] = "POS_Vendor_MST_UNQ_INDX";
            Indx_field_Name[1] = "NAME";

            Prim_info[1] = false;
            Uniq_info[1] = true;

            data_table = "POS_VENDOR_MST";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_TALLY_LINK TABLE"

            // Without this reset, POS_VENDOR_MST's auto-increment flag at slot 0 would carry over
            // to Voucher_Posting.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // Shrinking from 14 slots to 5 keeps only the first five old entries, and all of them
            // are overwritten below.
            Array.Resize<string>(ref Field_Name, 5);
            Array.Resize<string>(ref Field_Type, 5);
            Array.Resize<int>(ref Field_Size, 5);
            Array.Resize<bool>(ref Field_Not_Null, 5);
            Array.Resize<bool>(ref Allow_AutoIncrement, 5);
            Array.Resize<bool>(ref Allow_Default, 5);
            Array.Resize<object>(ref Default_Value, 5);

            // Five unflagged settings columns. The last, ROOM, is a boolean that INV_TALLY_LINK's
            // four-column layout does not include.
            Field_Name[0] = "Voucher_Posting";
            Field_Type[0] = "dbText";
            Field_Size[0] = 1;
            Field_Name[1] = "Ledger_On";
            Field_Type[1] = "dbText";
            Field_Size[1] = 1;
            Field_Name[2] = "Path";
            Field_Type[2] = "dbText";
            Field_Size[2] = 100;
            Field_Name[3] = "OP";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;
            Field_Name[4] = "ROOM";
            Field_Type[4] = "dbBoolean";
            Field_Size[4] = 1;

            num_field = 4;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // No index; the count passed is 0.
            No_of_Indexes = 0;

            data_table = "POS_TALLY_LINK";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_TALLY_LINK_TRN TABLE"

            // Cleared so that all four columns of this table go out unflagged.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 4);
            Array.Resize<string>(ref Field_Type, 4);
            Array.Resize<int>(ref Field_Size, 4);
            Array.Resize<bool>(ref Field_Not_Null, 4);
            Array.Resize<bool>(ref Allow_AutoIncrement, 4);
            Array.Resize<bool>(ref Allow_Default, 4);
            Array.Resize<object>(ref Default_Value, 4);

            // Pairs a 40-character CODE with a 150-character LEDGER, with FLAG and OP as single
            // characters. INV_TALLY_LINK_TRN repeats this layout exactly.
            Field_Name[0] = "CODE";
            Field_Type[0] = "dbText";
            Field_Size[0] = 40;
            Field_Name[1] = "LEDGER";
            Field_Type[1] = "dbText";
            Field_Size[1] = 150;
            Field_Name[2] = "FLAG";
            Field_Type[2] = "dbText";
            Field_Size[2] = 1;
            Field_Name[3] = "OP";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;

            // 3 is the last index of the four columns.
            num_field = 3;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 0;

            data_table = "POS_TALLY_LINK_TRN";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "INV_TALLY_LINK TABLE"

            // Cleared again; none of the four columns below is flagged.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 4);
            Array.Resize<string>(ref Field_Type, 4);
            Array.Resize<int>(ref Field_Size, 4);
            Array.Resize<bool>(ref Field_Not_Null, 4);
            Array.Resize<bool>(ref Allow_AutoIncrement, 4);
            Array.Resize<bool>(ref Allow_Default, 4);
            Array.Resize<object>(ref Default_Value, 4);

            // The same first four columns as POS_TALLY_LINK without ROOM, so the arrays have four
            // slots and num_field is 3.
            Field_Name[0] = "Voucher_Posting";
            Field_Type[0] = "dbText";
            Field_Size[0] = 1;
            Field_Name[1] = "Ledger_On";
            Field_Type[1] = "dbText";
            Field_Size[1] = 1;
            Field_Name[2] = "Path";
            Field_Type[2] = "dbText";
            Field_Size[2] = 100;
            Field_Name[3] = "OP";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;

            num_field = 3;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 0;

            data_table = "INV_TALLY_LINK";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "INV_TALLY_LINK_TRN TABLE"

            // Cleared so that this copy of the link-table layout is also passed with all flags
            // false.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 4);
            Array.Resize<string>(ref Field_Type, 4);
            Array.Resize<int>(ref Field_Size, 4);
            Array.Resize<bool>(ref Field_Not_Null, 4);
            Array.Resize<bool>(ref Allow_AutoIncrement, 4);
            Array.Resize<bool>(ref Allow_Default, 4);
            Array.Resize<object>(ref Default_Value, 4);

            // Column for column the same as POS_TALLY_LINK_TRN. Only data_table differs.
            Field_Name[0] = "CODE";
            Field_Type[0] = "dbText";
            Field_Size[0] = 40;
            Field_Name[1] = "LEDGER";
            Field_Type[1] = "dbText";
            Field_Size[1] = 150;
            Field_Name[2] = "FLAG";
            Field_Type[2] = "dbText";
            Field_Size[2] = 1;
            Field_Name[3] = "OP";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;

            num_field = 3;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 0;

            data_table = "INV_TALLY_LINK_TRN";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_MESSAGE_TEMPLATE TABLE"

            // Emptied so that only ID's flags are true in this table.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 4);
            Array.Resize<string>(ref Field_Type, 4);
            Array.Resize<int>(ref Field_Size, 4);
            Array.Resize<bool>(ref Field_Not_Null, 4);
            Array.Resize<bool>(ref Allow_AutoIncrement, 4);
            Array.Resize<bool>(ref Allow_Default, 4);
            Array.Resize<object>(ref Default_Value, 4);

            // ID is auto-increment and not-null but, with the index count at 0 below, it is not
            // declared as a key. MSG is a memo column with size 0.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 20;
            Allow_AutoIncrement[0] = true;
            Field_Not_Null[0] = true;
            Field_Name[1] = "TEMPLATE_FOR";
            Field_Type[1] = "dbText";
            Field_Size[1] = 2;
            Field_Name[2] = "MSG";
            Field_Type[2] = "dbMemo";
            Field_Size[2] = 0;
            Field_Name[3] = "STATUS";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;

            num_field = 3;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // No index; the count passed is 0.
            No_of_Indexes = 0;

            data_table = "POS_MESSAGE_TEMPLATE";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );


            #endregion

            #region "POS_TEMPLATE_MST TABLE"

            // Without this reset, POS_MESSAGE_TEMPLATE's auto-increment flag at slot 0 would make
            // TEMPLATE_FOR auto-increment here.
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

            // TEMPLATE_FOR comes first and is required. ID at slot 1 is the auto-increment key, so
            // the key is not at slot 0, as in FO_Company_Master and POS_Guest.
            Field_Name[0] = "TEMPLATE_FOR";
            Field_Type[0] = "dbText";
            Field_Size[0] = 2;
            Field_Not_Null[0] = true;

            Field_Name[1] = "ID";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 6;
            Allow_AutoIncrement[1] = true;
            Field_Not_Null[1] = true;

            Field_Name[2] = "TEMP_DESC";
            Field_Type[2] = "dbText";
            Field_Size[2] = 50;
            Field_Not_Null[2] = true;
            Field_Name[3] = "STATUS";
            Field_Type[3] = "dbText";
            Field_Size[3] = 1;
            Field_Not_Null[3] = true;
            Field_Name[4] = "UPD_DATE";
            Field_Type[4] = "dbDate";
            Field_Size[4] = 8;

            // 4 is the last index of the five columns.
            num_field = 4;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // A single primary index on ID alone. TEMPLATE_FOR and TEMP_DESC are required but not
            // indexed.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_TEMPLATE_MST_INDX";
            Indx_field_Name[0] = "ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_TEMPLATE_MST";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_Dictionary TABLE"

            // Without this reset, POS_TEMPLATE_MST's auto-increment flag at slot 1 would carry
            // over and mark Name as auto-increment.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 4);
            Array.Resize<string>(ref Field_Type, 4);
            Array.Resize<int>(ref Field_Size, 4);
            Array.Resize<bool>(ref Field_Not_Null, 4);
            Array.Resize<bool>(ref Allow_AutoIncrement, 4);
            Array.Resize<bool>(ref Allow_Default, 4);
            Array.Resize<object>(ref Default_Value, 4);

            // ID is a dbLong, auto-increment, not-null column. Name, MODI and D_FOR are short text
            // columns.
            Field_Name[0] = "ID";
            Field_Type[0] = "dbLong";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;
            Allow_AutoIncrement[0] = true;
            Field_Name[1] = "Name";
            Field_Type[1] = "dbText";
            Field_Size[1] = 60;
            Field_Name[2] = "MODI";
            Field_Type[2] = "dbText";
            Field_Size[2] = 2;
            Field_Name[3] = "D_FOR";
            Field_Type[3] = "dbText";
            Field_Size[3] = 3;

            num_field = 3;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // No index is declared, so ID is not made a key by this layout.
            No_of_Indexes = 0;

            data_table = "POS_Dictionary";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );


            #endregion

            #region POS_Login_Session (single user login)

            // Emptied so that only Session_ID's two flags are true.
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

            // Session_ID is dbLong, auto-increment and not-null, and is the only column of the
            // primary index below. User_ID, Property_ID, DT, Time and IPADD carry no flags.
            Field_Name[0] = "Session_ID";
            Field_Type[0] = "dbLong";
            Field_Size[0] = 8;
            Field_Not_Null[0] = true;
            Allow_AutoIncrement[0] = true;
            Field_Name[1] = "User_ID";
            Field_Type[1] = "dbText";
            Field_Size[1] = 10;
            Field_Name[2] = "Property_ID";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 8;
            Field_Name[3] = "DT";
            Field_Type[3] = "dbDate";
            Field_Size[3] = 8;
            // DT and Time are both declared dbDate with size 8.
            Field_Name[4] = "Time";
            Field_Type[4] = "dbDate";
            Field_Size[4] = 8;
            Field_Name[5] = "IPADD";
            Field_Type[5] = "dbText";
            Field_Size[5] = 20;

            num_field = 5;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // Primary index on Session_ID. Nothing here makes User_ID unique, so this layout
            // allows several session rows per user.
            No_of_Indexes = 1;
            Index_Name[0] = "POS_Login_Session_Indx";
            Indx_field_Name[0] = "Session_ID";

            Prim_info[0] = true;
            Uniq_info[0] = true;

            data_table = "POS_Login_Session";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );


            #endregion

            #region POS_Error_Detail (error detail)

            // Without this reset, POS_Login_Session's auto-increment flag at slot 0 would carry
            // over to IPADD.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 4);
            Array.Resize<string>(ref Field_Type, 4);
            Array.Resize<int>(ref Field_Size, 4);
            Array.Resize<bool>(ref Field_Not_Null, 4);
            Array.Resize<bool>(ref Allow_AutoIncrement, 4);
            Array.Resize<bool>(ref Allow_Default, 4);
            Array.Resize<object>(ref Default_Value, 4);

            // IPADD and DT are required. Error is a memo of size 0 beside a 50-character Remark.
            Field_Name[0] = "IPADD";
            Field_Type[0] = "dbText";
            Field_Size[0] = 20;
            Field_Not_Null[0] = true;
            Field_Name[1] = "DT";
            Field_Type[1] = "dbDate";
            Field_Size[1] = 8;
            Field_Not_Null[1] = true;
            Field_Name[2] = "Remark";
            Field_Type[2] = "dbText";
            Field_Size[2] = 50;
            Field_Name[3] = "Error";
            Field_Type[3] = "dbMemo";
            Field_Size[3] = 0;

            num_field = 3;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // No index; the count passed is 0.
            No_of_Indexes = 0;

            data_table = "POS_Error_Detail";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );


            #endregion

            #region POS_System_Detail (system serial no. for user validation)

            // Cleared so that none of the four text columns below is flagged.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            Array.Resize<string>(ref Field_Name, 4);
            Array.Resize<string>(ref Field_Type, 4);
            Array.Resize<int>(ref Field_Size, 4);
            Array.Resize<bool>(ref Field_Not_Null, 4);
            Array.Resize<bool>(ref Allow_AutoIncrement, 4);
            Array.Resize<bool>(ref Allow_Default, 4);
            Array.Resize<object>(ref Default_Value, 4);

            // Four text columns with no flags: IPADD, System_Name, SerialNo and KeyNo.
            Field_Name[0] = "IPADD";
            Field_Type[0] = "dbText";
            Field_Size[0] = 20;
            Field_Name[1] = "System_Name";
            Field_Type[1] = "dbText";
            Field_Size[1] = 100;
            Field_Name[2] = "SerialNo";
            Field_Type[2] = "dbText";
            Field_Size[2] = 50;
            Field_Name[3] = "KeyNo";
            Field_Type[3] = "dbText";
            Field_Size[3] = 100;

            num_field = 3;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // No index; the count passed is 0.
            No_of_Indexes = 0;

            data_table = "POS_System_Detail";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );


            #endregion

            #region TTPOS_TMP_ITEM_Type (KOT items)

            // Cleared so that all eighteen columns below go out unflagged.
            Field_Not_Null = new bool[0];
            Allow_AutoIncrement = new bool[0];
            Allow_Default = new bool[0];
            Default_Value = new object[0];

            // Growing from 4 slots to 18 keeps four old entries and adds null or zero ones, and
            // every slot is overwritten below.
            Array.Resize<string>(ref Field_Name, 18);
            Array.Resize<string>(ref Field_Type, 18);
            Array.Resize<int>(ref Field_Size, 18);
            Array.Resize<bool>(ref Field_Not_Null, 18);
            Array.Resize<bool>(ref Allow_AutoIncrement, 18);
            Array.Resize<bool>(ref Allow_Default, 18);
            Array.Resize<object>(ref Default_Value, 18);

            // Eighteen unflagged columns that mix integers, doubles and text. STS at slot 17 is
            // the last.
            Field_Name[0] = "ITEMID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Field_Name[1] = "ITEM_QTY";
            Field_Type[1] = "dbDouble";
            Field_Size[1] = 8;
            Field_Name[2] = "ITEM_RATE";
            Field_Type[2] = "dbDouble";
            Field_Size[2] = 8;
            Field_Name[3] = "DISC";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;
            Field_Name[4] = "TAXID";
            Field_Type[4] = "dbInteger";
            Field_Size[4] = 8;
            Field_Name[5] = "Remark";
            Field_Type[5] = "dbText";
            Field_Size[5] = 50;
            Field_Name[6] = "ACT_RATE";
            Field_Type[6] = "dbDouble";
            Field_Size[6] = 8;
            Field_Name[7] = "ORD_NO";
            Field_Type[7] = "dbText";
            Field_Size[7] = 20;
            Field_Name[8] = "SN";
            Field_Type[8] = "dbInteger";
            Field_Size[8] = 8;
            Field_Name[9] = "DISCID";
            Field_Type[9] = "dbInteger";
            Field_Size[9] = 10;
            Field_Name[10] = "BILL_NO";
            Field_Type[10] = "dbText";
            Field_Size[10] = 20;
            Field_Name[11] = "Grp";
            Field_Type[11] = "dbInteger";
            Field_Size[11] = 8;
            Field_Name[12] = "ITEM_TYP";
            Field_Type[12] = "dbText";
            Field_Size[12] = 1;
            Field_Name[13] = "Extra1";
            Field_Type[13] = "dbText";
            Field_Size[13] = 50;
            Field_Name[14] = "Extra2";
            Field_Type[14] = "dbText";
            Field_Size[14] = 50;
            Field_Name[15] = "Extra3";
            Field_Type[15] = "dbText";
            Field_Size[15] = 50;
            Field_Name[16] = "Comp_Type";
            Field_Type[16] = "dbText";
            Field_Size[16] = 50;
            Field_Name[17] = "STS";
            Field_Type[17] = "dbText";
            Field_Size[17] = 1;

            // 17 is the last of the 18 slots.
            num_field = 17;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 0;

            data_table = "TTPOS_TMP_ITEM_Type";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region TTPOS_TMP_SUBITEM_Type (KOT sub items)

            // Cleared again; no column of this table is flagged.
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

            // VARIANTID, ITEMID and SN are integers, ITEM_RATE is a double and ORDER_NO is text.
            // None is flagged.
            Field_Name[0] = "VARIANTID";
            Field_Type[0] = "dbInteger";
            Field_Size[0] = 8;
            Field_Name[1] = "ITEMID";
            Field_Type[1] = "dbInteger";
            Field_Size[1] = 8;
            Field_Name[2] = "SN";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 8;
            Field_Name[3] = "ITEM_RATE";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;
            Field_Name[4] = "ORDER_NO";
            Field_Type[4] = "dbText";
            Field_Size[4] = 20;


            // 4 is the last of the five slots.
            num_field = 4;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 0;

            data_table = "TTPOS_TMP_SUBITEM_Type";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "TTPOS_TMP_ITEMTAXTRN_Type"

            // Cleared so that all six columns below are passed unflagged.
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

            // TaxCode here is ten-character text, while TaxType at slot 5 is an integer.
            Field_Name[0] = "TaxCode";
            Field_Type[0] = "dbText";
            Field_Size[0] = 10;
            Field_Name[1] = "TaxName";
            Field_Type[1] = "dbText";
            Field_Size[1] = 30;
            Field_Name[2] = "Taxable";
            Field_Type[2] = "dbDouble";
            Field_Size[2] = 8;
            Field_Name[3] = "Tax";
            Field_Type[3] = "dbDouble";
            Field_Size[3] = 8;
            Field_Name[4] = "Tax_Per";
            Field_Type[4] = "dbDouble";
            Field_Size[4] = 8;
            Field_Name[5] = "TaxType";
            Field_Type[5] = "dbInteger";
            Field_Size[5] = 8;

            // 5 is the last index of the six columns.
            num_field = 5;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 0;

            // The table name passed is TTPOS_TMP_TAX_TYPE, and that is the name updateFile
            // receives for this layout.
            data_table = "TTPOS_TMP_TAX_TYPE";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "TTPOS_TMP_SETT_Type"

            // Cleared so that none of the nine settlement columns is flagged.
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

            // Bill_No, Tender, SETT_CODE, CARD_NO, REMARK, TYPE, BillAmt, GuestID and ROOM, with
            // no flags.
            Field_Name[0] = "Bill_No";
            Field_Type[0] = "dbText";
            Field_Size[0] = 20;
            Field_Name[1] = "Tender";
            Field_Type[1] = "dbDouble";
            Field_Size[1] = 8;
            Field_Name[2] = "SETT_CODE";
            Field_Type[2] = "dbInteger";
            Field_Size[2] = 8;
            Field_Name[3] = "CARD_NO";
            Field_Type[3] = "dbText";
            Field_Size[3] = 30;
            Field_Name[4] = "REMARK";
            Field_Type[4] = "dbText";
            Field_Size[4] = 50;
            Field_Name[5] = "TYPE";
            Field_Type[5] = "dbText";
            Field_Size[5] = 1;
            Field_Name[6] = "BillAmt";
            Field_Type[6] = "dbDouble";
            Field_Size[6] = 8;
            Field_Name[7] = "GuestID";
            Field_Type[7] = "dbInteger";
            Field_Size[7] = 8;
            Field_Name[8] = "ROOM";
            Field_Type[8] = "dbText";
            Field_Size[8] = 20;

            // 8 is the last of the nine slots.
            num_field = 8;

            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            No_of_Indexes = 0;

            data_table = "TTPOS_TMP_SETT_Type";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );

            #endregion

            #region "POS_Data_Log TABLE"

            // Emptied as in every block, so all nine columns below go out unflagged.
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

            // Nine unflagged columns. Property_ID is an integer, Ref_Date is a date, and the rest
            // are text.
            Field_Name[0] = "Module";
            Field_Type[0] = "dbText";
            Field_Size[0] = 1;
            Field_Name[1] = "Operation";
            Field_Type[1] = "dbText";
            Field_Size[1] = 50;
            Field_Name[2] = "Ref_No";
            Field_Type[2] = "dbText";
            Field_Size[2] = 20;
            Field_Name[3] = "Ref_Date";
            Field_Type[3] = "dbDate";
            Field_Size[3] = 1;
            Field_Name[4] = "POS";
            Field_Type[4] = "dbText";
            Field_Size[4] = 30;
            Field_Name[5] = "Property_ID";
            Field_Type[5] = "dbInteger";
            Field_Size[5] = 8;
            Field_Name[6] = "Extra1";
            Field_Type[6] = "dbText";
            Field_Size[6] = 50;
            Field_Name[7] = "Extra2";
            Field_Type[7] = "dbText";
            Field_Size[7] = 50;
            Field_Name[8] = "Extra3";
            Field_Type[8] = "dbText";
            Field_Size[8] = 50;

            // 8 is the last of the nine slots.
            num_field = 8;
            Array.Resize<string>(ref Indx_field_Name, 1);
            Array.Resize<bool>(ref Prim_info, 1);
            Array.Resize<bool>(ref Uniq_info, 1);
            Array.Resize<string>(ref Index_Name, 1);

            // No index; the count passed is 0.
            No_of_Indexes = 0;

            data_table = "POS_Data_Log";

            updateFile(data_table, num_field, Field_Name, Field_Type,
                Field_Size,
                Field_Not_Null,
                Allow_AutoIncrement,
                Allow_Default,
                Default_Value, No_of_Indexes,
                Index_Name,
                Indx_field_Name,
                Prim_info,
                Uniq_info
                );


            #endregion

            #region "Procedure & Functions "

            // createCommonProcedure runs once, and only after the last table has gone through
            // updateFile. Moving it above any block would run it before that table's layout has
            // been passed on.
            createCommonProcedure();

            #endregion

        }

        #endregion
    }
}

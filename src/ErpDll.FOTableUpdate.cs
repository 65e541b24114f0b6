/*
 * Builds an in-memory description of a fixed series of tables, one block at a time, and hands each
 * description to updateFile before starting the next. Each block fills the class's shared parallel
 * arrays: field names, type strings, sizes, flags, index names, index fields, primary and unique
 * flags. It then sets the counts num_field and No_of_Indexes and the table name data_table.
 * Because the arrays are instance fields reused by every block, a block only gets a clean
 * description if it assigns every slot it keeps. After the last table, createprocedurefo runs
 * once.
 */
using System;
namespace NetErpDll
{
    public partial class ErpDll : IErpDll
    {
       
        /// <summary>
        /// Takes no arguments and returns nothing; all input comes from the literals below and all
        /// output goes through the updateFile calls and the final createprocedurefo call. The
        /// blocks run strictly in sequence. Each block overwrites the shared arrays the previous
        /// one passed, so updateFile must be done with the arrays by the time it returns. The
        /// method is as long as the number of tables, so adding a table means copying one whole
        /// block, from the flag-array reset down to its updateFile call.
        /// </summary>
        public void FOTableUpdate()
        {
            //Hotel Company()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Field_Name, Field_Type and Field_Size are never recreated, only resized, so
            // Array.Resize keeps their existing contents up to the new length. Here they are sized
            // to 17, slots 0 to 16, and every one of those slots is assigned below. That full
            // assignment is what keeps a value left by an earlier call from leaking into this
            // table's description.
            Array.Resize(ref Field_Name, 17); Array.Resize(ref Field_Type, 17); Array.Resize(ref Field_Size, 17);
            // The four flag arrays were replaced with empty arrays just above, so resizing them to
            // 17 fills them with false and, for Default_Value, null. A flag is therefore true only
            // where a line below sets it. Allow_Default and Default_Value are never assigned
            // anywhere in this method, so they stay false and null for every table it describes.
            Array.Resize(ref Field_Not_Null, 17); Array.Resize(ref Allow_AutoIncrement, 17); Array.Resize(ref Allow_Default, 17); Array.Resize(ref Default_Value, 17);
            // Field_Not_Null[0] is not set, so PropertyID keeps the false default and is passed as
            // nullable in this table. Several later tables set the not-null flag on their property
            // id column explicitly.
            Field_Name[0] = "PropertyID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 6;
            // ID is the only field in this table with both Field_Not_Null and Allow_AutoIncrement
            // set. It is also the field named by the primary index at slot 0 further down.
            Field_Name[1] = "ID"; Field_Type[1] = "dbInteger"; Field_Size[1] = 12; Field_Not_Null[1] = true; Allow_AutoIncrement[1] = true;
            // Name is the only other not-null field here, and it is the field of the second,
            // unique-only index below.
            Field_Name[2] = "Name"; Field_Type[2] = "dbText"; Field_Size[2] = 75; Field_Not_Null[2] = true;
            Field_Name[3] = "Phone"; Field_Type[3] = "dbText"; Field_Size[3] = 12;
            Field_Name[4] = "Email"; Field_Type[4] = "dbText"; Field_Size[4] = 50;
            Field_Name[5] = "Address_Line1"; Field_Type[5] = "dbText"; Field_Size[5] = 50;
            Field_Name[6] = "Address_Line2"; Field_Type[6] = "dbText"; Field_Size[6] = 50;
            // City, STATE and country are passed as dbInteger, while the address lines, Pin and
            // phone numbers are dbText with explicit lengths. Each Field_Size is passed together
            // with its type string; nothing here checks that a size suits its type.
            Field_Name[7] = "City"; Field_Type[7] = "dbInteger"; Field_Size[7] = 8;
            Field_Name[8] = "Pin"; Field_Type[8] = "dbText"; Field_Size[8] = 10;
            Field_Name[9] = "Address_Line3"; Field_Type[9] = "dbText"; Field_Size[9] = 50;
            Field_Name[10] = "Status"; Field_Type[10] = "dbText"; Field_Size[10] = 1;
            Field_Name[11] = "STATE"; Field_Type[11] = "dbInteger"; Field_Size[11] = 8;
            Field_Name[12] = "GST_NO"; Field_Type[12] = "dbText"; Field_Size[12] = 20;
            Field_Name[13] = "country"; Field_Type[13] = "dbInteger"; Field_Size[13] = 10;
            Field_Name[14] = "Cont_Person"; Field_Type[14] = "dbText"; Field_Size[14] = 50;
            Field_Name[15] = "Cont_Phone"; Field_Type[15] = "dbText"; Field_Size[15] = 20;
            Field_Name[16] = "Remark"; Field_Type[16] = "dbText"; Field_Size[16] = 50;
            // num_field holds the highest slot index, not the number of fields: 17 fields occupy
            // slots 0 to 16, so it is 16. Every block in this method follows the same rule, count
            // minus one, so a new field needs both a larger resize and a larger num_field.
            num_field = 16;
            // The four index arrays are parallel, one entry per index, all addressed by the same
            // slot number. Like Field_Name they are only resized, never recreated, so surviving
            // slots keep whatever the previous call left in them until they are assigned again.
            Array.Resize(ref Indx_field_Name, 2); Array.Resize(ref Prim_info, 2); Array.Resize(ref Uniq_info, 2); Array.Resize(ref Index_Name, 2);
            // No_of_Indexes is a plain count, here 2 for slots 0 and 1. This differs from
            // num_field, which is the last index.
            No_of_Indexes = 2;
            // Slot 0 is marked both primary and unique on ID. Every index this method declares has
            // Uniq_info true, and only slot 0 ever has Prim_info true.
            Index_Name[0] = "FO_Company_Master_INDX"; Indx_field_Name[0] = "ID"; Prim_info[0] = true; Uniq_info[0] = true;
            // The second index covers Name and is flagged unique but not primary. The same
            // pairing, a primary index on an id column plus a unique one on a name column, recurs
            // for the room-type, transaction-head and agent tables.
            Index_Name[1] = "FO_Company_Master_UNQ_INDX"; Indx_field_Name[1] = "Name"; Prim_info[1] = false; Uniq_info[1] = true;
            // The table name passed on is this string. The label in the comment that opens the
            // block reads differently, and only this value reaches updateFile.
            data_table = "FO_Company_Master";
            // All fourteen arguments are the shared fields themselves. Once this call returns, the
            // next block starts replacing the flag arrays and resizing the rest, so this table's
            // description exists only for the length of this call.
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_Ledger()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Shrinking from 17 to 13 drops slots 13 to 16 of the previous table. Slots 0 to 12
            // still hold its values until they are overwritten below, which happens for all
            // thirteen.
            Array.Resize(ref Field_Name, 13); Array.Resize(ref Field_Type, 13); Array.Resize(ref Field_Size, 13);
            Array.Resize(ref Field_Not_Null, 13); Array.Resize(ref Allow_AutoIncrement, 13); Array.Resize(ref Allow_Default, 13); Array.Resize(ref Default_Value, 13);
            // Unlike the previous table, PropertyID is flagged not null here.
            Field_Name[0] = "PropertyID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 6; Field_Not_Null[0] = true;
            // Ref_No is an auto-increment integer and the only column of this table's single
            // primary index. Its size of 20 is passed alongside dbInteger unchanged.
            Field_Name[1] = "Ref_No"; Field_Type[1] = "dbInteger"; Field_Size[1] = 20; Field_Not_Null[1] = true; Allow_AutoIncrement[1] = true;
            // DT is the third not-null column, typed dbDate with size 8, the size every date field
            // in this method uses apart from the bill transaction tables.
            Field_Name[2] = "DT"; Field_Type[2] = "dbDate"; Field_Size[2] = 8; Field_Not_Null[2] = true;
            // PayAmount and RecAmount are the two money columns, both dbCurrency.
            Field_Name[3] = "PayAmount"; Field_Type[3] = "dbCurrency"; Field_Size[3] = 8;
            Field_Name[4] = "RecAmount"; Field_Type[4] = "dbCurrency"; Field_Size[4] = 8;
            Field_Name[5] = "Flag"; Field_Type[5] = "dbText"; Field_Size[5] = 1;
            Field_Name[6] = "CompID"; Field_Type[6] = "dbInteger"; Field_Size[6] = 8;
            Field_Name[7] = "SETTID"; Field_Type[7] = "dbInteger"; Field_Size[7] = 10;
            Field_Name[8] = "Remark"; Field_Type[8] = "dbText"; Field_Size[8] = 200;
            Field_Name[9] = "Time"; Field_Type[9] = "dbDate"; Field_Size[9] = 8;
            Field_Name[10] = "UID"; Field_Type[10] = "dbText"; Field_Size[10] = 10;
            Field_Name[11] = "Bill_No"; Field_Type[11] = "dbText"; Field_Size[11] = 20;
            Field_Name[12] = "Bill_Date"; Field_Type[12] = "dbDate"; Field_Size[12] = 8;
            // Thirteen fields, slots 0 to 12, so num_field is 12.
            num_field = 12;
            // The index arrays shrink from 2 to 1, discarding the unique Name index left by the
            // previous table. Slot 0 is then overwritten below.
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // The single index here is primary and unique on Ref_No, named after the ledger table.
            Index_Name[0] = "FO_Company_Ledger_INDX"; Indx_field_Name[0] = "Ref_No"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_Company_Ledger";
            // Same call shape as every block; only the array contents, the counts and data_table
            // differ.
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //OPERATION_LOG()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Seven fields and no flag is set in this block, so every column is nullable, none
            // auto-increments, and none has a default.
            Array.Resize(ref Field_Name, 7); Array.Resize(ref Field_Type, 7); Array.Resize(ref Field_Size, 7);
            Array.Resize(ref Field_Not_Null, 7); Array.Resize(ref Allow_AutoIncrement, 7); Array.Resize(ref Allow_Default, 7); Array.Resize(ref Default_Value, 7);
            // IPADD, UID and Type are short text columns; TRN, Remark and Ref_No are 50 wide, and
            // DT is the only date.
            Field_Name[0] = "IPADD"; Field_Type[0] = "dbText"; Field_Size[0] = 20;
            Field_Name[1] = "DT"; Field_Type[1] = "dbDate"; Field_Size[1] = 8;
            Field_Name[2] = "UID"; Field_Type[2] = "dbText"; Field_Size[2] = 10;
            Field_Name[3] = "TRN"; Field_Type[3] = "dbText"; Field_Size[3] = 50;
            Field_Name[4] = "Remark"; Field_Type[4] = "dbText"; Field_Size[4] = 50;
            Field_Name[5] = "Ref_No"; Field_Type[5] = "dbText"; Field_Size[5] = 50;
            Field_Name[6] = "Type"; Field_Type[6] = "dbText"; Field_Size[6] = 20;
            // Seven fields, so num_field is 6.
            num_field = 6;
            // The index arrays are resized to 1 even though this table declares none. That single
            // slot still holds the previous block's ledger index entry, and only the count of 0
            // passed below sets it apart from a real index.
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            // Zero indexes: the table goes to updateFile with no primary key described.
            No_of_Indexes = 0;
            // The table name carries the FO_ prefix, which the block label lacks.
            data_table = "FO_Operation_Log";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_CONFIG()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // The largest block: 69 slots, 0 to 68. The field arrays grow from 7, so slots 7 to 68
            // start empty, null names and zero sizes, until the assignments below fill each of
            // them.
            Array.Resize(ref Field_Name, 69); Array.Resize(ref Field_Type, 69); Array.Resize(ref Field_Size, 69);
            Array.Resize(ref Field_Not_Null, 69); Array.Resize(ref Allow_AutoIncrement, 69); Array.Resize(ref Allow_Default, 69); Array.Resize(ref Default_Value, 69);
            Field_Name[0] = "Bill_No"; Field_Type[0] = "dbText"; Field_Size[0] = 20;
            // Memo columns such as Transaction_Header and Transaction_Footer are passed with size
            // 0; sized text columns carry their length instead.
            Field_Name[1] = "Transaction_Header"; Field_Type[1] = "dbMemo"; Field_Size[1] = 0;
            Field_Name[2] = "Transaction_Footer"; Field_Type[2] = "dbMemo"; Field_Size[2] = 0;
            Field_Name[3] = "Reg_No"; Field_Type[3] = "dbText"; Field_Size[3] = 20;
            Field_Name[4] = "Rec_No"; Field_Type[4] = "dbText"; Field_Size[4] = 20;
            Field_Name[5] = "Pay_No"; Field_Type[5] = "dbText"; Field_Size[5] = 20;
            Field_Name[6] = "Agent_Codeon"; Field_Type[6] = "dbText"; Field_Size[6] = 10;
            Field_Name[7] = "Agent_ID"; Field_Type[7] = "dbText"; Field_Size[7] = 10;
            Field_Name[8] = "APP_Date"; Field_Type[8] = "dbDate"; Field_Size[8] = 8;
            Field_Name[9] = "Res_No"; Field_Type[9] = "dbText"; Field_Size[9] = 20;
            // Property_ID, Bill_Format, Nationality, Country and State are integer settings in
            // this row layout, not text.
            Field_Name[10] = "Property_ID"; Field_Type[10] = "dbInteger"; Field_Size[10] = 8;
            Field_Name[11] = "Bill_Format"; Field_Type[11] = "dbInteger"; Field_Size[11] = 8;
            Field_Name[12] = "Bill_Header"; Field_Type[12] = "dbMemo"; Field_Size[12] = 0;
            Field_Name[13] = "Bill_Footer"; Field_Type[13] = "dbMemo"; Field_Size[13] = 0;
            Field_Name[14] = "Nationality"; Field_Type[14] = "dbInteger"; Field_Size[14] = 8;
            Field_Name[15] = "Country"; Field_Type[15] = "dbInteger"; Field_Size[15] = 8;
            Field_Name[16] = "State"; Field_Type[16] = "dbInteger"; Field_Size[16] = 8;
            Field_Name[17] = "Checkin_Type"; Field_Type[17] = "dbText"; Field_Size[17] = 8;
            Field_Name[18] = "Default_Title"; Field_Type[18] = "dbText"; Field_Size[18] = 40;
            Field_Name[19] = "Dep_Time"; Field_Type[19] = "dbDate"; Field_Size[19] = 8;
            Field_Name[20] = "Default_MealPlan"; Field_Type[20] = "dbText"; Field_Size[20] = 8;
            Field_Name[21] = "Receipt_Footer"; Field_Type[21] = "dbMemo"; Field_Size[21] = 0;
            // Fields 22 to 35 form a run of dbBoolean switches, each with size 1: Apply_Lodging,
            // the various *_Mandatory flags and POS_Link.
            Field_Name[22] = "Apply_Lodging"; Field_Type[22] = "dbBoolean"; Field_Size[22] = 1;
            Field_Name[23] = "Address_Mandatory"; Field_Type[23] = "dbBoolean"; Field_Size[23] = 1;
            Field_Name[24] = "City_Mandatory"; Field_Type[24] = "dbBoolean"; Field_Size[24] = 1;
            Field_Name[25] = "State_Mandatory"; Field_Type[25] = "dbBoolean"; Field_Size[25] = 1;
            Field_Name[26] = "Country_Mandatory"; Field_Type[26] = "dbBoolean"; Field_Size[26] = 1;
            Field_Name[27] = "Nationality_Mandatory"; Field_Type[27] = "dbBoolean"; Field_Size[27] = 1;
            Field_Name[28] = "Sex_Mandatory"; Field_Type[28] = "dbBoolean"; Field_Size[28] = 1;
            Field_Name[29] = "Phone_Mandatory"; Field_Type[29] = "dbBoolean"; Field_Size[29] = 1;
            Field_Name[30] = "Email_Mandatory"; Field_Type[30] = "dbBoolean"; Field_Size[30] = 1;
            Field_Name[31] = "VisitP_Mandatory"; Field_Type[31] = "dbBoolean"; Field_Size[31] = 1;
            Field_Name[32] = "ID_Mandatory"; Field_Type[32] = "dbBoolean"; Field_Size[32] = 1;
            Field_Name[33] = "DOB_Mandatory"; Field_Type[33] = "dbBoolean"; Field_Size[33] = 1;
            Field_Name[34] = "DOM_Mandatory"; Field_Type[34] = "dbBoolean"; Field_Size[34] = 1;
            Field_Name[35] = "POS_Link"; Field_Type[35] = "dbBoolean"; Field_Size[35] = 1;
            // The check-in print settings come as a group: a format number plus header and footer
            // memos. Bill, receipt and C-form settings repeat that format-header-footer pattern
            // further down.
            Field_Name[36] = "CheckinPrint_Format"; Field_Type[36] = "dbInteger"; Field_Size[36] = 8;
            Field_Name[37] = "CheckinPrint_Header"; Field_Type[37] = "dbMemo"; Field_Size[37] = 0;
            Field_Name[38] = "CheckinPrint_Footer"; Field_Type[38] = "dbMemo"; Field_Size[38] = 0;
            // Slots 39 to 46 are dbLong colour settings in back and fore pairs, for the VACANT,
            // OCC, EXP and BLOCK states in that order.
            Field_Name[39] = "VACANT_BACKCOLOR"; Field_Type[39] = "dbLong"; Field_Size[39] = 8;
            Field_Name[40] = "VACANT_FORECOLOR"; Field_Type[40] = "dbLong"; Field_Size[40] = 8;
            Field_Name[41] = "OCC_BACKCOLOR"; Field_Type[41] = "dbLong"; Field_Size[41] = 8;
            Field_Name[42] = "OCC_FORECOLOR"; Field_Type[42] = "dbLong"; Field_Size[42] = 8;
            Field_Name[43] = "EXP_BACKCOLOR"; Field_Type[43] = "dbLong"; Field_Size[43] = 8;
            Field_Name[44] = "EXP_FORECOLOR"; Field_Type[44] = "dbLong"; Field_Size[44] = 8;
            Field_Name[45] = "BLOCK_BACKCOLOR"; Field_Type[45] = "dbLong"; Field_Size[45] = 8;
            Field_Name[46] = "BLOCK_FORECOLOR"; Field_Type[46] = "dbLong"; Field_Size[46] = 8;
            Field_Name[47] = "Receipt_Format"; Field_Type[47] = "dbInteger"; Field_Size[47] = 8;
            Field_Name[48] = "Transaction_Format"; Field_Type[48] = "dbInteger"; Field_Size[48] = 8;
            // Receipt_Header sits here while Receipt_Footer is back at slot 21; position in the
            // arrays follows slot order only, not any grouping by name.
            Field_Name[49] = "Receipt_Header"; Field_Type[49] = "dbMemo"; Field_Size[49] = 0;
            Field_Name[50] = "CForm_RefNo"; Field_Type[50] = "dbText"; Field_Size[50] = 10;
            Field_Name[51] = "CForm_Header"; Field_Type[51] = "dbMemo"; Field_Size[51] = 0;
            Field_Name[52] = "CForm_Footer"; Field_Type[52] = "dbMemo"; Field_Size[52] = 0;
            Field_Name[53] = "CForm_Format"; Field_Type[53] = "dbInteger"; Field_Size[53] = 0;
            Field_Name[54] = "House_Keeping"; Field_Type[54] = "dbBoolean"; Field_Size[54] = 1;
            Field_Name[55] = "Ref_By"; Field_Type[55] = "dbText"; Field_Size[55] = 20;
            // Tally_Link and Tax_Template sit among the later switches; both also name tables
            // defined near the end of this method.
            Field_Name[56] = "Tally_Link"; Field_Type[56] = "dbBoolean"; Field_Size[56] = 1;
            Field_Name[57] = "Tax_Template"; Field_Type[57] = "dbInteger"; Field_Size[57] = 8;
            Field_Name[58] = "Lodging_Departure"; Field_Type[58] = "dbBoolean"; Field_Size[58] = 1;
            Field_Name[59] = "Settlement_Mandatory"; Field_Type[59] = "dbBoolean"; Field_Size[59] = 1;
            // Otp_Auth is a boolean switch followed by three text settings, Otp_Mobile,
            // Otp_Operation and FO_Mobile, of 64, 60 and 60 characters.
            Field_Name[60] = "Otp_Auth"; Field_Type[60] = "dbBoolean"; Field_Size[60] = 1;
            Field_Name[61] = "Otp_Mobile"; Field_Type[61] = "dbText"; Field_Size[61] = 64;
            Field_Name[62] = "Otp_Operation"; Field_Type[62] = "dbText"; Field_Size[62] = 60;
            Field_Name[63] = "FO_Mobile"; Field_Type[63] = "dbText"; Field_Size[63] = 60;
            Field_Name[64] = "Lock_ArrDep"; Field_Type[64] = "dbBoolean"; Field_Size[64] = 1;
            Field_Name[65] = "Arr_Time"; Field_Type[65] = "dbDate"; Field_Size[65] = 8;
            Field_Name[66] = "Early_Arrival"; Field_Type[66] = "dbBoolean"; Field_Size[66] = 8;
            Field_Name[67] = "Bill_Split"; Field_Type[67] = "dbBoolean"; Field_Size[67] = 8;
            // Def_Folio is the last slot, 68, which is why num_field is set to 68 just below.
            Field_Name[68] = "Def_Folio"; Field_Type[68] = "dbInteger"; Field_Size[68] = 8;
            // Sixty-nine fields, slots 0 to 68, so num_field is 68.
            num_field = 68;
            // Still one index slot, carrying the same leftover entry as in the previous two
            // blocks. The count below is what tells updateFile there are none.
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 0;
            // None of the 69 fields is flagged not null or auto-increment, so this table is
            // described as all nullable columns with no key.
            data_table = "FO_Config";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);


            //FO_ROOM_TYPE_MST()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Shrinking from 69 to 6 discards every configuration slot above 5; slots 0 to 5 are
            // all reassigned below.
            Array.Resize(ref Field_Name, 6); Array.Resize(ref Field_Type, 6); Array.Resize(ref Field_Size, 6);
            Array.Resize(ref Field_Not_Null, 6); Array.Resize(ref Allow_AutoIncrement, 6); Array.Resize(ref Allow_Default, 6); Array.Resize(ref Default_Value, 6);
            // ID is typed dbLong here, where the other auto-increment id columns in this method
            // use dbInteger. It is both not null and auto-increment.
            Field_Name[0] = "ID"; Field_Type[0] = "dbLong"; Field_Size[0] = 8; Field_Not_Null[0] = true; Allow_AutoIncrement[0] = true;
            // Room_Type is the text name column, limited to 30 characters, and carries the
            // not-null flag.
            Field_Name[1] = "Room_Type"; Field_Type[1] = "dbText"; Field_Size[1] = 30; Field_Not_Null[1] = true;
            Field_Name[2] = "TotalRooms"; Field_Type[2] = "dbInteger"; Field_Size[2] = 8;
            Field_Name[3] = "Remark"; Field_Type[3] = "dbText"; Field_Size[3] = 50;
            Field_Name[4] = "Status"; Field_Type[4] = "dbText"; Field_Size[4] = 1;
            Field_Name[5] = "UPD_DATE"; Field_Type[5] = "dbDate"; Field_Size[5] = 8;
            // Six fields, so num_field is 5.
            num_field = 5;
            // The index arrays grow from 1 to 2. Slot 0 keeps the old leftover until it is
            // overwritten below; slot 1 is new and starts as null and false.
            Array.Resize(ref Indx_field_Name, 2); Array.Resize(ref Prim_info, 2); Array.Resize(ref Uniq_info, 2); Array.Resize(ref Index_Name, 2);
            No_of_Indexes = 2;
            // Primary and unique index on the long ID column.
            Index_Name[0] = "FO_ROOM_TYPE_INDX"; Indx_field_Name[0] = "ID"; Prim_info[0] = true; Uniq_info[0] = true;
            // Unique-only index on Room_Type, which keeps the text names distinct alongside the
            // numeric key.
            Index_Name[1] = "FO_ROOM_TYPE_UNQ_INDX"; Indx_field_Name[1] = "Room_Type"; Prim_info[1] = false; Uniq_info[1] = true;
            data_table = "FO_ROOM_TYPE_MST";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_ROOM_MST()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Eight fields; the arrays grow from 6, and slots 6 and 7 get fresh values below.
            Array.Resize(ref Field_Name, 8); Array.Resize(ref Field_Type, 8); Array.Resize(ref Field_Size, 8);
            Array.Resize(ref Field_Not_Null, 8); Array.Resize(ref Allow_AutoIncrement, 8); Array.Resize(ref Allow_Default, 8); Array.Resize(ref Default_Value, 8);
            // RoomNo is text up to 20 characters and not null; it is also the whole primary key of
            // this table.
            Field_Name[0] = "RoomNo"; Field_Type[0] = "dbText"; Field_Size[0] = 20; Field_Not_Null[0] = true;
            // Room_Type is dbInteger in this table, while in the room-type table the same name is
            // the text column and the key is ID.
            Field_Name[1] = "Room_Type"; Field_Type[1] = "dbInteger"; Field_Size[1] = 30; Field_Not_Null[1] = true;
            Field_Name[2] = "Floor"; Field_Type[2] = "dbInteger"; Field_Size[2] = 8;
            Field_Name[3] = "Remark"; Field_Type[3] = "dbText"; Field_Size[3] = 50;
            Field_Name[4] = "Status"; Field_Type[4] = "dbText"; Field_Size[4] = 1;
            Field_Name[5] = "UPD_DATE"; Field_Type[5] = "dbDate"; Field_Size[5] = 8;
            Field_Name[6] = "ROOM_STATUS"; Field_Type[6] = "dbText"; Field_Size[6] = 1;
            // Property_ID is the last slot and not null, yet the primary index below is on RoomNo
            // alone, so it takes no part in the key.
            Field_Name[7] = "Property_ID"; Field_Type[7] = "dbInteger"; Field_Size[7] = 6; Field_Not_Null[7] = true;
            // Eight fields, so num_field is 7.
            num_field = 7;
            // The index arrays shrink back to 1, discarding the room-type table's unique name
            // index from slot 1.
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // With RoomNo alone as the key, two rows with the same RoomNo are described as a key
            // clash even when their Property_ID values differ.
            Index_Name[0] = "FO_ROOM_MST_INDX"; Indx_field_Name[0] = "RoomNo"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_ROOM_MST";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_TRANSACTION_HEAD_MST()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Eleven fields, slots 0 to 10, all reassigned below.
            Array.Resize(ref Field_Name, 11); Array.Resize(ref Field_Type, 11); Array.Resize(ref Field_Size, 11);
            Array.Resize(ref Field_Not_Null, 11); Array.Resize(ref Allow_AutoIncrement, 11); Array.Resize(ref Allow_Default, 11); Array.Resize(ref Default_Value, 11);
            // Code is the auto-increment integer key of this table and is not null.
            Field_Name[0] = "Code"; Field_Type[0] = "dbInteger"; Field_Size[0] = 12; Field_Not_Null[0] = true; Allow_AutoIncrement[0] = true;
            // Name is not null and, through the second index below, unique.
            Field_Name[1] = "Name"; Field_Type[1] = "dbText"; Field_Size[1] = 30; Field_Not_Null[1] = true;
            Field_Name[2] = "Remark"; Field_Type[2] = "dbText"; Field_Size[2] = 50;
            Field_Name[3] = "Tax_Stru"; Field_Type[3] = "dbText"; Field_Size[3] = 8;
            // Current_No is text of 20, not a number, so any numbering kept in it is stored as a
            // string.
            Field_Name[4] = "Current_No"; Field_Type[4] = "dbText"; Field_Size[4] = 20;
            Field_Name[5] = "HSN"; Field_Type[5] = "dbText"; Field_Size[5] = 10;
            // ORD is the only other integer column; Status and Series_On are single-character
            // text.
            Field_Name[6] = "ORD"; Field_Type[6] = "dbInteger"; Field_Size[6] = 8;
            Field_Name[7] = "Status"; Field_Type[7] = "dbText"; Field_Size[7] = 1;
            Field_Name[8] = "UPD_DATE"; Field_Type[8] = "dbDate"; Field_Size[8] = 8;
            Field_Name[9] = "Head"; Field_Type[9] = "dbText"; Field_Size[9] = 20;
            Field_Name[10] = "Series_On"; Field_Type[10] = "dbText"; Field_Size[10] = 1;
            // Eleven fields, so num_field is 10.
            num_field = 10;
            // Two index slots again: a primary key and a unique name, as in the room-type block.
            Array.Resize(ref Indx_field_Name, 2); Array.Resize(ref Prim_info, 2); Array.Resize(ref Uniq_info, 2); Array.Resize(ref Index_Name, 2);
            No_of_Indexes = 2;
            // Primary and unique index on Code.
            Index_Name[0] = "FO_TRANSACTION_HEAD_MST_INDX"; Indx_field_Name[0] = "Code"; Prim_info[0] = true; Uniq_info[0] = true;
            // Unique-only index on Name.
            Index_Name[1] = "FO_TRANSACTION_UNQ_HEAD_MST_INDX"; Indx_field_Name[1] = "Name"; Prim_info[1] = false; Uniq_info[1] = true;
            data_table = "FO_TRANSACTION_HEAD_MST";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_TRANSACTION_SUB_HEAD_MST()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Twelve fields; growing from 11 adds slot 11, which is assigned below with the rest.
            Array.Resize(ref Field_Name, 12); Array.Resize(ref Field_Type, 12); Array.Resize(ref Field_Size, 12);
            Array.Resize(ref Field_Not_Null, 12); Array.Resize(ref Allow_AutoIncrement, 12); Array.Resize(ref Allow_Default, 12); Array.Resize(ref Default_Value, 12);
            // Code is dbText and not null here, unlike the integer auto-increment Code of the
            // transaction-head table above.
            Field_Name[0] = "Code"; Field_Type[0] = "dbText"; Field_Size[0] = 12; Field_Not_Null[0] = true;
            Field_Name[1] = "Name"; Field_Type[1] = "dbText"; Field_Size[1] = 40; Field_Not_Null[1] = true;
            // Head is a not-null text column of 12 and the second part of this table's composite
            // key.
            Field_Name[2] = "Head"; Field_Type[2] = "dbText"; Field_Size[2] = 12; Field_Not_Null[2] = true;
            // Rate, and Rate1 to Rate4 further down, are the five dbDouble columns of this table.
            Field_Name[3] = "Rate"; Field_Type[3] = "dbDouble"; Field_Size[3] = 8;
            Field_Name[4] = "Tax_Stru"; Field_Type[4] = "dbText"; Field_Size[4] = 8;
            Field_Name[5] = "ISOPEN"; Field_Type[5] = "dbBoolean"; Field_Size[5] = 1;
            // Status is dbBoolean in this table, where most tables in this method use a
            // one-character text Status.
            Field_Name[6] = "Status"; Field_Type[6] = "dbBoolean"; Field_Size[6] = 1;
            Field_Name[7] = "UPD_DATE"; Field_Type[7] = "dbDate"; Field_Size[7] = 8;
            Field_Name[8] = "Rate1"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;
            Field_Name[9] = "Rate2"; Field_Type[9] = "dbDouble"; Field_Size[9] = 8;
            Field_Name[10] = "Rate3"; Field_Type[10] = "dbDouble"; Field_Size[10] = 8;
            Field_Name[11] = "Rate4"; Field_Type[11] = "dbDouble"; Field_Size[11] = 8;
            // Twelve fields, so num_field is 11.
            num_field = 11;
            // One index slot; slot 1 from the previous block is dropped by the shrink.
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Indx_field_Name takes a comma-separated list as one string, so this single index
            // spans two columns. For example, rows with Code "A" and Head "1", and Code "A" and
            // Head "2", have different keys.
            Index_Name[0] = "FO_TRANSACTION_SUB_HEAD_MST_INDX"; Indx_field_Name[0] = "Code,Head"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_TRANSACTION_SUB_HEAD_MST";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_Agent()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Eleven fields, slots 0 to 10.
            Array.Resize(ref Field_Name, 11); Array.Resize(ref Field_Type, 11); Array.Resize(ref Field_Size, 11);
            Array.Resize(ref Field_Not_Null, 11); Array.Resize(ref Allow_AutoIncrement, 11); Array.Resize(ref Allow_Default, 11); Array.Resize(ref Default_Value, 11);
            // Code is an auto-increment not-null integer, the same shape as the transaction-head
            // key.
            Field_Name[0] = "Code"; Field_Type[0] = "dbInteger"; Field_Size[0] = 12; Field_Not_Null[0] = true; Allow_AutoIncrement[0] = true;
            Field_Name[1] = "Name"; Field_Type[1] = "dbText"; Field_Size[1] = 50; Field_Not_Null[1] = true;
            // Address is one 300-character text column here, while the company table above splits
            // the address over three lines of 50.
            Field_Name[2] = "Address"; Field_Type[2] = "dbText"; Field_Size[2] = 300;
            Field_Name[3] = "City"; Field_Type[3] = "dbInteger"; Field_Size[3] = 8;
            Field_Name[4] = "GSTIN"; Field_Type[4] = "dbText"; Field_Size[4] = 20;
            Field_Name[5] = "CONT_PERSON"; Field_Type[5] = "dbText"; Field_Size[5] = 50;
            Field_Name[6] = "Phone"; Field_Type[6] = "dbText"; Field_Size[6] = 20;
            Field_Name[7] = "Email"; Field_Type[7] = "dbText"; Field_Size[7] = 50;
            // State is an integer column here with a size of 1, while the company table gives
            // STATE a size of 8.
            Field_Name[8] = "State"; Field_Type[8] = "dbInteger"; Field_Size[8] = 1;
            Field_Name[9] = "Pin"; Field_Type[9] = "dbText"; Field_Size[9] = 6;
            Field_Name[10] = "Status"; Field_Type[10] = "dbText"; Field_Size[10] = 1;
            // Eleven fields, so num_field is 10.
            num_field = 10;
            // Back to two index slots for a primary key plus unique name.
            Array.Resize(ref Indx_field_Name, 2); Array.Resize(ref Prim_info, 2); Array.Resize(ref Uniq_info, 2); Array.Resize(ref Index_Name, 2);
            No_of_Indexes = 2;
            // Primary and unique on Code.
            Index_Name[0] = "FO_Agent_MST_INDX"; Indx_field_Name[0] = "Code"; Prim_info[0] = true; Uniq_info[0] = true;
            // Unique-only on Name, so agent names are described as distinct.
            Index_Name[1] = "FO_Agent_MST_UNQ_INDX"; Indx_field_Name[1] = "Name"; Prim_info[1] = false; Uniq_info[1] = true;
            data_table = "FO_Agent_MST";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_REC_TRN()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Sixteen fields, slots 0 to 15.
            Array.Resize(ref Field_Name, 16); Array.Resize(ref Field_Type, 16); Array.Resize(ref Field_Size, 16);
            Array.Resize(ref Field_Not_Null, 16); Array.Resize(ref Allow_AutoIncrement, 16); Array.Resize(ref Allow_Default, 16); Array.Resize(ref Default_Value, 16);
            // REF_NO is not-null text up to 20 characters and the first column of the key.
            Field_Name[0] = "REF_NO"; Field_Type[0] = "dbText"; Field_Size[0] = 20; Field_Not_Null[0] = true;
            // TRN_TYPE is not null and at most 3 characters.
            Field_Name[1] = "TRN_TYPE"; Field_Type[1] = "dbText"; Field_Size[1] = 3; Field_Not_Null[1] = true;
            // AMOUNT is dbDouble here, while the ledger table above stores money as dbCurrency.
            Field_Name[2] = "AMOUNT"; Field_Type[2] = "dbDouble"; Field_Size[2] = 8;
            Field_Name[3] = "PAY_MODE"; Field_Type[3] = "dbText"; Field_Size[3] = 10;
            Field_Name[4] = "GR_NO"; Field_Type[4] = "dbText"; Field_Size[4] = 20;
            Field_Name[5] = "BILL_No"; Field_Type[5] = "dbText"; Field_Size[5] = 20;
            Field_Name[6] = "Remark"; Field_Type[6] = "dbText"; Field_Size[6] = 50;
            Field_Name[7] = "UID"; Field_Type[7] = "dbText"; Field_Size[7] = 10;
            Field_Name[8] = "Status"; Field_Type[8] = "dbText"; Field_Size[8] = 1;
            Field_Name[9] = "DT"; Field_Type[9] = "dbDate"; Field_Size[9] = 8;
            // Property_ID is not null and the second key column; its size here is 6.
            Field_Name[10] = "Property_ID"; Field_Type[10] = "dbInteger"; Field_Size[10] = 6; Field_Not_Null[10] = true;
            Field_Name[11] = "Res_No"; Field_Type[11] = "dbText"; Field_Size[11] = 20;
            Field_Name[12] = "CompID"; Field_Type[12] = "dbText"; Field_Size[12] = 12;
            Field_Name[13] = "GuestID"; Field_Type[13] = "dbText"; Field_Size[13] = 12;
            Field_Name[14] = "Time"; Field_Type[14] = "dbDate"; Field_Size[14] = 8;
            Field_Name[15] = "Room_No"; Field_Type[15] = "dbText"; Field_Size[15] = 20;
            // Sixteen fields, so num_field is 15.
            num_field = 15;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // The key is REF_NO plus Property_ID, so the same REF_NO can appear once for each
            // property.
            Index_Name[0] = "FO_REC_TRN_INDX"; Indx_field_Name[0] = "REF_NO,Property_ID"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_REC_TRN";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_REC_TRN_HIS()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Seventeen fields: the same columns as the previous table with Edit_No inserted at
            // slot 11. Every column after it moves up one; for example, Res_No is slot 11 above
            // and slot 12 here.
            Array.Resize(ref Field_Name, 17); Array.Resize(ref Field_Type, 17); Array.Resize(ref Field_Size, 17);
            Array.Resize(ref Field_Not_Null, 17); Array.Resize(ref Allow_AutoIncrement, 17); Array.Resize(ref Allow_Default, 17); Array.Resize(ref Default_Value, 17);
            Field_Name[0] = "REF_NO"; Field_Type[0] = "dbText"; Field_Size[0] = 20; Field_Not_Null[0] = true;
            Field_Name[1] = "TRN_TYPE"; Field_Type[1] = "dbText"; Field_Size[1] = 3; Field_Not_Null[1] = true;
            Field_Name[2] = "AMOUNT"; Field_Type[2] = "dbDouble"; Field_Size[2] = 8;
            Field_Name[3] = "PAY_MODE"; Field_Type[3] = "dbText"; Field_Size[3] = 10;
            Field_Name[4] = "GR_NO"; Field_Type[4] = "dbText"; Field_Size[4] = 20;
            Field_Name[5] = "BILL_No"; Field_Type[5] = "dbText"; Field_Size[5] = 20;
            Field_Name[6] = "Remark"; Field_Type[6] = "dbText"; Field_Size[6] = 50;
            Field_Name[7] = "UID"; Field_Type[7] = "dbText"; Field_Size[7] = 10;
            Field_Name[8] = "Status"; Field_Type[8] = "dbText"; Field_Size[8] = 1;
            Field_Name[9] = "DT"; Field_Type[9] = "dbDate"; Field_Size[9] = 8;
            // Property_ID has size 8 here, against 6 in the previous table.
            Field_Name[10] = "Property_ID"; Field_Type[10] = "dbInteger"; Field_Size[10] = 8; Field_Not_Null[10] = true;
            // Edit_No is a not-null integer and the third key column.
            Field_Name[11] = "Edit_No"; Field_Type[11] = "dbInteger"; Field_Size[11] = 8; Field_Not_Null[11] = true;
            Field_Name[12] = "Res_No"; Field_Type[12] = "dbText"; Field_Size[12] = 20;
            Field_Name[13] = "CompID"; Field_Type[13] = "dbText"; Field_Size[13] = 12;
            Field_Name[14] = "GuestID"; Field_Type[14] = "dbText"; Field_Size[14] = 12;
            Field_Name[15] = "Time"; Field_Type[15] = "dbDate"; Field_Size[15] = 8;
            Field_Name[16] = "Room_No"; Field_Type[16] = "dbText"; Field_Size[16] = 20;
            // Seventeen fields, so num_field is 16.
            num_field = 16;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Rows that share REF_NO and Property_ID are told apart by Edit_No, so one reference
            // can have several rows here but only one in the previous table.
            Index_Name[0] = "FO_REC_TRN_HIS_INDX"; Indx_field_Name[0] = "REF_NO,Property_ID,Edit_No"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_REC_TRN_HIS";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_CHECKIN()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Twenty-two fields, slots 0 to 21.
            Array.Resize(ref Field_Name, 22); Array.Resize(ref Field_Type, 22); Array.Resize(ref Field_Size, 22);
            Array.Resize(ref Field_Not_Null, 22); Array.Resize(ref Allow_AutoIncrement, 22); Array.Resize(ref Allow_Default, 22); Array.Resize(ref Default_Value, 22);
            // GR_NO is not-null text and the first key column.
            Field_Name[0] = "GR_NO"; Field_Type[0] = "dbText"; Field_Size[0] = 20; Field_Not_Null[0] = true;
            Field_Name[1] = "BILL_NO"; Field_Type[1] = "dbText"; Field_Size[1] = 20;
            // Arrival is split into ARRIVAL_DATE and ARRIVAL_TIME, both dbDate; expected departure
            // and actual departure are split the same way further down.
            Field_Name[2] = "ARRIVAL_DATE"; Field_Type[2] = "dbDate"; Field_Size[2] = 8;
            Field_Name[3] = "ARRIVAL_TIME"; Field_Type[3] = "dbDate"; Field_Size[3] = 8;
            Field_Name[4] = "C_TYPE"; Field_Type[4] = "dbText"; Field_Size[4] = 1;
            Field_Name[5] = "UID"; Field_Type[5] = "dbText"; Field_Size[5] = 10;
            Field_Name[6] = "BOOKING_NO"; Field_Type[6] = "dbText"; Field_Size[6] = 20;
            Field_Name[7] = "RATE_TYPE"; Field_Type[7] = "dbText"; Field_Size[7] = 1;
            Field_Name[8] = "FD_DISC"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;
            Field_Name[9] = "VISIT_PURPOSE"; Field_Type[9] = "dbText"; Field_Size[9] = 50;
            Field_Name[10] = "REMARK"; Field_Type[10] = "dbText"; Field_Size[10] = 100;
            Field_Name[11] = "ABOUT"; Field_Type[11] = "dbText"; Field_Size[11] = 100;
            Field_Name[12] = "STATUS"; Field_Type[12] = "dbText"; Field_Size[12] = 1;
            Field_Name[13] = "EXP_DEP"; Field_Type[13] = "dbDate"; Field_Size[13] = 8;
            Field_Name[14] = "EXP_TIME"; Field_Type[14] = "dbDate"; Field_Size[14] = 8;
            Field_Name[15] = "DEP_DATE"; Field_Type[15] = "dbDate"; Field_Size[15] = 8;
            Field_Name[16] = "DEP_TIME"; Field_Type[16] = "dbDate"; Field_Size[16] = 8;
            // DT is not null, the only date column in this table with that flag.
            Field_Name[17] = "DT"; Field_Type[17] = "dbDate"; Field_Size[17] = 8; Field_Not_Null[17] = true;
            // Property_ID is not null, size 6, and the second key column.
            Field_Name[18] = "Property_ID"; Field_Type[18] = "dbInteger"; Field_Size[18] = 6; Field_Not_Null[18] = true;
            Field_Name[19] = "AGENTID"; Field_Type[19] = "dbText"; Field_Size[19] = 8;
            Field_Name[20] = "CO_UID"; Field_Type[20] = "dbText"; Field_Size[20] = 10;
            // Folio is an integer; the configuration table's Def_Folio and the folio tables near
            // the end use the same name stem.
            Field_Name[21] = "Folio"; Field_Type[21] = "dbInteger"; Field_Size[21] = 8;
            // Twenty-two fields, so num_field is 21.
            num_field = 21;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Composite key of GR_NO and Property_ID.
            Index_Name[0] = "FO_CHECKIN_INDX"; Indx_field_Name[0] = "GR_NO,Property_ID"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_CHECKIN";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_CHECKIN_DETAIL()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Twenty-one fields; shrinking from 22 drops slot 21 of the previous table.
            Array.Resize(ref Field_Name, 21); Array.Resize(ref Field_Type, 21); Array.Resize(ref Field_Size, 21);
            Array.Resize(ref Field_Not_Null, 21); Array.Resize(ref Allow_AutoIncrement, 21); Array.Resize(ref Allow_Default, 21); Array.Resize(ref Default_Value, 21);
            Field_Name[0] = "GR_NO"; Field_Type[0] = "dbText"; Field_Size[0] = 20; Field_Not_Null[0] = true;
            Field_Name[1] = "DT"; Field_Type[1] = "dbDate"; Field_Size[1] = 8;
            // Room_No is not null here and the second key column.
            Field_Name[2] = "Room_No"; Field_Type[2] = "dbText"; Field_Size[2] = 20; Field_Not_Null[2] = true;
            Field_Name[3] = "MEAL_PLAN"; Field_Type[3] = "dbText"; Field_Size[3] = 3;
            // ADULT and MINOR are integers; TARIFF, ST_TARIFF, EXTRA_BED and DISC are doubles.
            Field_Name[4] = "ADULT"; Field_Type[4] = "dbInteger"; Field_Size[4] = 8;
            Field_Name[5] = "MINOR"; Field_Type[5] = "dbInteger"; Field_Size[5] = 8;
            Field_Name[6] = "TARIFF"; Field_Type[6] = "dbDouble"; Field_Size[6] = 8;
            Field_Name[7] = "ST_TARIFF"; Field_Type[7] = "dbDouble"; Field_Size[7] = 8;
            Field_Name[8] = "EXTRA_BED"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;
            Field_Name[9] = "TAX_STRU"; Field_Type[9] = "dbText"; Field_Size[9] = 12;
            Field_Name[10] = "DISC"; Field_Type[10] = "dbDouble"; Field_Size[10] = 8;
            Field_Name[11] = "GUESTID"; Field_Type[11] = "dbText"; Field_Size[11] = 12;
            Field_Name[12] = "COMPID"; Field_Type[12] = "dbText"; Field_Size[12] = 12;
            Field_Name[13] = "Property_ID"; Field_Type[13] = "dbInteger"; Field_Size[13] = 6; Field_Not_Null[13] = true;
            // SN is a not-null integer and the last key column.
            Field_Name[14] = "SN"; Field_Type[14] = "dbInteger"; Field_Size[14] = 8; Field_Not_Null[14] = true;
            Field_Name[15] = "Status"; Field_Type[15] = "dbText"; Field_Size[15] = 6;
            Field_Name[16] = "Arr_Date"; Field_Type[16] = "dbDate"; Field_Size[16] = 8;
            Field_Name[17] = "Dep_Date"; Field_Type[17] = "dbDate"; Field_Size[17] = 8;
            Field_Name[18] = "Arr_Time"; Field_Type[18] = "dbDate"; Field_Size[18] = 8;
            Field_Name[19] = "Dep_Time"; Field_Type[19] = "dbDate"; Field_Size[19] = 8;
            Field_Name[20] = "Exp_Date"; Field_Type[20] = "dbDate"; Field_Size[20] = 8;
            // Twenty-one fields, so num_field is 20.
            num_field = 20;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Four-column key: GR_NO, Room_No, Property_ID, SN. Two rows for the same GR_NO and
            // room differ only by SN.
            Index_Name[0] = "FO_Checkin_Detail_INDX"; Indx_field_Name[0] = "GR_NO,Room_No,Property_ID,SN"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_Checkin_Detail";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_Checkin_PAX_Detail()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Fourteen fields and no flag set, so every column is nullable.
            Array.Resize(ref Field_Name, 14); Array.Resize(ref Field_Type, 14); Array.Resize(ref Field_Size, 14);
            Array.Resize(ref Field_Not_Null, 14); Array.Resize(ref Allow_AutoIncrement, 14); Array.Resize(ref Allow_Default, 14); Array.Resize(ref Default_Value, 14);
            Field_Name[0] = "GR_NO"; Field_Type[0] = "dbText"; Field_Size[0] = 20;
            Field_Name[1] = "DT"; Field_Type[1] = "dbDate"; Field_Size[1] = 8;
            Field_Name[2] = "Room_No"; Field_Type[2] = "dbText"; Field_Size[2] = 20;
            Field_Name[3] = "GUESTName"; Field_Type[3] = "dbText"; Field_Size[3] = 40;
            // Property_ID is not flagged not null in this table, unlike the other check-in tables.
            Field_Name[4] = "Property_ID"; Field_Type[4] = "dbInteger"; Field_Size[4] = 6;
            Field_Name[5] = "SN"; Field_Type[5] = "dbInteger"; Field_Size[5] = 6;
            Field_Name[6] = "Address"; Field_Type[6] = "dbText"; Field_Size[6] = 200;
            Field_Name[7] = "Sex"; Field_Type[7] = "dbText"; Field_Size[7] = 10;
            // Age is text, not a number, limited to 10 characters.
            Field_Name[8] = "Age"; Field_Type[8] = "dbText"; Field_Size[8] = 10;
            Field_Name[9] = "Nationality"; Field_Type[9] = "dbText"; Field_Size[9] = 10;
            Field_Name[10] = "Relation"; Field_Type[10] = "dbText"; Field_Size[10] = 40;
            Field_Name[11] = "ID_TYPE"; Field_Type[11] = "dbText"; Field_Size[11] = 20;
            Field_Name[12] = "ID_NO"; Field_Type[12] = "dbText"; Field_Size[12] = 20;
            Field_Name[13] = "Title"; Field_Type[13] = "dbText"; Field_Size[13] = 20;
            // Fourteen fields, so num_field is 13.
            num_field = 13;
            // The only block that resizes the index arrays to 0. Every other index-less table
            // keeps one leftover slot; here they are passed empty.
            Array.Resize(ref Indx_field_Name, 0); Array.Resize(ref Prim_info, 0); Array.Resize(ref Uniq_info, 0); Array.Resize(ref Index_Name, 0);
            // With the arrays at length 0, a count of 0 matches their length exactly.
            No_of_Indexes = 0;
            data_table = "FO_Checkin_PAX_Detail";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_BILL_TRN()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Twenty fields, slots 0 to 19.
            Array.Resize(ref Field_Name, 20); Array.Resize(ref Field_Type, 20); Array.Resize(ref Field_Size, 20);
            Array.Resize(ref Field_Not_Null, 20); Array.Resize(ref Allow_AutoIncrement, 20); Array.Resize(ref Allow_Default, 20); Array.Resize(ref Default_Value, 20);
            // TRN_REFNO is not-null text and the first key column.
            Field_Name[0] = "TRN_REFNO"; Field_Type[0] = "dbText"; Field_Size[0] = 20; Field_Not_Null[0] = true;
            Field_Name[1] = "DT"; Field_Type[1] = "dbDate"; Field_Size[1] = 3; Field_Not_Null[1] = true;
            Field_Name[2] = "MOD_CODE"; Field_Type[2] = "dbText"; Field_Size[2] = 1;
            // Amount is dbCurrency, while the discount and tax columns after it (DISC, CGST, SGST,
            // IGST, CESS) are dbDouble.
            Field_Name[3] = "Amount"; Field_Type[3] = "dbCurrency"; Field_Size[3] = 10;
            Field_Name[4] = "TAX_STRU"; Field_Type[4] = "dbText"; Field_Size[4] = 12;
            Field_Name[5] = "DISC"; Field_Type[5] = "dbDouble"; Field_Size[5] = 8;
            Field_Name[6] = "CGST"; Field_Type[6] = "dbDouble"; Field_Size[6] = 8;
            Field_Name[7] = "SGST"; Field_Type[7] = "dbDouble"; Field_Size[7] = 8;
            Field_Name[8] = "IGST"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;
            Field_Name[9] = "CESS"; Field_Type[9] = "dbDouble"; Field_Size[9] = 8;
            Field_Name[10] = "REMARK"; Field_Type[10] = "dbText"; Field_Size[10] = 50;
            // Property_ID is not null and the second key column.
            Field_Name[11] = "Property_ID"; Field_Type[11] = "dbInteger"; Field_Size[11] = 6; Field_Not_Null[11] = true;
            Field_Name[12] = "REG_NO"; Field_Type[12] = "dbText"; Field_Size[12] = 20;
            Field_Name[13] = "UID"; Field_Type[13] = "dbText"; Field_Size[13] = 10;
            Field_Name[14] = "TRN_TYPE"; Field_Type[14] = "dbText"; Field_Size[14] = 10;
            Field_Name[15] = "TRN_TIME"; Field_Type[15] = "dbDate"; Field_Size[15] = 8;
            Field_Name[16] = "Status"; Field_Type[16] = "dbText"; Field_Size[16] = 1;
            Field_Name[17] = "Room_No"; Field_Type[17] = "dbText"; Field_Size[17] = 20;
            Field_Name[18] = "Flag"; Field_Type[18] = "dbText"; Field_Size[18] = 1;
            Field_Name[19] = "Bill_No"; Field_Type[19] = "dbText"; Field_Size[19] = 20;
            // Twenty fields, so num_field is 19.
            num_field = 19;
            // The index arrays come in at length 0 from the previous block, so this resize creates
            // one fresh slot of null and false, which the next line fills in.
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Key of TRN_REFNO and Property_ID.
            Index_Name[0] = "FO_BILL_TRN_INDX"; Indx_field_Name[0] = "TRN_REFNO,Property_ID"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_BILL_TRN";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_BILL_TRN_HIS()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Twenty-one fields: the previous table's columns with Edit_No inserted at slot 18, so
            // Flag moves from 18 to 19 and Bill_No from 19 to 20.
            Array.Resize(ref Field_Name, 21); Array.Resize(ref Field_Type, 21); Array.Resize(ref Field_Size, 21);
            Array.Resize(ref Field_Not_Null, 21); Array.Resize(ref Allow_AutoIncrement, 21); Array.Resize(ref Allow_Default, 21); Array.Resize(ref Default_Value, 21);
            Field_Name[0] = "TRN_REFNO"; Field_Type[0] = "dbText"; Field_Size[0] = 20; Field_Not_Null[0] = true;
            Field_Name[1] = "DT"; Field_Type[1] = "dbDate"; Field_Size[1] = 3; Field_Not_Null[1] = true;
            Field_Name[2] = "MOD_CODE"; Field_Type[2] = "dbText"; Field_Size[2] = 1;
            Field_Name[3] = "Amount"; Field_Type[3] = "dbCurrency"; Field_Size[3] = 10;
            Field_Name[4] = "TAX_STRU"; Field_Type[4] = "dbText"; Field_Size[4] = 12;
            Field_Name[5] = "DISC"; Field_Type[5] = "dbDouble"; Field_Size[5] = 8;
            Field_Name[6] = "CGST"; Field_Type[6] = "dbDouble"; Field_Size[6] = 8;
            Field_Name[7] = "SGST"; Field_Type[7] = "dbDouble"; Field_Size[7] = 8;
            Field_Name[8] = "IGST"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;
            Field_Name[9] = "CESS"; Field_Type[9] = "dbDouble"; Field_Size[9] = 8;
            Field_Name[10] = "REMARK"; Field_Type[10] = "dbText"; Field_Size[10] = 50;
            // Property_ID has size 8 here against 6 in the previous table.
            Field_Name[11] = "Property_ID"; Field_Type[11] = "dbInteger"; Field_Size[11] = 8; Field_Not_Null[11] = true;
            Field_Name[12] = "REG_NO"; Field_Type[12] = "dbText"; Field_Size[12] = 20;
            Field_Name[13] = "UID"; Field_Type[13] = "dbText"; Field_Size[13] = 10;
            Field_Name[14] = "TRN_TYPE"; Field_Type[14] = "dbText"; Field_Size[14] = 10;
            Field_Name[15] = "TRN_TIME"; Field_Type[15] = "dbDate"; Field_Size[15] = 8;
            Field_Name[16] = "Status"; Field_Type[16] = "dbText"; Field_Size[16] = 1;
            Field_Name[17] = "Room_No"; Field_Type[17] = "dbText"; Field_Size[17] = 20;
            // Edit_No is a not-null integer and the third key column.
            Field_Name[18] = "Edit_No"; Field_Type[18] = "dbInteger"; Field_Size[18] = 8; Field_Not_Null[18] = true;
            Field_Name[19] = "Flag"; Field_Type[19] = "dbText"; Field_Size[19] = 1;
            Field_Name[20] = "Bill_No"; Field_Type[20] = "dbText"; Field_Size[20] = 20;
            // Twenty-one fields, so num_field is 20.
            num_field = 20;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // The key adds Edit_No to TRN_REFNO and Property_ID, the same extension as for the
            // receipt history table.
            Index_Name[0] = "FO_BILL_TRN_HIS_INDX"; Indx_field_Name[0] = "TRN_REFNO,Property_ID,Edit_No"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_BILL_TRN_HIS";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_BILL_MST()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Eighteen fields, slots 0 to 17.
            Array.Resize(ref Field_Name, 18); Array.Resize(ref Field_Type, 18); Array.Resize(ref Field_Size, 18);
            Array.Resize(ref Field_Not_Null, 18); Array.Resize(ref Allow_AutoIncrement, 18); Array.Resize(ref Allow_Default, 18); Array.Resize(ref Default_Value, 18);
            // Bill_No, Reg_No and DT are the three leading not-null columns; only Bill_No also
            // appears in the key.
            Field_Name[0] = "Bill_No"; Field_Type[0] = "dbText"; Field_Size[0] = 20; Field_Not_Null[0] = true;
            Field_Name[1] = "Reg_No"; Field_Type[1] = "dbText"; Field_Size[1] = 20; Field_Not_Null[1] = true;
            Field_Name[2] = "DT"; Field_Type[2] = "dbDate"; Field_Size[2] = 8; Field_Not_Null[2] = true;
            // Amount, Discount and the four tax columns are dbDouble here, while the line-level
            // transaction table stores Amount as dbCurrency.
            Field_Name[3] = "Amount"; Field_Type[3] = "dbDouble"; Field_Size[3] = 8;
            Field_Name[4] = "Discount"; Field_Type[4] = "dbDouble"; Field_Size[4] = 8;
            Field_Name[5] = "Status"; Field_Type[5] = "dbText"; Field_Size[5] = 1;
            Field_Name[6] = "CGST"; Field_Type[6] = "dbDouble"; Field_Size[6] = 8;
            Field_Name[7] = "SGST"; Field_Type[7] = "dbDouble"; Field_Size[7] = 8;
            Field_Name[8] = "IGST"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;
            Field_Name[9] = "CESS"; Field_Type[9] = "dbDouble"; Field_Size[9] = 8;
            // Property_ID is not null and the second key column.
            Field_Name[10] = "Property_ID"; Field_Type[10] = "dbInteger"; Field_Size[10] = 8; Field_Not_Null[10] = true;
            Field_Name[11] = "UID"; Field_Type[11] = "dbText"; Field_Size[11] = 10;
            Field_Name[12] = "TRN_TIME"; Field_Type[12] = "dbDate"; Field_Size[12] = 8;
            Field_Name[13] = "Remark"; Field_Type[13] = "dbText"; Field_Size[13] = 50;
            Field_Name[14] = "Total"; Field_Type[14] = "dbDouble"; Field_Size[14] = 8;
            // IS_Split and IS_Food are booleans; Main_Bill_No is text of the same width as
            // Bill_No.
            Field_Name[15] = "IS_Split"; Field_Type[15] = "dbBoolean"; Field_Size[15] = 1;
            Field_Name[16] = "IS_Food"; Field_Type[16] = "dbBoolean"; Field_Size[16] = 1;
            Field_Name[17] = "Main_Bill_No"; Field_Type[17] = "dbText"; Field_Size[17] = 20;
            // Eighteen fields, so num_field is 17.
            num_field = 17;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Key of Bill_No and Property_ID, so bill numbers can repeat across properties.
            Index_Name[0] = "FO_BILL_MST_INDX"; Indx_field_Name[0] = "Bill_No,Property_ID"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_BILL_MST";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_TRN_TAX()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Seven fields.
            Array.Resize(ref Field_Name, 7); Array.Resize(ref Field_Type, 7); Array.Resize(ref Field_Size, 7);
            Array.Resize(ref Field_Not_Null, 7); Array.Resize(ref Allow_AutoIncrement, 7); Array.Resize(ref Allow_Default, 7); Array.Resize(ref Default_Value, 7);
            // Every field except TAXPER is flagged not null; the first four also form the key.
            Field_Name[0] = "PROPERTY_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "TRN_REFNO"; Field_Type[1] = "dbText"; Field_Size[1] = 20; Field_Not_Null[1] = true;
            Field_Name[2] = "DT"; Field_Type[2] = "dbDate"; Field_Size[2] = 8; Field_Not_Null[2] = true;
            Field_Name[3] = "TAXCODE"; Field_Type[3] = "dbText"; Field_Size[3] = 10; Field_Not_Null[3] = true;
            // TAXONAMT and TAXAMT are dbCurrency and TAXPER is dbDouble in this table.
            Field_Name[4] = "TAXONAMT"; Field_Type[4] = "dbCurrency"; Field_Size[4] = 8; Field_Not_Null[4] = true;
            Field_Name[5] = "TAXAMT"; Field_Type[5] = "dbCurrency"; Field_Size[5] = 8; Field_Not_Null[5] = true;
            Field_Name[6] = "TAXPER"; Field_Type[6] = "dbDouble"; Field_Size[6] = 8;
            // Seven fields, so num_field is 6.
            num_field = 6;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Four-column key in the order PROPERTY_ID, TRN_REFNO, DT, TAXCODE, so one reference
            // can carry one row per tax code per date.
            Index_Name[0] = "FO_TRN_TAX_INDX"; Indx_field_Name[0] = "PROPERTY_ID,TRN_REFNO,DT,TAXCODE"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_TRN_TAX";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_BILL_TRN_Detail()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Nineteen fields. The first thirteen, TRN_REFNO through REG_NO, repeat the line-level
            // transaction table's slots 0 to 12; the rest describe items.
            Array.Resize(ref Field_Name, 19); Array.Resize(ref Field_Type, 19); Array.Resize(ref Field_Size, 19);
            Array.Resize(ref Field_Not_Null, 19); Array.Resize(ref Allow_AutoIncrement, 19); Array.Resize(ref Allow_Default, 19); Array.Resize(ref Default_Value, 19);
            Field_Name[0] = "TRN_REFNO"; Field_Type[0] = "dbText"; Field_Size[0] = 20; Field_Not_Null[0] = true;
            Field_Name[1] = "DT"; Field_Type[1] = "dbDate"; Field_Size[1] = 3; Field_Not_Null[1] = true;
            Field_Name[2] = "MOD_CODE"; Field_Type[2] = "dbText"; Field_Size[2] = 1;
            Field_Name[3] = "Amount"; Field_Type[3] = "dbCurrency"; Field_Size[3] = 10;
            Field_Name[4] = "TAX_STRU"; Field_Type[4] = "dbText"; Field_Size[4] = 12;
            Field_Name[5] = "DISC"; Field_Type[5] = "dbDouble"; Field_Size[5] = 8;
            Field_Name[6] = "CGST"; Field_Type[6] = "dbDouble"; Field_Size[6] = 8;
            Field_Name[7] = "SGST"; Field_Type[7] = "dbDouble"; Field_Size[7] = 8;
            Field_Name[8] = "IGST"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;
            Field_Name[9] = "CESS"; Field_Type[9] = "dbDouble"; Field_Size[9] = 8;
            Field_Name[10] = "REMARK"; Field_Type[10] = "dbText"; Field_Size[10] = 50;
            Field_Name[11] = "Property_ID"; Field_Type[11] = "dbInteger"; Field_Size[11] = 6; Field_Not_Null[11] = true;
            Field_Name[12] = "REG_NO"; Field_Type[12] = "dbText"; Field_Size[12] = 20;
            // Item_Code is not null and part of the key.
            Field_Name[13] = "Item_Code"; Field_Type[13] = "dbText"; Field_Size[13] = 20; Field_Not_Null[13] = true;
            // Item_Qty and Item_Rate are doubles; Item_Name is 40 characters of text.
            Field_Name[14] = "Item_Qty"; Field_Type[14] = "dbDouble"; Field_Size[14] = 8;
            Field_Name[15] = "Item_Rate"; Field_Type[15] = "dbDouble"; Field_Size[15] = 8;
            Field_Name[16] = "Item_Name"; Field_Type[16] = "dbText"; Field_Size[16] = 40;
            // SN is not null and the last key column.
            Field_Name[17] = "SN"; Field_Type[17] = "dbInteger"; Field_Size[17] = 8; Field_Not_Null[17] = true;
            Field_Name[18] = "TYP"; Field_Type[18] = "dbText"; Field_Size[18] = 1;
            // Nineteen fields, so num_field is 18.
            num_field = 18;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Four-column key: TRN_REFNO, Property_ID, Item_Code, SN.
            Index_Name[0] = "FO_BILL_TRN_Detail_INDX"; Indx_field_Name[0] = "TRN_REFNO,Property_ID,Item_Code,SN"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_BILL_TRN_Detail";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_BILL_TRN_Detail_His()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Twenty fields: the previous table's columns with Edit_No inserted at slot 18, which
            // moves TYP from 18 to 19.
            Array.Resize(ref Field_Name, 20); Array.Resize(ref Field_Type, 20); Array.Resize(ref Field_Size, 20);
            Array.Resize(ref Field_Not_Null, 20); Array.Resize(ref Allow_AutoIncrement, 20); Array.Resize(ref Allow_Default, 20); Array.Resize(ref Default_Value, 20);
            Field_Name[0] = "TRN_REFNO"; Field_Type[0] = "dbText"; Field_Size[0] = 20; Field_Not_Null[0] = true;
            Field_Name[1] = "DT"; Field_Type[1] = "dbDate"; Field_Size[1] = 3; Field_Not_Null[1] = true;
            Field_Name[2] = "MOD_CODE"; Field_Type[2] = "dbText"; Field_Size[2] = 1;
            Field_Name[3] = "Amount"; Field_Type[3] = "dbCurrency"; Field_Size[3] = 10;
            Field_Name[4] = "TAX_STRU"; Field_Type[4] = "dbText"; Field_Size[4] = 12;
            Field_Name[5] = "DISC"; Field_Type[5] = "dbDouble"; Field_Size[5] = 8;
            Field_Name[6] = "CGST"; Field_Type[6] = "dbDouble"; Field_Size[6] = 8;
            Field_Name[7] = "SGST"; Field_Type[7] = "dbDouble"; Field_Size[7] = 8;
            Field_Name[8] = "IGST"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;
            Field_Name[9] = "CESS"; Field_Type[9] = "dbDouble"; Field_Size[9] = 8;
            Field_Name[10] = "REMARK"; Field_Type[10] = "dbText"; Field_Size[10] = 50;
            Field_Name[11] = "Property_ID"; Field_Type[11] = "dbInteger"; Field_Size[11] = 6; Field_Not_Null[11] = true;
            Field_Name[12] = "REG_NO"; Field_Type[12] = "dbText"; Field_Size[12] = 20;
            Field_Name[13] = "Item_Code"; Field_Type[13] = "dbText"; Field_Size[13] = 20; Field_Not_Null[13] = true;
            Field_Name[14] = "Item_Qty"; Field_Type[14] = "dbDouble"; Field_Size[14] = 8;
            Field_Name[15] = "Item_Rate"; Field_Type[15] = "dbDouble"; Field_Size[15] = 8;
            Field_Name[16] = "Item_Name"; Field_Type[16] = "dbText"; Field_Size[16] = 40;
            Field_Name[17] = "SN"; Field_Type[17] = "dbInteger"; Field_Size[17] = 8; Field_Not_Null[17] = true;
            // Edit_No is dbText of length 1 in this table, while both other history tables above
            // declare it dbInteger.
            Field_Name[18] = "Edit_No"; Field_Type[18] = "dbText"; Field_Size[18] = 1; Field_Not_Null[18] = true;
            Field_Name[19] = "TYP"; Field_Type[19] = "dbText"; Field_Size[19] = 1;
            // Twenty fields, so num_field is 19.
            num_field = 19;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Five-column key, the previous table's four columns plus Edit_No.
            Index_Name[0] = "FO_BILL_TRN_Detail_INDX_His"; Indx_field_Name[0] = "TRN_REFNO,Property_ID,Item_Code,SN,Edit_No"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_BILL_TRN_Detail_His";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_BILL_TAX()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Seven fields, laid out like the transaction tax table with BILL_NO in place of
            // TRN_REFNO.
            Array.Resize(ref Field_Name, 7); Array.Resize(ref Field_Type, 7); Array.Resize(ref Field_Size, 7);
            Array.Resize(ref Field_Not_Null, 7); Array.Resize(ref Allow_AutoIncrement, 7); Array.Resize(ref Allow_Default, 7); Array.Resize(ref Default_Value, 7);
            // As in the transaction tax table, every field but TAXPER is not null.
            Field_Name[0] = "PROPERTY_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "BILL_NO"; Field_Type[1] = "dbText"; Field_Size[1] = 20; Field_Not_Null[1] = true;
            Field_Name[2] = "DT"; Field_Type[2] = "dbDate"; Field_Size[2] = 8; Field_Not_Null[2] = true;
            Field_Name[3] = "TAXCODE"; Field_Type[3] = "dbText"; Field_Size[3] = 10; Field_Not_Null[3] = true;
            Field_Name[4] = "TAXONAMT"; Field_Type[4] = "dbCurrency"; Field_Size[4] = 8; Field_Not_Null[4] = true;
            Field_Name[5] = "TAXAMT"; Field_Type[5] = "dbCurrency"; Field_Size[5] = 8; Field_Not_Null[5] = true;
            // TAXPER is dbCurrency here, while the transaction tax table declares it dbDouble.
            Field_Name[6] = "TAXPER"; Field_Type[6] = "dbCurrency"; Field_Size[6] = 8;
            // Seven fields, so num_field is 6.
            num_field = 6;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Key of PROPERTY_ID, DT, BILL_NO, TAXCODE; DT comes before the bill number, the
            // reverse of the transaction tax key's order.
            Index_Name[0] = "FO_BILL_TAX_INDX"; Indx_field_Name[0] = "PROPERTY_ID,DT,BILL_NO,TAXCODE"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_BILL_TAX";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_TRANSFER_ROOM()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Nine fields; the first six are flagged not null.
            Array.Resize(ref Field_Name, 9); Array.Resize(ref Field_Type, 9); Array.Resize(ref Field_Size, 9);
            Array.Resize(ref Field_Not_Null, 9); Array.Resize(ref Allow_AutoIncrement, 9); Array.Resize(ref Allow_Default, 9); Array.Resize(ref Default_Value, 9);
            Field_Name[0] = "PROPERTY_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "Reg_No"; Field_Type[1] = "dbText"; Field_Size[1] = 20; Field_Not_Null[1] = true;
            Field_Name[2] = "DT"; Field_Type[2] = "dbDate"; Field_Size[2] = 8; Field_Not_Null[2] = true;
            // From_Room and To_Room are both not-null 20-character text, the same width as Room_No
            // elsewhere.
            Field_Name[3] = "From_Room"; Field_Type[3] = "dbText"; Field_Size[3] = 20; Field_Not_Null[3] = true;
            Field_Name[4] = "To_Room"; Field_Type[4] = "dbText"; Field_Size[4] = 20; Field_Not_Null[4] = true;
            Field_Name[5] = "UID"; Field_Type[5] = "dbText"; Field_Size[5] = 10; Field_Not_Null[5] = true;
            // From_Tariff and To_Tariff are dbCurrency and nullable.
            Field_Name[6] = "From_Tariff"; Field_Type[6] = "dbCurrency"; Field_Size[6] = 8;
            Field_Name[7] = "To_Tariff"; Field_Type[7] = "dbCurrency"; Field_Size[7] = 8;
            Field_Name[8] = "Remark"; Field_Type[8] = "dbText"; Field_Size[8] = 50;
            // Nine fields, so num_field is 8.
            num_field = 8;
            // One index slot is kept, still holding the bill tax index entry from the previous
            // block.
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            // No index is declared, so even the six not-null columns are described without a key.
            No_of_Indexes = 0;
            data_table = "FO_Transfer_Room";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_BLOCK_ROOM()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Nine fields; the same size as the previous block, so the field arrays keep their
            // length and every slot is reassigned.
            Array.Resize(ref Field_Name, 9); Array.Resize(ref Field_Type, 9); Array.Resize(ref Field_Size, 9);
            Array.Resize(ref Field_Not_Null, 9); Array.Resize(ref Allow_AutoIncrement, 9); Array.Resize(ref Allow_Default, 9); Array.Resize(ref Default_Value, 9);
            Field_Name[0] = "PROPERTY_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "Room_No"; Field_Type[1] = "dbText"; Field_Size[1] = 20; Field_Not_Null[1] = true;
            Field_Name[2] = "DT"; Field_Type[2] = "dbDate"; Field_Size[2] = 8; Field_Not_Null[2] = true;
            // From_Date and To_Date are not-null dates, alongside the not-null DT.
            Field_Name[3] = "From_Date"; Field_Type[3] = "dbDate"; Field_Size[3] = 8; Field_Not_Null[3] = true;
            Field_Name[4] = "To_Date"; Field_Type[4] = "dbDate"; Field_Size[4] = 8; Field_Not_Null[4] = true;
            Field_Name[5] = "UID"; Field_Type[5] = "dbText"; Field_Size[5] = 10; Field_Not_Null[5] = true;
            Field_Name[6] = "B_Type"; Field_Type[6] = "dbText"; Field_Size[6] = 20;
            Field_Name[7] = "Remark"; Field_Type[7] = "dbText"; Field_Size[7] = 50;
            // Res_No is nullable text of 20.
            Field_Name[8] = "Res_No"; Field_Type[8] = "dbText"; Field_Size[8] = 20;
            // Nine fields, so num_field is 8.
            num_field = 8;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            // No index; the leftover slot stays as in the previous block.
            No_of_Indexes = 0;
            data_table = "FO_Block_Room";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_HOUSEKEEPING_DETAIL()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Seven fields.
            Array.Resize(ref Field_Name, 7); Array.Resize(ref Field_Type, 7); Array.Resize(ref Field_Size, 7);
            Array.Resize(ref Field_Not_Null, 7); Array.Resize(ref Allow_AutoIncrement, 7); Array.Resize(ref Allow_Default, 7); Array.Resize(ref Default_Value, 7);
            Field_Name[0] = "PROPERTY_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "Room_No"; Field_Type[1] = "dbText"; Field_Size[1] = 20; Field_Not_Null[1] = true;
            Field_Name[2] = "DT"; Field_Type[2] = "dbDate"; Field_Size[2] = 8; Field_Not_Null[2] = true;
            // STS and Cleaner are not null alongside PROPERTY_ID, Room_No and DT; Remark and Time
            // are not.
            Field_Name[3] = "STS"; Field_Type[3] = "dbText"; Field_Size[3] = 8; Field_Not_Null[3] = true;
            Field_Name[4] = "Cleaner"; Field_Type[4] = "dbText"; Field_Size[4] = 40; Field_Not_Null[4] = true;
            Field_Name[5] = "Remark"; Field_Type[5] = "dbText"; Field_Size[5] = 50;
            // Time is 10-character text in this table, while other tables type their Time columns
            // dbDate.
            Field_Name[6] = "Time"; Field_Type[6] = "dbText"; Field_Size[6] = 10;
            // Seven fields, so num_field is 6.
            num_field = 6;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            // No index declared for this table.
            No_of_Indexes = 0;
            data_table = "FO_HouseKeeping_Detail";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_Reservation()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Eighteen fields, slots 0 to 17.
            Array.Resize(ref Field_Name, 18); Array.Resize(ref Field_Type, 18); Array.Resize(ref Field_Size, 18);
            Array.Resize(ref Field_Not_Null, 18); Array.Resize(ref Allow_AutoIncrement, 18); Array.Resize(ref Allow_Default, 18); Array.Resize(ref Default_Value, 18);
            Field_Name[0] = "PROPERTY_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "Res_No"; Field_Type[1] = "dbText"; Field_Size[1] = 20; Field_Not_Null[1] = true;
            Field_Name[2] = "DT"; Field_Type[2] = "dbDate"; Field_Size[2] = 8; Field_Not_Null[2] = true;
            // Arrival_Date and Departure_Date are not null; their matching time columns are not.
            Field_Name[3] = "Arrival_Date"; Field_Type[3] = "dbDate"; Field_Size[3] = 8; Field_Not_Null[3] = true;
            Field_Name[4] = "Departure_Date"; Field_Type[4] = "dbDate"; Field_Size[4] = 8; Field_Not_Null[4] = true;
            Field_Name[5] = "Arrival_Time"; Field_Type[5] = "dbDate"; Field_Size[5] = 8;
            Field_Name[6] = "Departure_Time"; Field_Type[6] = "dbDate"; Field_Size[6] = 8;
            // LD_DISC and FD_DISC are the two discount doubles; the check-in table carries only
            // FD_DISC.
            Field_Name[7] = "LD_DISC"; Field_Type[7] = "dbDouble"; Field_Size[7] = 8;
            Field_Name[8] = "FD_DISC"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;
            Field_Name[9] = "Remark"; Field_Type[9] = "dbText"; Field_Size[9] = 50;
            Field_Name[10] = "Status"; Field_Type[10] = "dbText"; Field_Size[10] = 1;
            Field_Name[11] = "GR_No"; Field_Type[11] = "dbText"; Field_Size[11] = 20;
            Field_Name[12] = "UID"; Field_Type[12] = "dbText"; Field_Size[12] = 10;
            // Agent, GuestID and Company are text of 12 here, not integers.
            Field_Name[13] = "Agent"; Field_Type[13] = "dbText"; Field_Size[13] = 12;
            Field_Name[14] = "GuestID"; Field_Type[14] = "dbText"; Field_Size[14] = 12;
            Field_Name[15] = "Tax_Stru"; Field_Type[15] = "dbText"; Field_Size[15] = 10;
            Field_Name[16] = "Rate_Type"; Field_Type[16] = "dbText"; Field_Size[16] = 20;
            Field_Name[17] = "Company"; Field_Type[17] = "dbText"; Field_Size[17] = 12;
            // Eighteen fields, so num_field is 17.
            num_field = 17;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Key of PROPERTY_ID and Res_No, with the property column first.
            Index_Name[0] = "FO_Reservation_INDX"; Indx_field_Name[0] = "PROPERTY_ID,Res_No"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_Reservation";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_Reservation_Detail()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Nine fields.
            Array.Resize(ref Field_Name, 9); Array.Resize(ref Field_Type, 9); Array.Resize(ref Field_Size, 9);
            Array.Resize(ref Field_Not_Null, 9); Array.Resize(ref Allow_AutoIncrement, 9); Array.Resize(ref Allow_Default, 9); Array.Resize(ref Default_Value, 9);
            Field_Name[0] = "PROPERTY_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "Res_No"; Field_Type[1] = "dbText"; Field_Size[1] = 20; Field_Not_Null[1] = true;
            Field_Name[2] = "DT"; Field_Type[2] = "dbDate"; Field_Size[2] = 8; Field_Not_Null[2] = true;
            // Room_Type is a not-null integer and the third key column.
            Field_Name[3] = "Room_Type"; Field_Type[3] = "dbInteger"; Field_Size[3] = 8; Field_Not_Null[3] = true;
            Field_Name[4] = "Tot_Rooms"; Field_Type[4] = "dbInteger"; Field_Size[4] = 8;
            Field_Name[5] = "Adult"; Field_Type[5] = "dbInteger"; Field_Size[5] = 8;
            Field_Name[6] = "Minor"; Field_Type[6] = "dbInteger"; Field_Size[6] = 8;
            Field_Name[7] = "Tariff"; Field_Type[7] = "dbDouble"; Field_Size[7] = 8;
            Field_Name[8] = "Meal_Plan"; Field_Type[8] = "dbText"; Field_Size[8] = 8;
            // Nine fields, so num_field is 8.
            num_field = 8;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Key of PROPERTY_ID, Res_No, Room_Type, so one reservation has at most one row per
            // room type.
            Index_Name[0] = "FO_Reservation_Detail_INDX"; Indx_field_Name[0] = "PROPERTY_ID,Res_No,Room_Type"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_Reservation_Detail";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_ROOM_RATE()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Ten fields: the property and room, then eight rates laid out as four plans for
            // single and the same four for double.
            Array.Resize(ref Field_Name, 10); Array.Resize(ref Field_Type, 10); Array.Resize(ref Field_Size, 10);
            Array.Resize(ref Field_Not_Null, 10); Array.Resize(ref Allow_AutoIncrement, 10); Array.Resize(ref Allow_Default, 10); Array.Resize(ref Default_Value, 10);
            Field_Name[0] = "PROPERTY_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "Room_No"; Field_Type[1] = "dbText"; Field_Size[1] = 20; Field_Not_Null[1] = true;
            // Only EP_Single and CP_Single are not null; the other six rate columns are nullable.
            Field_Name[2] = "EP_Single"; Field_Type[2] = "dbDouble"; Field_Size[2] = 8; Field_Not_Null[2] = true;
            Field_Name[3] = "CP_Single"; Field_Type[3] = "dbDouble"; Field_Size[3] = 8; Field_Not_Null[3] = true;
            Field_Name[4] = "MAP_Single"; Field_Type[4] = "dbDouble"; Field_Size[4] = 8;
            Field_Name[5] = "AP_Single"; Field_Type[5] = "dbDouble"; Field_Size[5] = 8;
            Field_Name[6] = "EP_Double"; Field_Type[6] = "dbDouble"; Field_Size[6] = 8;
            Field_Name[7] = "CP_Double"; Field_Type[7] = "dbDouble"; Field_Size[7] = 8;
            Field_Name[8] = "MAP_Double"; Field_Type[8] = "dbDouble"; Field_Size[8] = 8;
            Field_Name[9] = "AP_Double"; Field_Type[9] = "dbDouble"; Field_Size[9] = 8;
            // Ten fields, so num_field is 9.
            num_field = 9;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Key of PROPERTY_ID and Room_No, so each room has one rate row per property.
            Index_Name[0] = "FO_Room_Rate_INDX"; Indx_field_Name[0] = "PROPERTY_ID,Room_No"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_Room_Rate";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_TALLY_LINK()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Four text fields with no flags.
            Array.Resize(ref Field_Name, 4); Array.Resize(ref Field_Type, 4); Array.Resize(ref Field_Size, 4);
            Array.Resize(ref Field_Not_Null, 4); Array.Resize(ref Allow_AutoIncrement, 4); Array.Resize(ref Allow_Default, 4); Array.Resize(ref Default_Value, 4);
            Field_Name[0] = "Voucher_Posting"; Field_Type[0] = "dbText"; Field_Size[0] = 1;
            Field_Name[1] = "Ledger_On"; Field_Type[1] = "dbText"; Field_Size[1] = 1;
            // Path is the widest column here at 100 characters; the other three hold one character
            // each.
            Field_Name[2] = "Path"; Field_Type[2] = "dbText"; Field_Size[2] = 100;
            Field_Name[3] = "OP"; Field_Type[3] = "dbText"; Field_Size[3] = 1;
            // Four fields, so num_field is 3.
            num_field = 3;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            // No index for this table.
            No_of_Indexes = 0;
            data_table = "FO_TALLY_LINK";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_TALLY_LINK_TRN()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Also four slots, so the field arrays keep the previous table's values until each
            // slot is reassigned below.
            Array.Resize(ref Field_Name, 4); Array.Resize(ref Field_Type, 4); Array.Resize(ref Field_Size, 4);
            Array.Resize(ref Field_Not_Null, 4); Array.Resize(ref Allow_AutoIncrement, 4); Array.Resize(ref Allow_Default, 4); Array.Resize(ref Default_Value, 4);
            Field_Name[0] = "CODE"; Field_Type[0] = "dbText"; Field_Size[0] = 40;
            // LEDGER is 150 characters wide, CODE 40; FLAG and OP are single characters.
            Field_Name[1] = "LEDGER"; Field_Type[1] = "dbText"; Field_Size[1] = 150;
            Field_Name[2] = "FLAG"; Field_Type[2] = "dbText"; Field_Size[2] = 1;
            Field_Name[3] = "OP"; Field_Type[3] = "dbText"; Field_Size[3] = 1;
            // Four fields, so num_field is 3.
            num_field = 3;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            // No index for this table.
            No_of_Indexes = 0;
            data_table = "FO_TALLY_LINK_TRN";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_Tax_TEMPLATE()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Three fields: an amount range and an integer TAXID.
            Array.Resize(ref Field_Name, 3); Array.Resize(ref Field_Type, 3); Array.Resize(ref Field_Size, 3);
            Array.Resize(ref Field_Not_Null, 3); Array.Resize(ref Allow_AutoIncrement, 3); Array.Resize(ref Allow_Default, 3); Array.Resize(ref Default_Value, 3);
            // From_Amount and To_Amount are nullable doubles; nothing here constrains their order.
            Field_Name[0] = "From_Amount"; Field_Type[0] = "dbDouble"; Field_Size[0] = 8;
            Field_Name[1] = "To_Amount"; Field_Type[1] = "dbDouble"; Field_Size[1] = 8;
            Field_Name[2] = "TAXID"; Field_Type[2] = "dbInteger"; Field_Size[2] = 8;
            // Three fields, so num_field is 2.
            num_field = 2;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            // No index declared.
            No_of_Indexes = 0;
            data_table = "FO_TAX_TEMPLATE";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_FOLIO_MASTER()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Three fields.
            Array.Resize(ref Field_Name, 3); Array.Resize(ref Field_Type, 3); Array.Resize(ref Field_Size, 3);
            Array.Resize(ref Field_Not_Null, 3); Array.Resize(ref Allow_AutoIncrement, 3); Array.Resize(ref Allow_Default, 3); Array.Resize(ref Default_Value, 3);
            // ID is a not-null auto-increment integer and the key.
            Field_Name[0] = "ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true; Allow_AutoIncrement[0] = true;
            Field_Name[1] = "Name"; Field_Type[1] = "dbText"; Field_Size[1] = 20;
            // The field named No is an integer, beside a 20-character Name.
            Field_Name[2] = "No"; Field_Type[2] = "dbInteger"; Field_Size[2] = 8;
            // Three fields, so num_field is 2.
            num_field = 2;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Primary and unique index on ID.
            Index_Name[0] = "FO_Folio_Master_INDX"; Indx_field_Name[0] = "ID"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_Folio_Master";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_FOLIO_DETAIL()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Four fields with no flags.
            Array.Resize(ref Field_Name, 4); Array.Resize(ref Field_Type, 4); Array.Resize(ref Field_Size, 4);
            Array.Resize(ref Field_Not_Null, 4); Array.Resize(ref Allow_AutoIncrement, 4); Array.Resize(ref Allow_Default, 4); Array.Resize(ref Default_Value, 4);
            Field_Name[0] = "ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8;
            // Prefix is text of only 2 characters; ID, Head and SN are integers.
            Field_Name[1] = "Prefix"; Field_Type[1] = "dbText"; Field_Size[1] = 2;
            Field_Name[2] = "Head"; Field_Type[2] = "dbInteger"; Field_Size[2] = 8;
            Field_Name[3] = "SN"; Field_Type[3] = "dbInteger"; Field_Size[3] = 8;
            // Four fields, so num_field is 3.
            num_field = 3;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            // No index, even though ID and SN share names with key columns elsewhere.
            No_of_Indexes = 0;
            data_table = "FO_Folio_Detail";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //FO_CFORM_Detail()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Seventeen fields, slots 0 to 16.
            Array.Resize(ref Field_Name, 17); Array.Resize(ref Field_Type, 17); Array.Resize(ref Field_Size, 17);
            Array.Resize(ref Field_Not_Null, 17); Array.Resize(ref Allow_AutoIncrement, 17); Array.Resize(ref Allow_Default, 17); Array.Resize(ref Default_Value, 17);
            // PROPERTY_ID and Ref_No are not null and form the key.
            Field_Name[0] = "PROPERTY_ID"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "Ref_No"; Field_Type[1] = "dbText"; Field_Size[1] = 20; Field_Not_Null[1] = true;
            Field_Name[2] = "Nationality"; Field_Type[2] = "dbText"; Field_Size[2] = 50;
            Field_Name[3] = "Arrived_From"; Field_Type[3] = "dbText"; Field_Size[3] = 50;
            Field_Name[4] = "Proceed_to"; Field_Type[4] = "dbText"; Field_Size[4] = 50;
            Field_Name[5] = "Stay_Duration"; Field_Type[5] = "dbText"; Field_Size[5] = 8;
            Field_Name[6] = "PassPort_No"; Field_Type[6] = "dbText"; Field_Size[6] = 50;
            Field_Name[7] = "PIssue_Place"; Field_Type[7] = "dbText"; Field_Size[7] = 50;
            // The passport and visa issue and expiry dates are 12-character text, while DT at the
            // end is a true date column.
            Field_Name[8] = "PIssue_Date"; Field_Type[8] = "dbText"; Field_Size[8] = 12;
            Field_Name[9] = "PExpiry_Date"; Field_Type[9] = "dbText"; Field_Size[9] = 12;
            Field_Name[10] = "Visa_Type"; Field_Type[10] = "dbText"; Field_Size[10] = 30;
            Field_Name[11] = "Visa_RegNo"; Field_Type[11] = "dbText"; Field_Size[11] = 30;
            Field_Name[12] = "Visa_Issue_Place"; Field_Type[12] = "dbText"; Field_Size[12] = 50;
            Field_Name[13] = "Visa_Issue_Date"; Field_Type[13] = "dbText"; Field_Size[13] = 12;
            Field_Name[14] = "Visa_Expiry_Date"; Field_Type[14] = "dbText"; Field_Size[14] = 12;
            Field_Name[15] = "GR_No"; Field_Type[15] = "dbText"; Field_Size[15] = 20;
            Field_Name[16] = "DT"; Field_Type[16] = "dbDate"; Field_Size[16] = 8;
            // Seventeen fields, so num_field is 16.
            num_field = 16;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            No_of_Indexes = 1;
            // Key of PROPERTY_ID and Ref_No.
            Index_Name[0] = "FO_CFORM_Detail_INDX"; Indx_field_Name[0] = "PROPERTY_ID,Ref_No"; Prim_info[0] = true; Uniq_info[0] = true;
            data_table = "FO_CFORM_Detail";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //TTFO_TMP_Room_Type()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Six fields.
            Array.Resize(ref Field_Name, 6); Array.Resize(ref Field_Type, 6); Array.Resize(ref Field_Size, 6);
            Array.Resize(ref Field_Not_Null, 6); Array.Resize(ref Allow_AutoIncrement, 6); Array.Resize(ref Allow_Default, 6); Array.Resize(ref Default_Value, 6);
            Field_Name[0] = "Room_No"; Field_Type[0] = "dbText"; Field_Size[0] = 20;
            Field_Name[1] = "mealplan"; Field_Type[1] = "dbText"; Field_Size[1] = 10;
            // adult and child are text here, while other tables store adult and minor counts as
            // integers.
            Field_Name[2] = "adult"; Field_Type[2] = "dbText"; Field_Size[2] = 8;
            Field_Name[3] = "child"; Field_Type[3] = "dbText"; Field_Size[3] = 8;
            Field_Name[4] = "tariff"; Field_Type[4] = "dbDouble"; Field_Size[4] = 8;
            Field_Name[5] = "taxstru"; Field_Type[5] = "dbText"; Field_Size[5] = 10;
            // Six fields, so num_field is 5.
            num_field = 5;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            // No index declared.
            No_of_Indexes = 0;
            // The name passed differs in letter case from the block label; only this string is
            // used.
            data_table = "TTFO_TMP_ROOM_Type";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //TTFO_TMP_Extra_Pax_Type()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Eleven fields with no flags.
            Array.Resize(ref Field_Name, 11); Array.Resize(ref Field_Type, 11); Array.Resize(ref Field_Size, 11);
            Array.Resize(ref Field_Not_Null, 11); Array.Resize(ref Allow_AutoIncrement, 11); Array.Resize(ref Allow_Default, 11); Array.Resize(ref Default_Value, 11);
            Field_Name[0] = "Room_No"; Field_Type[0] = "dbText"; Field_Size[0] = 20;
            Field_Name[1] = "Title"; Field_Type[1] = "dbText"; Field_Size[1] = 10;
            Field_Name[2] = "Name"; Field_Type[2] = "dbText"; Field_Size[2] = 40;
            Field_Name[3] = "address"; Field_Type[3] = "dbText"; Field_Size[3] = 200;
            Field_Name[4] = "nationality"; Field_Type[4] = "dbText"; Field_Size[4] = 20;
            Field_Name[5] = "age"; Field_Type[5] = "dbText"; Field_Size[5] = 6;
            Field_Name[6] = "sex"; Field_Type[6] = "dbText"; Field_Size[6] = 6;
            Field_Name[7] = "relation"; Field_Type[7] = "dbText"; Field_Size[7] = 50;
            // sn is the only integer; all other columns are text.
            Field_Name[8] = "sn"; Field_Type[8] = "dbInteger"; Field_Size[8] = 8;
            Field_Name[9] = "ID_TYPE"; Field_Type[9] = "dbText"; Field_Size[9] = 20;
            Field_Name[10] = "ID_NO"; Field_Type[10] = "dbText"; Field_Size[10] = 20;
            // Eleven fields, so num_field is 10.
            num_field = 10;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            // No index declared.
            No_of_Indexes = 0;
            data_table = "TTFO_TMP_Extra_Pax_Type";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);

            //TTFO_TMP_RES_Type()
            Field_Not_Null = new bool[0]; Allow_AutoIncrement = new bool[0]; Allow_Default = new bool[0]; Default_Value = new object[0];
            // Six fields, the same columns as the reservation detail table's slots 3 to 8, without
            // its property, reservation number and date.
            Array.Resize(ref Field_Name, 6); Array.Resize(ref Field_Type, 6); Array.Resize(ref Field_Size, 6);
            Array.Resize(ref Field_Not_Null, 6); Array.Resize(ref Allow_AutoIncrement, 6); Array.Resize(ref Allow_Default, 6); Array.Resize(ref Default_Value, 6);
            // Room_Type is the only not-null field here.
            Field_Name[0] = "Room_Type"; Field_Type[0] = "dbInteger"; Field_Size[0] = 8; Field_Not_Null[0] = true;
            Field_Name[1] = "Tot_Rooms"; Field_Type[1] = "dbInteger"; Field_Size[1] = 8;
            Field_Name[2] = "Adult"; Field_Type[2] = "dbInteger"; Field_Size[2] = 8;
            Field_Name[3] = "Minor"; Field_Type[3] = "dbInteger"; Field_Size[3] = 8;
            Field_Name[4] = "Tariff"; Field_Type[4] = "dbDouble"; Field_Size[4] = 8;
            Field_Name[5] = "Meal_Plan"; Field_Type[5] = "dbText"; Field_Size[5] = 8;
            // Six fields, so num_field is 5.
            num_field = 5;
            Array.Resize(ref Indx_field_Name, 1); Array.Resize(ref Prim_info, 1); Array.Resize(ref Uniq_info, 1); Array.Resize(ref Index_Name, 1);
            // No index declared.
            No_of_Indexes = 0;
            data_table = "TTFO_TMP_RES_Type";
            this.updateFile(data_table, num_field, Field_Name, Field_Type, Field_Size, Field_Not_Null, Allow_AutoIncrement, Allow_Default, Default_Value,
                       No_of_Indexes, Index_Name, Indx_field_Name, Prim_info, Uniq_info);


            // Runs only after the last updateFile call has returned, so all the table descriptions
            // above have been handed over before it starts.
            createprocedurefo();
        }
    }
}

/*
 * Brings a database up to date for a chosen module and installs SQL Server triggers that record
 * changes in POS_Data_Log. UpdateDatabase stores the provider and backend strings in fields, then
 * runs the table-update steps for the named module. UpdateCreateTriggerMaster and
 * UpdateCreateTriggerTransaction each store only the provider. Each builds the T-SQL for one
 * CREATE TRIGGER at a time in a single reused string and passes it, with the trigger name, to
 * CreateTrigger. Master-data triggers log edits to code tables and, where the changed row has no
 * property column, write one log row per active property. Transaction triggers log bill and order
 * changes, including deletes, once per matching date, number and POS.
 */
namespace NetErpDll {
    public partial class ErpDll : IErpDll {
        /// <summary>
        /// Module names are matched by exact, case-sensitive equality, so "sales" or "Sales"
        /// matches no branch. Because the names differ, at most one branch runs per call. An
        /// unrecognised module runs nothing, and the method returns true in every case, so the
        /// result does not show whether any step ran.
        /// </summary>
        public bool UpdateDatabase(string Prov, string module, string backend) {
            // Both values are stored in fields before any update step runs, and each later call on
            // this instance overwrites them.
            connectionstring = Prov;
            BackEnd = backend;
            if (module == "COMMON") {
                CommonTable();
            }
            // SALES covers more than its own tables: the common step runs first and the inventory
            // step last.
            if (module == "SALES") {
                CommonTable();
                RUpdateTable();
                InventoryTableUpdate();
            }
            // PAYROLL and BANQUET skip CommonTable, unlike COMMON, SALES, INVENTORY and FO.
            if (module == "PAYROLL") {
                payrollTableUpdate();
            }
            if (module == "INVENTORY") {
                CommonTable();
                InventoryTableUpdate();
            }
            if (module == "BANQUET") {
                BanquetTableUpdate();
            }
            if (module == "FO") {
                CommonTable();
                FOTableUpdate();
            }
            return true;
        }

        // Triggers
        public bool UpdateCreateTriggerMaster(string Prov, string BackEnd) {
            // Only the provider string is stored. The BackEnd parameter hides the BackEnd field of
            // the same name, and this method leaves that field unchanged.
            connectionstring = Prov;
            string Qry = "";


            // Each trigger's text starts with a plain assignment, which drops the previous
            // trigger's text. Appending instead would put two CREATE TRIGGER statements in one
            // batch, and SQL Server requires CREATE TRIGGER to be the first statement of its
            // batch. Each fragment ends in a newline so adjacent statements stay on separate
            // lines.
            Qry = "create trigger [dbo].[posmasterinsert] \n";
            Qry += "On POS_POS_MST \n";
            Qry += " After Insert,Update \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @poscode nvarchar(30) \n";
            // Both values are read from inserted. When one statement changes several rows, each
            // variable ends up holding a value from just one of those rows, so this trigger writes
            // one log row per statement.
            Qry += " Select @propertyid=Property_Id from inserted \n";
            Qry += " select @poscode=Pos_Code from inserted \n";
            Qry += " declare @dt datetime \n";
            Qry += " set @dt=(select getdate()) \n";
            // The POS code goes into the Pos column, whereas the other master triggers put their
            // code in Ref_No. The timestamp is the time the trigger fires, taken from getdate().
            Qry += " insert into POS_Data_Log(Module,Operation,Ref_Date,Pos,Property_Id) values('S','POS MASTER',@dt,@poscode,@propertyid) \n";
            CreateTrigger("posmasterinsert", Qry);

            Qry = "create trigger [dbo].[itemmasterinsert] \n";
            Qry += "On POS_ITEM_MST \n";
            Qry += " After Insert,Update \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @itemcode nvarchar(30) \n";

            // The item row supplies no property here; @propertyid is filled from the cursor below
            // instead.
            Qry += " select @itemcode=Item_Code from inserted \n";
            Qry += " declare @dt datetime \n";
            Qry += " set @dt=(select getdate()) \n";
            // The cursor covers active properties only. For example, with three properties whose
            // Status is 'A', one item change writes three log rows that share the same @dt and
            // item code. With no active property, nothing is logged.
            Qry += " declare  propertycursor cursor for select Property_id from POS_Property_Master where Status='A' \n";

            Qry += " open propertycursor \n";
            Qry += " fetch next from propertycursor into @propertyid \n";
            // @@fetch_Status stays 0 while each fetch returns a row. The fetch at the end of the
            // loop body advances the cursor, so the loop ends after the last property.
            Qry += " while @@fetch_Status=0 \n";
            Qry += " begin \n";
            Qry += "   insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id) values('S','ITEM MASTER',@dt,@itemcode,@propertyid) \n";
            Qry += "   fetch next from propertycursor  into @propertyid \n";
            Qry += " end \n";
            // Closing and then deallocating releases the cursor name so that the next firing of a
            // trigger can declare propertycursor again.
            Qry += " close propertycursor \n";
            Qry += " deallocate propertycursor \n";
            CreateTrigger("itemmasterinsert", Qry);

            Qry = "create trigger [dbo].[itemratemasterinsert] \n";
            Qry += "On POS_ITEM_Rate \n";
            Qry += " After Insert,Update \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @itemcode nvarchar(30) \n";
            Qry += " select @itemcode=Item_Code from inserted \n";
            // Unlike the item master trigger, the rate row carries its own Property_ID, so a
            // single log row is written for that property and no cursor is used.
            Qry += " select @propertyid=Property_ID from inserted \n";
            Qry += " declare @dt datetime \n";
            Qry += " set @dt=(select getdate()) \n";
            Qry += " insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id) values('S','ITEM RATE',@dt,@itemcode,@propertyid) \n";

            CreateTrigger("itemratemasterinsert", Qry);

            Qry = "create trigger [dbo].[kitchenmasterinsert] \n";
            Qry += "On POS_KIT_MST \n";
            Qry += " After Insert,Update \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @kitcode nvarchar(30) \n";
            Qry += " select @kitcode=KIT_Code from inserted \n";
            Qry += " declare @dt datetime \n";
            Qry += " set @dt=(select getdate()) \n";
            // This uses the same per-active-property fan-out as the item trigger, keyed by
            // KIT_Code.
            Qry += " declare  propertycursor cursor for select Property_id from POS_Property_Master  where Status='A' \n";

            Qry += " open propertycursor \n";
            Qry += " fetch next from propertycursor  into @propertyid  \n";
            Qry += " while @@fetch_Status=0 \n";
            Qry += " begin \n";
            Qry += "       insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id) values('S','KITCHEN MASTER',@dt,@kitcode,@propertyid) \n";
            Qry += "       fetch next from propertycursor  into @propertyid  \n";
            Qry += " end \n";
            Qry += " close propertycursor \n";
            Qry += " deallocate propertycursor \n";
            CreateTrigger("kitchenmasterinsert", Qry);

            Qry = "create trigger [dbo].[groupmasterinsert] \n";
            Qry += "On POS_GROUP_MST \n";
            Qry += " After Insert,Update \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @groupcode nvarchar(30) \n";
            Qry += " select @groupcode=GRP_Code from inserted \n";
            Qry += " declare @dt datetime \n";
            Qry += " set @dt=(select getdate()) \n";
            // The fan-out matches the kitchen trigger, with GRP_Code as the logged reference.
            Qry += " declare  propertycursor cursor for select Property_id from POS_Property_Master  where Status='A' \n";

            Qry += " open propertycursor \n";
            Qry += " fetch next from propertycursor  into @propertyid  \n";
            Qry += " while @@fetch_Status=0 \n";
            Qry += " begin \n";
            Qry += "       insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id) values('S','GROUP MASTER',@dt,@groupcode,@propertyid) \n";
            Qry += "       fetch next from propertycursor  into @propertyid \n";
            Qry += " end \n";
            Qry += " close propertycursor \n";
            Qry += " deallocate propertycursor \n";
            CreateTrigger("groupmasterinsert", Qry);

            Qry = "create trigger [dbo].[categorymasterinsert] \n";
            Qry += "On POS_CAT_MST \n";
            Qry += " After Insert,Update \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @catcode nvarchar(30) \n";
            Qry += " select @catcode=CAT_Code from inserted \n";
            Qry += " declare @dt datetime \n";
            Qry += " set @dt=(select getdate()) \n";
            // The per-property loop matches the group trigger, logging CAT_Code.
            Qry += " declare  propertycursor cursor for select Property_id from POS_Property_Master  where Status='A' \n";

            Qry += " open propertycursor \n";
            Qry += " fetch next from propertycursor  into @propertyid  \n";
            Qry += " while @@fetch_Status=0 \n";
            Qry += " begin \n";
            Qry += "       insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id) values('S','CATEGORY MASTER',@dt,@catcode,@propertyid) \n";
            Qry += "       fetch next from propertycursor  into @propertyid  \n";
            Qry += " end \n";
            Qry += " close propertycursor \n";
            Qry += " deallocate propertycursor \n";
            CreateTrigger("categorymasterinsert", Qry);

            Qry = "create trigger [dbo].[taxcodemasterinsert] \n";
            Qry += "On POS_TAXCODE \n";
            Qry += " After Insert,Update \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @taxcode nvarchar(30) \n";
            Qry += " select @taxcode=TaxCode from inserted \n";
            Qry += " declare @dt datetime \n";
            Qry += " set @dt=(select getdate()) \n";
            // The per-property loop matches the category trigger, logging TaxCode.
            Qry += " declare  propertycursor cursor for select Property_id from POS_Property_Master  where Status='A' \n";

            Qry += " open propertycursor \n";
            Qry += " fetch next from propertycursor  into @propertyid  \n";
            Qry += " while @@fetch_Status=0 \n";
            Qry += " begin \n";
            Qry += "       insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id) values('S','TAX CODE MASTER',@dt,@taxcode,@propertyid) \n";
            Qry += "       fetch next from propertycursor  into @propertyid  \n";
            Qry += " end \n";
            Qry += " close propertycursor \n";
            Qry += " deallocate propertycursor \n";
            CreateTrigger("taxcodemasterinsert", Qry);

            Qry = "create trigger [dbo].[taxstructuremasterinsert] \n";
            Qry += "On POS_TAXSTRU \n";
            Qry += " After Insert,Update \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @taxstrucode nvarchar(30) \n";
            Qry += " select @taxstrucode=taxstrucode from inserted \n";
            Qry += " declare @dt datetime \n";
            Qry += " set @dt=(select getdate()) \n";
            // The per-property loop logs taxstrucode under the operation TAX STRUCTURE MASTER.
            Qry += " declare  propertycursor cursor for select Property_id from POS_Property_Master  where Status='A' \n";

            Qry += " open propertycursor \n";
            Qry += " fetch next from propertycursor  into @propertyid  \n";
            Qry += " while @@fetch_Status=0 \n";
            Qry += " begin \n";
            Qry += "       insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id) values('S','TAX STRUCTURE MASTER',@dt,@taxstrucode,@propertyid) \n";
            Qry += "       fetch next from propertycursor  into @propertyid \n";
            Qry += " end \n";
            Qry += " close propertycursor \n";
            Qry += " deallocate propertycursor \n";
            CreateTrigger("taxstructuremasterinsert", Qry);

            // This trigger logs the same taxstrucode column as the structure trigger but under its
            // own operation name, so changes from the two tables stay distinct in the log.
            Qry = "create trigger [dbo].[taxstructuretrnmasterinsert] \n";
            Qry += "On POS_TAXSTRUTRN \n";
            Qry += " After Insert,Update \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @taxstrucode nvarchar(30) \n";
            Qry += " select @taxstrucode=taxstrucode from inserted \n";
            Qry += " declare @dt datetime \n";
            Qry += " set @dt=(select getdate()) \n";
            Qry += " declare  propertycursor cursor for select Property_id from POS_Property_Master  where Status='A'\n";

            Qry += " open propertycursor \n";
            Qry += " fetch next from propertycursor  into @propertyid  \n";
            Qry += " while @@fetch_Status=0 \n";
            Qry += " begin \n";
            Qry += "       insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id) values('S','TAX STRUCTURE TRN MASTER',@dt,@taxstrucode,@propertyid) \n";
            Qry += "       fetch next from propertycursor  into @propertyid  \n";
            Qry += " end \n";
            Qry += " close propertycursor \n";
            Qry += " deallocate propertycursor \n";
            CreateTrigger("taxstructuretrnmasterinsert", Qry);
            // The results of the nine CreateTrigger calls are not examined; true is returned once
            // all of them have been issued.
            return true;
        }

        public bool UpdateCreateTriggerTransaction(string Prov, string BackEnd) {
            // Only the provider is stored here too; the BackEnd parameter does not reach the
            // BackEnd field.
            connectionstring = Prov;

            string Qry = "";
            Qry = "create trigger [dbo].[billtrnsync] \n";
            Qry += "On POS_Bill_Trn \n";
            // Delete is included here, unlike the master triggers, so removing a bill also writes
            // a log entry.
            Qry += " After Insert,Update,Delete \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @Bill_No nvarchar(20) \n";
            Qry += " declare @poscode nvarchar(30) \n";
            Qry += " declare @dt datetime \n";
            Qry += " declare @billno nvarchar(20) \n";
            Qry += " select @propertyid=Property_ID from inserted \n";
            // Ref_Date comes from the row's own dt column rather than getdate(). Because of this,
            // the duplicate check below can match an entry written by an earlier firing for the
            // same bill.
            Qry += " select @dt=dt from inserted \n";
            Qry += " select @poscode=POS_Code from inserted \n";
            Qry += " select @billno=Bill_No from inserted \n";
            // On a delete, inserted is empty, so the deleted row gives the values.
            Qry += " if not exists(select * from inserted) select @propertyid=Property_ID,@dt=dt,@poscode=POS_Code,@billno=Bill_No from deleted \n";
            // This looks for an existing BILL TRN log row with the same date, bill number and POS;
            // Property_Id is not part of the match. A new row is inserted only if none is found
            // (null) or the found Ref_No is empty. For example, updating bill B1 twice writes one
            // row, since the second firing finds the first.
            Qry += " set @Bill_No=(Select Ref_No from POS_Data_Log where Module='S' and Operation='BILL TRN' and Ref_Date=@dt and Ref_No=@billno and POS=@poscode )\n";
            Qry += " if  @Bill_No is null or @Bill_No ='' \n";
            Qry += "   insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id,POS) values('S','BILL TRN',@dt,@billno,@propertyid,@poscode) \n";
            CreateTrigger("billtrnsync", Qry);

            // The bill history table follows the same logic under its own operation name, so its
            // entries never match entries from POS_Bill_Trn.
            Qry = "create trigger [dbo].[billtrnhissync] \n";
            Qry += "On POS_Bill_Trn_HIS \n";
            Qry += " After Insert,Update,Delete \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @poscode nvarchar(30) \n";
            Qry += " declare @Bill_No nvarchar(20) \n";
            Qry += " declare @dt datetime \n";
            Qry += " declare @billno nvarchar(20) \n";
            Qry += " select @propertyid=Property_ID from inserted \n";
            Qry += " select @dt=dt from inserted \n";
            Qry += " select @poscode=POS_Code from inserted \n";
            Qry += " select @billno=Bill_No from inserted \n";
            Qry += " if not exists(select * from inserted) select @propertyid=Property_ID,@dt=dt,@poscode=POS_Code,@billno=Bill_No from deleted \n";
            Qry += " set @Bill_No=(Select Ref_No from POS_Data_Log where Module='S' and Operation='BILL TRN HIS' and Ref_Date=@dt and Ref_No=@billno and POS=@poscode) \n";
            Qry += " if  @Bill_No is null or @Bill_No='' \n";
            Qry += "   insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id,POS) values('S','BILL TRN HIS',@dt,@billno,@propertyid,@poscode) \n";
            CreateTrigger("billtrnhissync", Qry);

            // Orders log Order_No as Ref_No. The variable named @Bill_No only holds the result of
            // the duplicate lookup.
            Qry = "create trigger [dbo].[ordertrnsync] \n";
            Qry += "On POS_Order_Trn \n";
            Qry += " After Insert,Update,Delete \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @poscode nvarchar(30) \n";
            Qry += " declare @dt datetime \n";
            Qry += " declare @orderno nvarchar(20) \n";
            Qry += " declare @Bill_No nvarchar(20) \n";
            Qry += " select @propertyid=Property_ID from inserted \n";
            Qry += " select @dt=dt from inserted \n";
            Qry += " select @poscode=POS_Code from inserted \n";
            Qry += " select @orderno=Order_No from inserted \n";
            Qry += " if not exists(select * from inserted) select @propertyid=Property_ID,@dt=dt,@poscode=POS_Code,@orderno=Order_No from deleted \n";
            Qry += " set @Bill_No=(Select Ref_No from POS_Data_Log where Module='S' and Operation='ORDER TRN' and Ref_Date=@dt and Ref_No=@orderno and POS=@poscode) \n";
            Qry += " if  @Bill_No is null  or @Bill_No='' \n";
            Qry += "   insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id,POS) values('S','ORDER TRN',@dt,@orderno,@propertyid,@poscode) \n";
            CreateTrigger("ordertrnsync", Qry);

            // The order history table uses the same duplicate-checked logging under ORDER TRN HIS.
            Qry = "create trigger [dbo].[orderhistrnsync] \n";
            Qry += "On POS_Order_Trn_His \n";
            Qry += " After Insert,Update,Delete \n";
            Qry += " As \n";
            Qry += " declare @propertyid int \n";
            Qry += " declare @poscode nvarchar(30) \n";
            Qry += " declare @dt datetime \n";
            Qry += " declare @orderno nvarchar(20) \n";
            Qry += " declare @Bill_No nvarchar(20) \n";
            Qry += " select @propertyid=Property_ID from inserted \n";
            Qry += " select @dt=dt from inserted \n";
            Qry += " select @poscode=POS_Code from inserted \n";
            Qry += " select @orderno=Order_No from inserted \n";
            Qry += " if not exists(select * from inserted) select @propertyid=Property_ID,@dt=dt,@poscode=POS_Code,@orderno=Order_No from deleted \n";
            Qry += " set @Bill_No=(Select Ref_No from POS_Data_Log where Module='S' and Operation='ORDER TRN HIS' and Ref_Date=@dt and Ref_No=@orderno and POS=@poscode) \n";
            Qry += " if  @Bill_No is null or @Bill_No='' \n";
            Qry += "   insert into POS_Data_Log(Module,Operation,Ref_Date,Ref_No,Property_Id,POS) values('S','ORDER TRN HIS',@dt,@orderno,@propertyid,@poscode) \n";
            CreateTrigger("orderhistrnsync", Qry);

            // As in the master method, true is returned without checking the four CreateTrigger
            // results.
            return true;
        }

        /// <summary>
        /// This field holds the backend passed to UpdateDatabase; the trigger methods take a
        /// parameter of the same name that does not change it.
        /// </summary>
        private string BackEnd = "";
        /// <summary>
        /// These arrays start as zero-length arrays rather than null, so their Length is 0 until
        /// they are replaced.
        /// </summary>
        private string[] Field_Name = new string[0];
        private string[] Field_Type = new string[0];
        private int[] Field_Size = new int[0];
        private bool[] Field_Not_Null = new bool[0];
        private bool[] Allow_AutoIncrement = new bool[0];
        private bool[] Allow_Default = new bool[0];
        private object[] Default_Value = new object[0];
        private string[] Indx_field_Name = new string[0];
        private bool[] Prim_info = new bool[0];
        private bool[] Uniq_info = new bool[0];
        private string[] Index_Name = new string[0];

    }
}

/*
 * Builds the T-SQL text of the front-office stored procedures and hands each one, with its name,
 * to CreateProcedure, so that registration, room moves, charges, receipts, day-end posting,
 * checkout billing and reservations all run inside the database. Running document numbers live in
 * FO_Config and in FO_Transaction_Head_Mst.Current_No. A number is read, stamped on the new rows,
 * passed through dbo.OrderNo (dbo.OrderNoNew for Reg_No in Checkin) and written back. Several
 * procedures repeat one tax routine that feeds a tax structure's codes to dbo.dblTax_Calculation.
 * It folds the result into CGST, SGST, IGST and CESS amounts plus per-code FO_TRN_TAX rows. Each
 * procedure also inserts into FO_Operation_Log.
 */
using System;

namespace NetErpDll
{
    public partial class ErpDll : IErpDll
    {
        /// <summary>
        /// Builds the procedures one after another in the shared local proc. Each block starts with
        /// a plain assignment that discards the previous text, then appends fragments that mostly
        /// end in a newline, and finishes with a CreateProcedure call under the same name as its
        /// create statement. Several procedures take read-only table-valued parameters
        /// (FO_TMP_ROOM_Type, FO_TMP_Extra_Pax_Type, POS_TMP_ITEM_TYPE, FO_TMP_RES_Type) and
        /// declare POS_TMP_TAX_TYPE variables. SQL Server needs those table types to exist before
        /// such a procedure can be created.
        /// </summary>
        private void createprocedurefo()
        {
            string proc = "";
            // CompanyReceipt records money received on a company account as one FO_Company_Ledger
            // row: RecAmount is @Amt, PayAmount is 0, DT is the caller's @dt and Time is the
            // server clock. The @guestphone argument is the value stored in CompID, and
            // @paymentremark is stored in Remark.
            proc = "create  procedure [dbo].[CompanyReceipt](@propertyid int,@partyremark nvarchar(200),@uid nvarchar(10),@Amt float,@dt datetime,@Flg nvarchar(1),@guestphone nvarchar(15),@partyname nvarchar(50),@Settid int,@paymentremark nvarchar(50)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " Declare @refNo nvarchar(20) \n";
            proc += " Declare @tmpguestid nvarchar(20) \n";
            // With XACT_ABORT ON, most run-time errors abort the batch and roll back the whole
            // transaction. The ledger row and its log row are therefore written together or not at
            // all. The same opening is used by the other procedures that begin a transaction.
            proc += " set xact_abort on begin tran \n";
            proc += " declare @dtt datetime \n";
            proc += " set @dtt=(select getdate()) \n";
            proc += " insert into FO_Company_Ledger(PropertyID,DT,PayAmount,RecAmount,Flag,CompID,SETTID,Time,UID,Remark)values(@propertyid,@dt,0,@Amt,@Flg,@guestphone,@Settid,GETDATE(),@uid,@paymentremark) \n";
            proc += " declare @id int\n";
            // SCOPE_IDENTITY returns the identity generated by the ledger insert in this
            // procedure's own scope, so identities created in other scopes, such as a trigger, do
            // not replace it. The value serves as both the log reference and the result.
            proc += " SET @id=SCOPE_IDENTITY()\n";
            // The amount goes into the log's Remark column and the new identity into Ref_No.
            // CompanyReceiptEdit writes the same TRN text with its @refno and Type 'Edit'.
            proc += " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Company Receipt',@Amt,@id,'Add')\n";
            // The identity comes back as a one-row result set before the commit; this is how a
            // caller learns the new receipt number.
            proc += " select @id \n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "     commit tran \n";
            proc += " Else \n";
            proc += "     Rollback tran \n";
            CreateProcedure("CompanyReceipt", proc);

            // CompanyReceiptEdit rewrites a receipt in place, located by Ref_No = @refno. DT,
            // RecAmount, CompID, SETTID and Remark are replaced, while PayAmount, Flag, Time and
            // UID keep their stored values. If no row matches, the update changes nothing, but the
            // log row is still inserted and @refno is still returned.
            proc = "create  procedure [dbo].[CompanyReceiptEdit](@propertyid int,@partyremark nvarchar(200),@uid nvarchar(10),@Amt float,@dt datetime,@Flg nvarchar(1),@guestphone nvarchar(15),@partyname nvarchar(50),@Settid int,@paymentremark nvarchar(50),@refno int) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " set xact_abort on begin tran \n";
            proc += " declare @dtt datetime \n";
            proc += " set @dtt=(select getdate()) \n";
            // Only the receipt side of the row changes here. CompID again takes the @guestphone
            // argument, as in CompanyReceipt.
            proc += " Update FO_Company_Ledger set DT=@dt,RecAmount=@Amt,CompID=@guestphone,SETTID=@Settid,Remark=@paymentremark where Ref_No=@refno \n";
            proc += " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Company Receipt',@Amt,@refno,'Edit')\n";
            proc += " select @refno \n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "     commit tran \n";
            proc += " Else \n";
            proc += "     Rollback tran \n";
            CreateProcedure("CompanyReceiptEdit", proc);

            // Checkin registers a stay. It takes the rooms as @tmproom, the extra occupants as
            // @tmppaxpaxinfo, and guest, company, advance and C-Form fields as scalars. Inside one
            // transaction it picks or reuses the registration number, links the reservation,
            // clears old rows when editing and writes the header. It then takes an advance
            // receipt, creates or updates a guest and writes a detail row for each room, and may
            // post the first lodging charge. Finally it stores occupants and a C-Form record,
            // returns the number and advances the counter.
            proc = "create  procedure [dbo].[Checkin](@regno nvarchar(20),@checkintype nvarchar(1),@agent nvarchar(10),@refno nvarchar(20),@remark nvarchar(100),@arrdate datetime,@arrtime datetime,@expdepdate datetime,@expdeptime datetime,@fddisc float,@advamt float,@advsett nvarchar(10),@advremark nvarchar(50),@visitpurpose nvarchar(10),@edit nvarchar(1),@uid nvarchar(10),@dt datetime,@ratetype nvarchar(1),@propertyid int,@tmproom FO_TMP_ROOM_Type readonly,@tmppaxpaxinfo FO_TMP_Extra_Pax_Type readonly,@resno nvarchar(20),@guesttitle nvarchar(20),@guestname nvarchar(50),@addline1 nvarchar(50),@addline2 nvarchar(50),@compid int,@gstno nvarchar(20),@city int,@state int,@country int,@nationality int,@phone nvarchar(12),@email nvarchar(50),@dob nvarchar(20),@dom nvarchar(20),@age nvarchar(20),@sex nvarchar(1),@cnationality nvarchar(50),@arrivedfrom nvarchar(50),@preceedingto nvarchar(50),@stayduration nvarchar(20),@passportno nvarchar(50),@pissueplace nvarchar(50),@pissuedate nvarchar(50),@pexpirydate nvarchar(50),@visatype nvarchar(50),@visaregno nvarchar(50),@visaissueplace nvarchar(50),@visaissdate nvarchar(50),@visaexpdate nvarchar(50),@idtype nvarchar(20),@idno nvarchar(20),@existing nvarchar(1),@oldGuestid nvarchar(20),@folio int ) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @recno nvarchar(20)  \n";
            proc += " declare @guestid nvarchar(12)  \n";
            proc += " declare @roomno nvarchar(20)  \n";
            proc += " declare @tariff nvarchar(20)  \n";
            proc += " declare @sttariff nvarchar(20)  \n";
            proc += " declare @taxstru nvarchar(20)  \n";
            proc += " declare @mealplan nvarchar(20)  \n";
            proc += " declare @adult nvarchar(20)  \n";
            proc += " declare @minor nvarchar(20)  \n";
            proc += " declare @extrabed nvarchar(20)  \n";
            proc += " declare @lddisc nvarchar(20)  \n";
            proc += " declare @relation nvarchar(40)  \n";
            proc += " declare @sn int  \n";
            proc += " declare @applylodging nvarchar(1)  \n";
            proc += " declare @disc float \n";
            proc += " declare @taxcode nvarchar(10) \n";
            proc += " declare @taxtype int \n";
            proc += " declare @taxper float \n";
            proc += " declare @tax1 money \n";
            proc += " declare @tax2 money \n";
            proc += " declare @tax3 money \n";
            proc += " declare @tax4 money \n";
            proc += " declare @tax money \n";
            proc += " declare @amt money \n";
            proc += " declare @tottaxable money \n";
            proc += " declare @tottax money \n";
            proc += " declare @dtt datetime \n";
            proc += " declare @head nvarchar(12) \n";
            // Counters read WITH (UPDLOCK) below keep their lock until this transaction ends. A
            // second check-in reading Reg_No, Rec_No or CForm_RefNo at the same time therefore
            // waits instead of getting the same number.
            proc += " set xact_abort on begin tran \n";
            proc += "   begin \n";
            proc += "       if @edit='y' \n";
            proc += "           set @regno=@regno \n";
            proc += "       else \n";
            // A new registration takes its number from FO_Config.Reg_No. An edit keeps the
            // caller's @regno, and the counter write at the end is skipped for it.
            proc += "           set @regno=(Select Reg_No from FO_Config with (updlock)) \n";
            // A non-empty @resno marks that reservation as arrived ('A') and stores this
            // registration number on it. An empty string skips the update, and so does NULL,
            // because a comparison with NULL is not true under the default ANSI_NULLS setting.
            proc += "       if @resno <>'' \n";
            proc += "           Update FO_Reservation set GR_No=@regno,Status='A' where Res_No=@resno and Property_id=@propertyid \n";
            // Editing rebuilds the registration: its header, room and occupant rows are deleted
            // here and inserted again below. Receipts, lodging charges and C-Form rows are not
            // deleted, so an edit that carries an advance, lodging or a passport adds new rows
            // beside the ones already stored.
            proc += "       if @edit='y' \n";
            proc += "       Begin \n";
            proc += "           Delete from FO_Checkin where GR_No=@regno \n";
            proc += "           Delete from FO_Checkin_Detail where GR_No=@regno \n";
            proc += "           Delete from FO_Checkin_PAX_Detail where GR_No=@regno \n";
            proc += "       End \n";
            // The header starts with an empty BILL_NO and Status 'I'; Checkout later fills the
            // bill number and sets Status 'O'. @folio is stored here and is what Checkout and
            // FolioUpdate read to decide how the final bill is split.
            proc += "       insert Fo_Checkin(GR_NO,BILL_NO,ARRIVAL_DATE,ARRIVAL_TIME,C_TYPE,UID,BOOKING_NO,RATE_TYPE,FD_DISC,Visit_purpose,Remark,Status,Exp_Dep,Exp_Time,DT,Property_ID,AgentID,Folio) values(@regno,'',@arrdate,@arrtime,@checkintype,@uid,@refno,@ratetype,@fddisc,@visitpurpose,@remark,'I',@expdepdate,@expdeptime,@dt,@propertyid,@agent,@folio) \n";
            // Apply_Lodging is read for this property. The value '1' makes the first lodging
            // charge post during check-in, after the rooms are stored.
            proc += "       set @applylodging=(select Apply_Lodging from FO_Config where Property_ID=@propertyid) \n";
            proc += "       if @advamt<>0 \n";
            proc += "       begin \n";
            // An advance becomes a receipt of type 'R' and status 'P' against this registration,
            // numbered from Rec_No read under UPDLOCK. A zero advance writes nothing and leaves
            // the counter untouched.
            proc += "           set @recno=(Select Rec_No from FO_Config with (updlock)) \n";
            proc += "           insert Fo_Rec_Trn(REF_NO,TRN_TYPE,Amount,PAY_MODE,GR_NO,Bill_No,Remark,UID,Status,DT,Property_ID) values(@recno,'R',@advamt,@advsett,@regno,'',@advremark,@uid,'P',@DT,@propertyid) \n";
            // The receipt keeps the number read above. The value dbo.OrderNo returns for it is
            // stored as the next Rec_No, and this write has no property filter.
            proc += "           set @recno = (select dbo.OrderNo(@recno)); \n";
            proc += "           update FO_Config set Rec_No=@recno; \n";
            proc += "       end \n";
            // The company's GST number is overwritten only when @gstno is non-empty and @compid is
            // non-zero.
            proc += "       if @gstno <>''\n";
            proc += "           if @compid <>0\n";
            proc += "               Update FO_Company_Master set GST_No=@gstno where ID=@compid \n";
            // @sn numbers the rooms of this registration from 1, in the order the cursor reads
            // @tmproom. It becomes FO_Checkin_Detail.SN and also drives the guest-name suffix
            // below.
            proc += "       set @sn=1 \n";
            // Only room, meal plan, adults, children, tariff and tax structure are taken from each
            // room row. Every detail row receives the header discount @fddisc as its Disc.
            proc += "       declare adroom cursor for (select Room_No,mealplan,adult,child,tariff,taxstru from  @tmproom)   \n";
            proc += "       open adroom \n";
            proc += "       fetch next from adroom into @roomno,@mealplan,@adult,@minor,@tariff,@taxstru \n";
            proc += "       while @@fetch_status =0 \n";
            proc += "       begin \n";
            // With @existing = 'y', every room reuses guest @oldguestid, and that guest record is
            // overwritten with the submitted details once per room. Any other value creates a new
            // POS_Guest row for each room.
            proc += "           if @existing ='y' \n";
            proc += "           begin \n";
            proc += "               set @guestid=@oldguestid \n";
            proc += "               update Pos_guest set GuestName=@guestname,Phone=@phone,email=@email,Address_Line1=@addline1,Address_Line2=@addline2,City=@city,State=@state,Country=@country,nationality=@nationality,company=@compid,age=@age,sex=@sex,Title=@guesttitle,ID_Type=@idtype,ID_No=@idno,Last_Visit=@dt,GSTIN_NO=@gstno where ID=@guestid  \n";
            proc += "           end \n";
            proc += "           else \n";
            proc += "           begin \n";
            // The first room's guest keeps the name as given; later rooms get their position minus
            // one appended. With the name 'Guest', the second and third rooms are stored as
            // 'Guest1' and 'Guest2'. The new row's SCOPE_IDENTITY becomes the detail row's
            // GuestID.
            proc += "               if @Sn=1 \n";
            proc += "                   insert into POS_Guest(PropertyID,GuestName,Phone,email,Address_Line1,Address_Line2,City,State,Country,nationality,company,age,sex,Flag,Status,Title,G_Date,Last_Visit,ID_Type,ID_No,GSTIN_NO) values(@propertyid,@guestname,@phone,@email,@addline1,@addline2,@city,@state,@country,@nationality,@compid,@age,@sex,'F','A',@guesttitle,@dt,@dt,@idtype,@idno,@gstno) \n";
            proc += "               else \n";
            proc += "                   insert into POS_Guest(PropertyID,GuestName,Phone,email,Address_Line1,Address_Line2,City,State,Country,nationality,company,age,sex,Flag,Status,Title,G_Date,Last_Visit,ID_Type,ID_No,GSTIN_NO) values(@propertyid,@guestname + cast((@sn-1) as varchar),@phone,@email,@addline1,@addline2,@city,@state,@country,@nationality,@compid,@age,@sex,'F','A',@guesttitle,@dt,@dt,@idtype,@idno,@gstno) \n";
            proc += "               set @guestid=(select scope_identity())\n";
            proc += "           end \n";
            // Each room row is written with status 'I' and the registration's arrival and expected
            // departure. NextDateSave later scans rows with that status, and Checkout closes them.
            proc += "           insert into FO_Checkin_Detail(GR_No,DT,Room_No,Meal_Plan,Adult,minor,Tariff,ST_Tariff,Extra_Bed,Tax_Stru,Disc,GuestID,CompID,Property_ID,SN,Status,Arr_Date,Arr_Time,Exp_Date) values(@regno,@DT,@roomno,@mealplan,@adult,@minor,@tariff,@sttariff,@extrabed,@taxstru,@fddisc,@guestid,@compid,@propertyid,@sn,'I',@arrdate,@arrtime,@expdepdate) \n";
            proc += "           Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Checkin',@roomno ,@regno,'Add')\n";
            // The room is marked occupied ('O'). TransferRoom, CheckinCancel and Checkout set
            // rooms back to 'V', and UndoCheckout sets them to 'O' again.
            proc += "           update FO_Room_Mst Set Room_Status='O' where RoomNo=@roomno and Property_ID=@propertyid \n";
            proc += "           set @sn=@sn+1 \n";
            proc += "           fetch next from adroom into @roomno,@mealplan,@adult,@minor,@tariff,@taxstru  \n";
            proc += "       end \n";
            proc += "       close adroom \n";
            proc += "       deallocate adroom \n";
            // When lodging applies, one lodging charge is posted straight away for each checked-in
            // room of this registration, with remark 'Auto'. NextDateSave counts 'Auto' rows for
            // the same room, head and date, and skips a room that has one.
            proc += "       if @applylodging='1' \n";
            proc += "       Begin \n";
            proc += "       Begin \n";
            // #temp stages one tax line per row returned by dbo.dblTax_Calculation so the lines
            // can be grouped per code afterwards. A temporary table created in a procedure is
            // dropped when the procedure ends.
            proc += "           Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            // The cursor re-reads the detail rows just inserted, for this registration and status
            // 'I', rather than @tmproom. The tariff, tax structure and discount posted are
            // therefore the stored ones.
            proc += "           declare checkind cursor for(Select Room_No,Tariff,Extra_Bed,Tax_Stru,Disc,GR_No from Fo_Checkin_Detail where Status='I' and GR_No=@regno and Property_Id=@propertyid)  \n";
            proc += "           Open checkind \n";
            proc += "           fetch next from checkind into @roomno,@tariff,@extrabed,@taxstru,@disc,@RegNo \n";
            proc += "           while @@fetch_status =0 \n";
            proc += "           begin \n";
            proc += "               set @tax1=0 \n";
            proc += "               set @tax2 =0 \n";
            proc += "               set @tax3=0 \n";
            proc += "               set @tax4=0 \n";
            // #temp is emptied at the start of each room so the grouping below sees only that
            // room's tax lines.
            proc += "               delete from #temp \n";
            // The lodging head is the Code of the FO_Transaction_Head_Mst row named 'Lodging'. An
            // empty code skips the posting. A missing row leaves @head NULL, the <> test is then
            // not true, and the room is skipped as well.
            proc += "               set @head=(Select Code from FO_Transaction_Head_Mst where Head='Lodging') \n";
            proc += "               if @head<>'' \n";
            proc += "               Begin \n";
            // A DECLARE inside a loop does not run again on each pass: T-SQL variables live for
            // the whole batch. @tmptax therefore keeps the previous room's codes unless the next
            // delete empties it.
            proc += "                   declare @tmptax POS_TMP_TAX_TYPE \n";
            proc += "                   delete from @tmptax \n";
            // The tax structure's codes are copied into @tmptax one at a time. The cursor is
            // closed and deallocated right after, because the same name is declared again for the
            // next room, and a cursor name cannot be declared while one with that name still
            // exists.
            proc += "                   declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            proc += "                   open taxm \n";
            proc += "                   fetch next from taxm into @taxcode \n";
            proc += "                   while @@FETCH_STATUS =0 \n";
            proc += "                   begin \n";
            proc += "                       insert into @tmptax(taxcode) values(@taxcode) \n";
            proc += "                       fetch next from taxm into @taxcode \n";
            proc += "                   end \n";
            proc += "                   close taxm \n";
            proc += "                   deallocate taxm \n";
            // The next reference for the lodging head is read under UPDLOCK. It numbers the
            // FO_BILL_TRN row, its log entry and its FO_TRN_TAX rows before being advanced.
            proc += "                   set @RefNo=(Select Current_No from FO_Transaction_Head_Mst with (updlock) where Code=@head) \n";
            // The third argument is the discount amount worked out from the percentage: a tariff
            // of 2000 with @disc 10 passes 200. Each returned row gives a tax id, a tax type and
            // two amounts, staged as taxable and tax.
            proc += "                       declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @tariff, @tariff * @disc / 100, @tmptax) \n";
            proc += "                       open taxd \n";
            proc += "                       fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "                       while @@FETCH_STATUS =0 \n";
            proc += "                       Begin \n";
            // Tax types fold into four buckets: type 0 adds to @tax1, type 1 to @tax2, type 3 to
            // @tax3, and any other value, including 2 or NULL, to @tax4. The buckets are stored as
            // CGST, SGST, IGST and CESS. Two rows of types 0 and 1 taxing 90 each give CGST 90 and
            // SGST 90, and the other two stay 0.
            proc += "                               if @taxtype =0 \n";
            proc += "                                   set @tax1=@tax1+@tax \n";
            proc += "                               else if @taxtype =1 \n";
            proc += "                                   set @tax2 =@tax2+@tax \n";
            proc += "                               else if @taxtype =3 \n";
            proc += "                                   set @tax3 =@tax3+@tax \n";
            proc += "                               Else \n";
            proc += "                                   set @tax4 =@tax4+@tax \n";
            // The rate column of #temp is filled with 0, so the FO_TRN_TAX rows grouped from it
            // carry TAXPER 0.
            proc += "                               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            proc += "                           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "                       End \n";
            proc += "                       Close taxd \n";
            proc += "                       Deallocate taxd \n";
            proc += "                       set @dtt=(select getdate()) \n";
            // The charge row has MOD_CODE 'F', status 'B', flag 'S' and an empty Bill_No. It
            // stores the undiscounted tariff as Amount, the percentage in DISC and the four
            // buckets beside them.
            proc += "                       insert into FO_BILL_TRN(TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,Flag,Bill_No)VALUES(@RefNo,@DT,'F',@tariff,@taxstru,@disc,@tax1,@tax2,@tax3,@tax4,'Auto',@propertyid,@regno,@uid,@head,@dtt,'B',@roomno,'S','') \n";
            proc += "                       Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Lodging At Checkin',@roomno +' '+str(@tariff)  ,@RefNo,'Add')\n";
            // Grouping merges lines of one tax code into one FO_TRN_TAX row. Two lines of the same
            // code with taxable amounts 1000 and 500 give TAXONAMT 1500 and the sum of their
            // taxes.
            proc += "                       declare taxtrn cursor for select taxcode,sum(taxable),sum(tax),taxper from #temp group by taxcode,taxper \n";
            proc += "                       open taxtrn \n";
            proc += "                       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "                       while @@FETCH_STATUS =0  \n";
            proc += "                       begin  \n";
            proc += "                           insert into FO_TRN_TAX(Property_ID,TRN_REFNO,DT,TAXCODE,TAXONAMT,TAXAMT,TAXPER) values(@propertyid,@RefNo,@dt,@taxcode,@tottaxable,@tottax,@taxper)  \n";
            proc += "                           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "                       end  \n";
            proc += "                       Close taxtrn  \n";
            proc += "                       deallocate taxtrn  \n";
            // The head's counter moves on only after the charge, log and tax rows have all used
            // the current reference, so one posting shares one number.
            proc += "                       set @RefNo = (select dbo.OrderNo(@RefNo))  \n";
            proc += "                       update FO_transaction_Head_Mst set Current_No=@RefNo where Code =@head \n";
            proc += "                   set @dtt=(select getdate()) \n";
            proc += "               End \n";
            proc += "               fetch next from checkind into @roomno,@tariff,@extrabed,@taxstru,@disc,@RegNo \n";
            proc += "           end \n";
            proc += "           close checkind \n";
            proc += "           deallocate checkind \n";
            proc += "       End \n";
            proc += "       End \n";
            proc += "       declare @address nvarchar(max) \n";
            proc += "       declare @title nvarchar(10) \n";
            // Occupant rows from @tmppaxpaxinfo are stored with their own SN and the
            // registration's @dt. Variables such as @sn, @guestname, @age and @sex are reused for
            // them, so their values from the room loop are overwritten.
            proc += "       declare paxinfo cursor for (select Room_No,Title,Name,address,nationality,age,sex,relation,sn,id_type,id_no,Title from  @tmppaxpaxinfo)   \n";
            proc += "       open paxinfo \n";
            proc += "       fetch next from paxinfo into @roomno,@title,@guestname,@address,@nationality,@age,@sex,@relation,@sn,@idtype,@idno,@title \n";
            proc += "       while @@fetch_status =0 \n";
            proc += "       begin \n";
            proc += "           insert into FO_Checkin_PAX_Detail(GR_No,DT,Room_No,GuestName,address,Sex,Nationality,Age,SN,Property_id,relation,ID_TYPE,ID_NO,Title) values(@regno,@DT,@roomno,@guestname,@address,@sex,@nationality,@age,@sn,@propertyid,@relation,@idtype,@idno,@title) \n";
            proc += "           fetch next from paxinfo into @roomno,@title,@guestname,@address,@nationality,@age,@sex,@relation,@sn,@idtype,@idno,@title \n";
            proc += "       end \n";
            proc += "       close paxinfo \n";
            proc += "       deallocate paxinfo \n";
            // A C-Form record is written only when a passport number is given. Its reference is
            // CForm_RefNo read under UPDLOCK, and the value dbo.OrderNo returns is written back.
            proc += "       if @passportno <>'' \n";
            proc += "       Begin \n";
            proc += "           Declare @CformRefNo nvarchar(20) \n";
            proc += "           set @CformRefNo=(Select CForm_RefNo from FO_Config with (updlock)) \n";
            proc += "           insert into FO_CFORM_Detail(Property_ID,Ref_No,Nationality,Arrived_From,Proceed_To,Stay_Duration,Passport_No,PIssue_Place,PIssue_Date,PExpiry_Date,Visa_Type,Visa_RegNo,Visa_Issue_Place,Visa_Issue_Date,Visa_Expiry_Date,GR_No,DT) values(@propertyid,@CformRefNo,@cnationality,@arrivedfrom,@preceedingto,@stayduration,@passportno,@pissueplace,@pissuedate,@pexpirydate,@visatype,@visaregno,@visaissueplace,@visaissdate,@visaexpdate,@regno,@DT) \n";
            proc += "           set @CformRefNo = (select dbo.OrderNo(@CformRefNo)); \n";
            proc += "           update FO_Config set CForm_RefNo=@CformRefNo; \n";
            proc += "       End \n";
            proc += "       select @regno \n";
            // The number used is returned before the counter moves on. A new registration
            // advances Reg_No here through dbo.OrderNoNew, but through dbo.OrderNo in RoomSplit,
            // so both functions affect this counter; an edit leaves it as it is.
            proc += "       set @regno = (select dbo.OrderNoNew(@regno)); \n";
            // This write has no WHERE clause, so it sets Reg_No on every FO_Config row, in line
            // with the unfiltered read at the start.
            proc += "       if @edit<>'y' update FO_Config set Reg_No=@regno; \n";
            proc += "   end \n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "   commit tran \n";
            proc += " Else \n";
            proc += "   Rollback tran \n";
            proc += "  \n";
            CreateProcedure("Checkin", proc);

            // ReceiptSave records a guest receipt. Rec_No for the property is read under UPDLOCK
            // and numbers an FO_REC_TRN row of type 'R' and status 'P', plus an optional company
            // ledger entry and a log row. The bill is then marked paid once receipts cover it. The
            // number is selected twice as a result set, after logging and after the bill check,
            // before the counter is advanced and the transaction commits.
            proc = "Create Procedure [dbo].[ReceiptSave](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@recamt float,@paymode nvarchar(20),@remark nvarchar(50),@company nvarchar(12),@BillNo nvarchar(20)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @recno nvarchar(20)  \n";
            proc += " declare @dtt datetime  \n";
            proc += " declare @setttype nvarchar(1)  \n";
            proc += " set xact_abort on begin tran set @recno=(Select Rec_No from FO_Config with (updlock) where Property_ID=@propertyid) \n";
            proc += " set @dtt=(select getdate()) \n";
            // The pay mode's SETT_TYP decides whether a ledger entry is written. A pay mode with
            // no POS_SETTLEMENT_MST row leaves @setttype NULL, and no ledger row is written.
            proc += " set @setttype=(select SETT_TYP FROM POS_SETTLEMENT_MST WHERE ID=@paymode) \n";
            proc += " insert into FO_REC_TRN(REF_NO,TRN_TYPE,AMOUNT,PAY_MODE,GR_NO,Bill_No,Remark,UID,Status,DT,Property_ID,Time,Room_No,COMPID) values(@recno,'R',@recamt,@paymode,@regno,@billno,@remark,@uid,'P',@dt,@propertyid,@dtt,@ROOM,@Company)  \n";
            // For type 'B', the amount goes to the company ledger as PayAmount with flag 'A', and
            // the receipt number is stored in the ledger's Bill_No. Receiptedit and ReceiptCancel
            // find this row again through that column.
            proc += " IF @setttype='B' \n";
            proc += "   insert into FO_Company_Ledger(PropertyID,DT,PayAmount,RecAmount,Flag,CompID,SETTID,Time,UID,Remark,Bill_No,Bill_Date)values(@propertyid,@dt,@recamt,0,'A',@Company,@paymode,GETDATE(),@uid,@remark,@recNo,@dt) \n";
            proc += " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Receipt',@paymode +' '+str(@recamt)  ,@recno,'Add')\n";
            proc += " select @recno \n";
            proc += " if @billno <>'' \n";
            proc += " begin \n";
            proc += "   declare @dblamt float \n";
            proc += "   declare @dblbillamt float \n";
            // The new receipt is already inserted, so the sum includes it, and receipts with
            // status 'C' are left out. A bill of 5000 with receipts of 3000 and 2000 sums to 5000,
            // and since 5000 <= 5000 the bill is marked 'P'. If no bill matches, @dblbillamt is
            // NULL, the test is not true, and nothing changes.
            proc += "   set @dblamt=(select sum(Amount) from FO_REC_TRN where Status<>'C' and Bill_No=@BillNo and Property_ID=@propertyid)\n";
            proc += "   set @dblbillamt=(select Amount from FO_BILL_MST where  Bill_No=@BillNo and Property_ID=@propertyid)\n";
            proc += "   if @dblbillamt<=@dblamt \n";
            proc += "       Update FO_Bill_Mst set Status='P' where Bill_No=@BillNo and Property_ID=@propertyid \n";
            proc += " end \n";
            proc += " select  @recno\n";
            // The counter is written back with the same Property_ID filter as the read at the top.
            proc += " set @recno = (select dbo.OrderNo(@recno)); \n";
            proc += " update FO_Config set Rec_No=@recno where Property_ID=@propertyid; \n";
            proc += " commit tran \n";
            CreateProcedure("ReceiptSave", proc);

            // Receiptedit edits a receipt in place after archiving it. The stored FO_REC_TRN row
            // is copied to FO_REC_TRN_HIS under the next edit number, then amount, pay mode,
            // remark, user, time, room and company are overwritten.
            proc = "Create Procedure [dbo].[Receiptedit](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@refno nvarchar(20),@recamt float,@paymode nvarchar(20),@remark nvarchar(50),@company nvarchar(12)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @editno int  \n";
            proc += " declare @dtt datetime  \n";
            proc += " set @dtt=(select getdate()) \n";
            // Edit numbers are counted per receipt and property. With no history, MAX returns NULL
            // and the first archive gets 1; after two earlier edits the next copy gets 3.
            proc += " set @editno=(Select Max(Edit_No) from FO_REC_TRN_HIS where REF_NO=@refno and Property_ID=@propertyid) \n";
            proc += " if @editno is null \n";
            proc += "   set @editno=1 \n";
            proc += " else \n";
            proc += "   set @editno=@editno+1 \n";
            // The copy is taken before the update, so each history row holds the values as they
            // were just before that edit.
            proc += " insert into FO_REC_TRN_HIS(REF_NO,TRN_TYPE,AMOUNT,PAY_MODE,GR_NO,Bill_No,Remark,UID,Status,DT,Property_ID,Edit_No,Time,Room_No,COMPID)select REF_NO,TRN_TYPE,AMOUNT,PAY_MODE,GR_NO,Bill_No,Remark,UID,Status,DT,Property_ID,@editno,Time,Room_No,COMPID from  FO_REC_TRN where REF_No=@refno and Property_ID=@Propertyid \n";
            proc += " update FO_REC_TRN set AMOUNT=@recamt,PAY_MODE=@paymode,Remark=@remark,UID=@uid,Time=@dtt,Room_No=@Room,COMPID=@Company where REF_No=@refno and Property_ID=@propertyid  \n";
            // The ledger row that ReceiptSave linked through Bill_No = receipt number gets the new
            // amount as PayAmount and the new company. A receipt without such a row is unaffected,
            // and this update has no property filter.
            proc += " Update FO_Company_Ledger set PayAmount=@recamt,COMPID=@company where Bill_No=@refno \n";
            proc += " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Receipt',@paymode +' '+str(@recamt)  ,@refno,'Update')\n";
            CreateProcedure("Receiptedit", proc);

            // ReceiptCancel keeps the receipt row but sets its status to 'C', which the paid-bill
            // sum in ReceiptSave leaves out. The linked company ledger row, found by Bill_No =
            // receipt number, is deleted outright.
            proc = "Create Procedure [dbo].[ReceiptCancel](@propertyid int,@uid nvarchar(10),@recno nvarchar(20),@remark nvarchar(50)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " Update FO_REC_TRN set UID=@uid,Status='C',Remark=@remark where REF_No=@recno and Property_ID=@propertyid  \n";
            proc += " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Receipt',@remark  ,@recno,'Cancel')\n";
            proc += " Delete From FO_Company_Ledger where Bill_No=@recno \n";
            CreateProcedure("ReceiptCancel", proc);

            // TransferRoom moves a stay from one room to another in a single transaction. The
            // detail row takes the new room, tariff, tax structure and discount; the old room
            // becomes 'V' and the new one 'O'. Bill transactions already posted on the old room
            // are relabelled with the new room, and FO_Transfer_Room keeps both tariffs.
            proc = "Create Procedure [dbo].[TransferRoom](@propertyid int,@grno nvarchar(20),@fromroom nvarchar(20),@toroomno nvarchar(20),@fromtariff float,@totariff float,@toextrabed float,@totax nvarchar(10),@todisc float, @remark nvarchar(50),@uid nvarchar(10),@DT datetime) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " set xact_abort on begin tran \n";
            // Rows are matched by registration, old room and property. If the stay is not in
            // @fromroom, nothing moves, but the room statuses and the transfer record are still
            // written.
            proc += "   Update FO_Checkin_Detail set Room_No=@toroomno,Tariff=@totariff,Tax_Stru=@totax,Disc=@todisc where GR_No=@grno and Room_No=@fromroom and Property_ID=@propertyid  \n";
            proc += "   Update FO_Room_MST set Room_Status='V' where RoomNo=@fromroom and Property_ID=@propertyid \n";
            proc += "   Update FO_Room_MST set Room_Status='O' where RoomNo=@toroomno and Property_ID=@propertyid \n";
            proc += "   Update FO_BILL_TRN set Room_No=@toroomno where REG_No=@grno and Room_No=@fromroom and Property_ID=@propertyid \n";
            proc += "   insert into FO_Transfer_Room(Property_ID,Reg_No,DT,From_Room,To_Room,UID,From_Tariff,To_Tariff,Remark) values(@propertyid,@grno,@dt,@fromroom,@toroomno,@uid,@fromtariff,@totariff,@remark)  \n";
            // The log's Ref_No holds text such as '101 To 205', built from the two room numbers.
            proc += "   Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Transfer Room',@remark,@fromroom + ' To '+ @toroomno,'Transfer')\n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "   commit tran \n";
            proc += " Else \n";
            proc += "   Rollback tran \n";
            CreateProcedure("TransferRoom", proc);

            // RoomSplit moves the chosen rooms of a registration into a new one. The new number is
            // Reg_No read under UPDLOCK.
            proc = "Create Procedure [dbo].[RoomSplit](@propertyid int,@grno nvarchar(20),@uid nvarchar(10),@tmproom FO_TMP_ROOM_Type readonly) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @newgrno nvarchar(20) \n";
            proc += " declare @roomno nvarchar(20) \n";
            proc += " declare @sn int \n";
            proc += " set xact_abort on begin tran \n";
            proc += " set @newgrno=(Select Reg_No from FO_Config with (updlock)) \n";
            // The new header is a copy of the old one with the new number and the calling user.
            // Bill_No and Folio are not among the copied columns.
            proc += " Insert into FO_Checkin(GR_No,Arrival_Date,Arrival_Time,C_Type,Uid,Booking_No,Rate_Type,FD_Disc,Visit_Purpose,Remark,About,Status,Exp_Dep,Exp_Time,Dep_Date,Dep_Time,DT,Property_ID,AgentID)select @newgrno,Arrival_Date,Arrival_Time,C_Type,@Uid,Booking_No,Rate_Type,FD_Disc,Visit_Purpose,Remark,About,Status,Exp_Dep,Exp_Time,Dep_Date,Dep_Time,DT,Property_ID,AgentID from FO_Checkin where GR_No=@grno \n";
            proc += " declare adroom cursor for (select Room_No from  @tmproom)   \n";
            proc += " open adroom \n";
            proc += " set @sn=1 \n";
            proc += " fetch next from adroom into @roomno \n";
            proc += " while @@fetch_status =0 \n";
            proc += " begin \n";
            // Each listed room's detail row and its bill transactions move to the new number, with
            // SN restarting at 1 in the order rooms are read from @tmproom. One log row is written
            // for each room.
            proc += "       Update FO_Checkin_Detail set GR_No=@newgrno,SN=@sn where GR_No=@grno and Property_ID=@propertyid and Room_No=@roomno  \n";
            proc += "       Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Room Split',@newgrno,@grno,'Split')\n";
            proc += "       Update FO_BILL_TRN set Reg_No=@newgrno where REG_No=@grno and Property_ID=@propertyid and Room_No=@roomno\n";
            proc += "       set @sn=@sn+1 \n";
            proc += "       fetch next from adroom into @roomno \n";
            proc += " end \n";
            proc += " close adroom \n";
            proc += " deallocate adroom \n";
            // The rooms left behind are renumbered 1..n in their old SN order. With 101, 102 and
            // 103 at SN 1, 2 and 3, splitting off 102 gives the new registration 102 as SN 1, and
            // leaves 101 as SN 1 and 103 as SN 2.
            proc += " declare exsroom cursor for select Room_No from FO_Checkin_Detail where GR_No=@grno and Property_ID=@propertyid order by SN \n";
            proc += " open exsroom \n";
            proc += " set @sn=1 \n";
            proc += " fetch next from exsroom into @roomno \n";
            proc += " while @@fetch_status =0 \n";
            proc += " begin \n";
            proc += "   Update FO_Checkin_Detail set SN=@sn where GR_No=@grno and Property_ID=@propertyid and Room_No=@roomno  \n";
            proc += "   set @sn=@sn+1 \n";
            proc += "   fetch next from exsroom into @roomno \n";
            proc += " end \n";
            proc += " close exsroom \n";
            proc += " deallocate exsroom \n";
            // The counter moves on once per split, however many rooms are moved.
            proc += " set @newgrno = (select dbo.OrderNo(@newgrno)); \n";
            proc += " update FO_Config set Reg_No=@newgrno where Property_ID=@propertyid; \n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "     commit tran \n";
            proc += " Else \n";
            proc += "     Rollback tran \n";
            CreateProcedure("RoomSplit", proc);

            // PaymentSave records money paid out, numbered from FO_Config.Pay_No, a counter
            // separate from receipts.
            proc = "Create Procedure [dbo].[PaymentSave](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@recamt float,@paymode nvarchar(20),@remark nvarchar(50),@company nvarchar(12),@BillNo nvarchar(20)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @recno nvarchar(20)  \n";
            proc += " declare @dtt datetime  \n";
            proc += " set @dtt=(select getdate()) \n";
            proc += " set @recno=(Select Pay_No from FO_Config where Property_ID=@propertyid) \n";
            // The row has type 'P' and the amount negated, so a payment of 500 is stored as -500.
            // A sum of Amount over a registration's rows therefore subtracts payments from
            // receipts.
            proc += " insert into FO_REC_TRN(REF_NO,TRN_TYPE,AMOUNT,PAY_MODE,GR_NO,Bill_No,Remark,UID,Status,DT,Property_ID,Time) values(@recno,'P',-@recamt,@paymode,@regno,@billno,@remark,@uid,'P',@dt,@propertyid,@dtt)  \n";
            proc += " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Payment',@paymode + ' ' + str(@recamt),@recno,'Add')\n";
            proc += " select @recno \n";
            proc += " set @recno = (select dbo.OrderNo(@recno)); \n";
            proc += " update FO_Config set Pay_No=@recno where Property_ID=@propertyid; \n";
            CreateProcedure("PaymentSave", proc);

            // NextDateSave is the day-end run for one property. For each checked-in room it may
            // queue housekeeping for the next day and posts the lodging charge for @dt unless
            // check-in already did. It may post a second charge for an arrival earlier than the
            // configured time, and it finally moves FO_Config.App_Date forward. Each posting takes
            // its own Current_No reference from the lodging head.
            proc = "Create Procedure [dbo].[NextDateSave](@propertyid int,@dt datetime,@uid nvarchar(10)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @roomno nvarchar(20) \n";
            proc += " declare @tariff float \n";
            proc += " declare @extrabed float \n";
            proc += " declare @taxstru nvarchar(10) \n";
            proc += " declare @disc float \n";
            proc += " declare @taxcode nvarchar(10) \n";
            proc += " declare @taxtype int \n";
            proc += " declare @taxper float \n";
            proc += " declare @tax1 money \n";
            proc += " declare @tax2 money \n";
            proc += " declare @tax3 money \n";
            proc += " declare @tax4 money \n";
            proc += " declare @tax money \n";
            proc += " declare @amt money \n";
            proc += " declare @head nvarchar(12) \n";
            proc += " declare @RefNo nvarchar(20) \n";
            proc += " declare @Regno nvarchar(20) \n";
            proc += " DECLARE @dtt datetime \n";
            proc += " declare @tottaxable money \n";
            proc += " declare @tottax money \n";
            proc += " declare @lodgingcount int \n";
            proc += " declare @housekeeping bit \n";
            proc += " declare @arrTime datetime \n";
            proc += " declare @roomarrTime datetime \n";
            proc += " declare @roomarrDate datetime \n";
            proc += " declare @EarlyArrival bit \n";
            // House_Keeping, Arr_Time and Early_Arrival are read once before the loop and apply to
            // every room.
            proc += " set @housekeeping =(select House_Keeping from FO_Config ) \n";
            proc += " set @arrTime =(select Arr_Time from FO_Config ) \n";
            proc += " set @arrTime =(select Arr_Time from FO_Config ) \n";
            proc += " set @EarlyArrival =(select Early_Arrival from FO_Config ) \n";
            proc += " declare @tmptax POS_TMP_TAX_TYPE \n";
            proc += " set @head='' \n";
            proc += " set xact_abort on begin tran \n";
            proc += " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            // The cursor covers every room with status 'I' across all registrations of the
            // property. GR_No is fetched into @RegNo, and each room's own arrival date and time
            // feed the early-arrival test.
            proc += " declare checkind cursor for(Select Room_No,Tariff,Extra_Bed,Tax_Stru,Disc,GR_No,Arr_Time,Arr_Date from Fo_Checkin_Detail where Status='I' and Property_Id=@propertyid)  \n";
            proc += " Open checkind \n";
            proc += " fetch next from checkind into @roomno,@tariff,@extrabed,@taxstru,@disc,@RegNo,@roomarrTime,@roomarrDate \n";
            proc += " while @@fetch_status =0 \n";
            proc += " begin \n";
            // Comparing the bit with 'true' converts the string to 1, so the branch runs when
            // House_Keeping is set. The housekeeping row is dated the day after @dt with STS 'D';
            // Checkout writes the same kind of row on the checkout date.
            proc += "    if @housekeeping='true' \n";
            proc += "    begin \n";
            proc += "           insert into FO_HouseKeeping_Detail(Property_ID,Room_No,DT,STS,Cleaner,Remark) values(@propertyid,@roomno,DATEADD(d, 1, @dt),'D','','') \n";
            proc += "     end  \n";
            // @head is looked up again for each room. If it is empty or NULL, both postings for
            // the room are skipped.
            proc += "     set @head=(Select Code from FO_Transaction_Head_Mst where Head='Lodging') \n";
            // Charges posted by Checkin carry the remark 'Auto', so a match for this registration,
            // room, head and date means that night is already charged. This fragment ends with a
            // space instead of a newline, which is still enough to separate it from the next
            // statement.
            proc += "    set @lodgingcount=(Select count(*) from FO_Bill_Trn where REG_No=@RegNo and Room_No= @roomno and TRN_TYPE=@head and DT=@DT  and Remark='Auto') ";
            proc += "    if @lodgingcount=0 \n";
            proc += "    Begin \n";
            proc += "       set @tax1=0 \n";
            proc += "       set @tax2 =0 \n";
            proc += "       set @tax3=0 \n";
            proc += "       set @tax4=0 \n";
            proc += "       if @head<>'' \n";
            proc += "       Begin \n";
            proc += "                   delete from @tmptax \n";
            proc += "                   declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            proc += "                   open taxm \n";
            proc += "                   fetch next from taxm into @taxcode \n";
            proc += "                   while @@FETCH_STATUS =0 \n";
            proc += "                   begin \n";
            proc += "                       insert into @tmptax(taxcode) values(@taxcode) \n";
            proc += "                       fetch next from taxm into @taxcode \n";
            proc += "                   end \n";
            proc += "                   close taxm \n";
            proc += "                   deallocate taxm \n";
            proc += "                   set @RefNo=(Select Current_No from FO_Transaction_Head_Mst with (updlock) where Code=@head) \n";
            proc += "                       declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @tariff, @tariff * @disc / 100, @tmptax) \n";
            proc += "                       open taxd \n";
            proc += "                       fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "                       while @@FETCH_STATUS =0 \n";
            proc += "                       Begin \n";
            proc += "                               if @taxtype =0 \n";
            proc += "                                   set @tax1=@tax1+@tax \n";
            proc += "                               else if @taxtype =1 \n";
            proc += "                                   set @tax2 =@tax2+@tax \n";
            proc += "                               else if @taxtype =3 \n";
            proc += "                                   set @tax3 =@tax3+@tax \n";
            proc += "                               Else \n";
            proc += "                                   set @tax4 =@tax4+@tax \n";
            proc += "                               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            proc += "                           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "                       End \n";
            proc += "                       Close taxd \n";
            proc += "                       Deallocate taxd \n";
            proc += "           set @dtt=(select getdate()) \n";
            // Same posting as in Checkin's lodging branch, but with the remark 'Day End' and the
            // log text 'Date Change'. The lodging count above does not match these rows.
            proc += "           insert into FO_BILL_TRN(TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,Flag,Bill_No)VALUES(@RefNo,@DT,'F',@tariff,@taxstru,@disc,@tax1,@tax2,@tax3,@tax4,'Day End',@propertyid,@regno,@uid,@head,@dtt,'B',@roomno,'S','') \n";
            proc += "           Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Date Change',@roomno + ' ' + str(@tariff),@RefNo,'Add')\n";
            proc += "           declare taxtrn cursor for select taxcode,sum(taxable),sum(tax),taxper from #temp group by taxcode,taxper \n";
            proc += "           open taxtrn \n";
            proc += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "           while @@FETCH_STATUS =0  \n";
            proc += "           begin  \n";
            proc += "               insert into FO_TRN_TAX(Property_ID,TRN_REFNO,DT,TAXCODE,TAXONAMT,TAXAMT,TAXPER) values(@propertyid,@RefNo,@dt,@taxcode,@tottaxable,@tottax,@taxper)  \n";
            proc += "               fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "           end  \n";
            proc += "           Close taxtrn  \n";
            proc += "           deallocate taxtrn  \n";
            // #temp is cleared after each posting, so an early-arrival posting that follows for
            // the same room groups only its own lines.
            proc += "           Delete from #temp  \n";
            proc += "           set @RefNo = (select dbo.OrderNo(@RefNo))  \n";
            proc += "           update FO_transaction_Head_Mst set Current_No=@RefNo where Code =@head \n";
            proc += "       End \n";
            // The buckets are zeroed after a posting, and the early-arrival branch also zeroes
            // them before it computes.
            proc += "       set @tax1=0 \n";
            proc += "       set @tax2 =0 \n";
            proc += "       set @tax3=0 \n";
            proc += "       set @tax4=0 \n";
            proc += "    End \n";
            // The early-arrival charge needs the room's Arr_Date to equal @dt exactly, time part
            // included. It also compares HH:MM strings from CONVERT style 108, which sort
            // correctly as zero-padded 24-hour times: an arrival at '06:30' against a configured
            // '12:00' qualifies, one at '14:00' does not.
            proc += "    if @EarlyArrival='true' \n";
            proc += "    Begin \n";
            proc += "    if @roomarrdate=@dt and convert(varchar(5),@roomarrtime,108) < convert(varchar(5),@arrTime,108) \n";
            proc += "    Begin \n";
            proc += "       set @tax1=0 \n";
            proc += "       set @tax2 =0 \n";
            proc += "       set @tax3=0 \n";
            proc += "       set @tax4=0 \n";
            proc += "       if @head<>'' \n";
            proc += "       Begin \n";
            proc += "                   delete from @tmptax \n";
            proc += "                   declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            proc += "                   open taxm \n";
            proc += "                   fetch next from taxm into @taxcode \n";
            proc += "                   while @@FETCH_STATUS =0 \n";
            proc += "                   begin \n";
            proc += "                       insert into @tmptax(taxcode) values(@taxcode) \n";
            proc += "                       fetch next from taxm into @taxcode \n";
            proc += "                   end \n";
            proc += "                   close taxm \n";
            proc += "                   deallocate taxm \n";
            proc += "                   set @RefNo=(Select Current_No from FO_Transaction_Head_Mst with (updlock) where Code=@head) \n";
            proc += "                       declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @tariff, @tariff * @disc / 100, @tmptax) \n";
            proc += "                       open taxd \n";
            proc += "                       fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "                       while @@FETCH_STATUS =0 \n";
            proc += "                       Begin \n";
            proc += "                               if @taxtype =0 \n";
            proc += "                                   set @tax1=@tax1+@tax \n";
            proc += "                               else if @taxtype =1 \n";
            proc += "                                   set @tax2 =@tax2+@tax \n";
            proc += "                               else if @taxtype =3 \n";
            proc += "                                   set @tax3 =@tax3+@tax \n";
            proc += "                               Else \n";
            proc += "                                   set @tax4 =@tax4+@tax \n";
            proc += "                               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            proc += "                           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "                       End \n";
            proc += "                       Close taxd \n";
            proc += "                       Deallocate taxd \n";
            proc += "           set @dtt=(select getdate()) \n";
            // The early-arrival posting charges the full tariff again with the remark 'Day End
            // Early Checkin' and its own reference from the lodging head's counter.
            proc += "           insert into FO_BILL_TRN(TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,Flag,Bill_No)VALUES(@RefNo,@DT,'F',@tariff,@taxstru,@disc,@tax1,@tax2,@tax3,@tax4,'Day End Early Checkin',@propertyid,@regno,@uid,@head,@dtt,'B',@roomno,'S','') \n";
            proc += "           Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Date Change Early Checkin',@roomno + ' ' + str(@tariff),@RefNo,'Add')\n";
            proc += "           declare taxtrn cursor for select taxcode,sum(taxable),sum(tax),taxper from #temp group by taxcode,taxper \n";
            proc += "           open taxtrn \n";
            proc += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "           while @@FETCH_STATUS =0  \n";
            proc += "           begin  \n";
            proc += "               insert into FO_TRN_TAX(Property_ID,TRN_REFNO,DT,TAXCODE,TAXONAMT,TAXAMT,TAXPER) values(@propertyid,@RefNo,@dt,@taxcode,@tottaxable,@tottax,@taxper)  \n";
            proc += "               fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "           end  \n";
            proc += "           Close taxtrn  \n";
            proc += "           deallocate taxtrn  \n";
            proc += "           Delete from #temp  \n";
            proc += "           set @RefNo = (select dbo.OrderNo(@RefNo))  \n";
            proc += "           update FO_transaction_Head_Mst set Current_No=@RefNo where Code =@head \n";
            proc += "       End \n";
            proc += "       set @tax1=0 \n";
            proc += "       set @tax2 =0 \n";
            proc += "       set @tax3=0 \n";
            proc += "       set @tax4=0 \n";
            proc += "    End \n";
            proc += "    End \n";
            proc += "    fetch next from checkind into @roomno,@tariff,@extrabed,@taxstru,@disc,@RegNo,@roomarrTime,@roomarrDate \n";
            proc += " end \n";
            proc += " Close checkind \n";
            proc += " deallocate checkind \n";
            // App_Date moves forward one day only after all rooms are processed. It is in the same
            // transaction, so a run-time error rolls back the postings and leaves the date
            // unchanged.
            proc += " update FO_Config set App_Date=DATEADD(day, 1, @dt) where Property_ID=@propertyid \n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "     commit tran \n";
            proc += " Else \n";
            proc += "     Rollback tran \n";
            CreateProcedure("NextDateSave", proc);

            // TransactionSave posts a list of charges for one registration and room from @tmpitem,
            // one FO_BILL_TRN row per item with the item's head as TRN_TYPE. Each item gets its
            // own tax calculation and grouped FO_TRN_TAX rows. Every reference used is appended to
            // the @ORDNN output, which is also returned as a result set after the commit.
            proc = "create  procedure [dbo].[TransactionSave](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly, @ORDNN nvarchar(100) output,@ORDNO nvarchar(20)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @ItemCode nvarchar(20),@ItemDesc nvarchar(40),@rate float,@disc float,@taxstru nvarchar(10) \n";
            proc += " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            proc += " declare @taxcode nvarchar(10) \n";
            proc += " declare @taxtype int \n";
            proc += " declare @taxper float \n";
            proc += " declare @tax1 money \n";
            proc += " declare @tax2 money \n";
            proc += " declare @tax3 money \n";
            proc += " declare @tax4 money \n";
            proc += " declare @tax money \n";
            proc += " declare @amt money \n";
            proc += " declare @subTotal money \n";
            proc += " declare @taxTmp int \n";
            proc += " declare @taxTyp nvarchar(1) \n";
            proc += " DECLARE @SN INT \n";
            proc += " DECLARE @dtt datetime \n";
            proc += " DECLARE @ActRate float \n";
            proc += " DECLARE @ItemRem nvarchar(50) \n";
            proc += " declare @grp nvarchar(10) \n";
            proc += " declare @serieson nvarchar(1) \n";
            proc += " declare @ITEMTYP nvarchar(1) \n";
            proc += " declare @DiscCode nvarchar(10) \n";
            proc += " set xact_abort on begin tran \n";
            // @ORDNN must start as an empty string, because under the default
            // CONCAT_NULL_YIELDS_NULL setting, appending to NULL would give NULL.
            proc += " set @ORDNN ='' \n";
            proc += "   set @subTotal=0 \n";
            proc += "   declare item  cursor \n";
            proc += "   for \n";
            proc += "   (select  ITEMID,ITEM_RATE,DISC,taxid,Remark  from @tmpitem) \n";
            proc += "   open item \n";
            proc += "   fetch next from item into @itemcode,@rate,@disc,@taxstru,@ItemRem \n";
            proc += "   while @@fetch_status =0 \n";
            proc += "   begin \n";
            proc += "     set @tax1=0 \n";
            proc += "     set @tax2 =0 \n";
            proc += "     set @tax3=0 \n";
            proc += "     set @tax4=0 \n";
            // @subTotal is assigned on each pass but is not read anywhere else in this procedure.
            proc += "     set @subTotal=@rate \n";
            proc += "     Delete from #temp \n";
            proc += "     declare @tmptax POS_TMP_TAX_TYPE \n";
            proc += "     delete from @tmptax \n";
            proc += "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            proc += "     open taxm \n";
            proc += "     fetch next from taxm into @taxcode \n";
            proc += "     while @@FETCH_STATUS =0 \n";
            proc += "     begin \n";
            proc += "       insert into @tmptax(taxcode) values(@taxcode) \n";
            proc += "       fetch next from taxm into @taxcode \n";
            proc += "     end \n";
            proc += "     close taxm \n";
            proc += "     deallocate taxm \n";
            proc += "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @rate, @rate * @disc / 100, @tmptax) \n";
            proc += "           open taxd \n";
            proc += "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "           while @@FETCH_STATUS =0 \n";
            proc += "           Begin \n";
            proc += "               if @taxtype =0 \n";
            proc += "                   set @tax1=@tax1+@tax \n";
            proc += "               else if @taxtype =1 \n";
            proc += "                   set @tax2 =@tax2+@tax \n";
            proc += "               else if @taxtype =3 \n";
            proc += "                   set @tax3 =@tax3+@tax \n";
            proc += "               Else \n";
            proc += "                   set @tax4 =@tax4+@tax \n";
            proc += "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            proc += "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "           End \n";
            proc += "           Close taxd \n";
            proc += "           Deallocate taxd \n";
            proc += "     declare @BillNo nvarchar(20) \n";
            // The bill number is taken from the registration header, so once Checkout has stored
            // one there, later charges carry it. An empty string is used when the header has none
            // or no header matches @regno.
            proc += "     set @BillNo =(select Bill_No from FO_Checkin where GR_No=@regno) \n";
            proc += "     if @BillNo is null \n";
            // This fragment has no trailing newline; the leading spaces of the next fragment still
            // separate the two statements.
            proc += "       Set @BillNo=''";
            // Heads whose Series_On is 'A' number their charges from their own Current_No, read
            // under UPDLOCK and written back after each item. For any other head, the first item
            // uses the caller's @ORDNO.
            proc += "     set @serieson=(select Series_On from FO_transaction_Head_Mst where Code =@itemcode) \n";
            proc += "     if @Serieson='A' \n";
            proc += "       set @ORDNO =(select Current_No from FO_transaction_Head_Mst with (updlock) where Code =@itemcode) \n";
            proc += "     set @dtt=(select getdate()) \n";
            // The item's Remark becomes the charge's REMARK, and the room is @ROOM for every item
            // in the list.
            proc += "     insert into FO_BILL_TRN(TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,Flag,Bill_No)VALUES(@ORDNO,@DT,'F',@rate,@taxstru,@disc,@tax1,@tax2,@tax3,@tax4,@ItemRem,@propertyid,@regno,@uid,@itemcode,@dtt,'B',@room,'S',@BillNo) \n";
            proc += "     Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Summary Transaction',@itemcode + ' ' + str(@rate),@ORDNO,'Add')\n";
            proc += "       declare taxtrn cursor for select taxcode,sum(taxable),sum(tax),taxper from #temp group by taxcode,taxper \n";
            proc += "       open taxtrn \n";
            proc += "       declare @tottaxable money \n";
            proc += "       declare @tottax money \n";
            proc += "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "       while @@FETCH_STATUS =0  \n";
            proc += "       begin  \n";
            proc += "           insert into FO_TRN_TAX(Property_ID,TRN_REFNO,DT,TAXCODE,TAXONAMT,TAXAMT,TAXPER) values(@propertyid,@ORDNO,@dt,@taxcode,@tottaxable,@tottax,@taxper)  \n";
            proc += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "       end  \n";
            proc += "       Close taxtrn  \n";
            proc += "       deallocate taxtrn  \n";
            // References are joined with a trailing caret, so two items numbered T1 and T2 give
            // 'T1^T2^'.
            proc += "     set @ORDNN= @ORDNN + @ORDNO +'^' \n";
            // @ORDNO is passed through dbo.OrderNo after every item. A later item on a head
            // without auto series therefore gets a number derived from the previous item, not the
            // caller's value.
            proc += "     set @ORDNO = (select dbo.OrderNo(@ORDNO))  \n";
            proc += "     if @Serieson='A' \n";
            proc += "       update FO_transaction_Head_Mst set Current_No=@ORDNO where Code =@itemcode \n";
            proc += "     fetch next from item into @itemcode,@rate,@disc,@taxstru,@ItemRem \n";
            proc += "   End \n";
            proc += "   Close Item \n";
            proc += "   deallocate Item \n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "     commit tran \n";
            proc += " Else \n";
            proc += "     Rollback tran \n";
            proc += " select @ORDNN \n";
            CreateProcedure("TransactionSave", proc);

            // TransactionEdit rewrites an existing charge identified by @trnrefno. For each item
            // row it recalculates the four buckets and archives the stored FO_BILL_TRN rows under
            // the next edit number. It then updates the row whose TRN_TYPE matches the item's head
            // and replaces the reference's FO_TRN_TAX lines with newly grouped ones.
            proc = "create  procedure [dbo].[TransactionEdit](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly, @trnrefno nvarchar(20)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @ItemCode nvarchar(20),@ItemDesc nvarchar(40),@rate float,@disc float,@taxstru nvarchar(10) \n";
            proc += " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            proc += " DECLARE @ORDNO NVARCHAR(20) \n";
            proc += " declare @taxcode nvarchar(10) \n";
            proc += " declare @taxtype int \n";
            proc += " declare @taxper float \n";
            proc += " declare @tax1 money \n";
            proc += " declare @tax2 money \n";
            proc += " declare @tax3 money \n";
            proc += " declare @tax4 money \n";
            proc += " declare @tax money \n";
            proc += " declare @amt money \n";
            proc += " declare @subTotal money \n";
            proc += " declare @taxTmp int \n";
            proc += " declare @taxTyp nvarchar(1) \n";
            proc += " DECLARE @SN INT \n";
            proc += " DECLARE @dtt datetime \n";
            proc += " DECLARE @ActRate float \n";
            proc += " DECLARE @ItemRem nvarchar(50) \n";
            proc += " declare @grp nvarchar(10) \n";
            proc += " declare @serieson nvarchar(1) \n";
            proc += " declare @ITEMTYP nvarchar(1) \n";
            proc += " declare @DiscCode nvarchar(10) \n";
            proc += " set xact_abort on begin tran \n";
            proc += "   set @subTotal=0 \n";
            proc += "   declare item  cursor \n";
            proc += "   for \n";
            proc += "   (select  ITEMID,ITEM_RATE,DISC,taxid,Remark  from @tmpitem) \n";
            proc += "   open item \n";
            proc += "   fetch next from item into @itemcode,@rate,@disc,@taxstru,@ItemRem \n";
            proc += "   while @@fetch_status =0 \n";
            proc += "   begin \n";
            proc += "     set @tax1=0 \n";
            proc += "     set @tax2 =0 \n";
            proc += "     set @tax3=0 \n";
            proc += "     set @tax4=0 \n";
            proc += "     set @subTotal=@rate \n";
            proc += "     Delete from #temp \n";
            proc += "     declare @tmptax POS_TMP_TAX_TYPE \n";
            proc += "     delete from @tmptax \n";
            proc += "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            proc += "     open taxm \n";
            proc += "     fetch next from taxm into @taxcode \n";
            proc += "     while @@FETCH_STATUS =0 \n";
            proc += "     begin \n";
            proc += "       insert into @tmptax(taxcode) values(@taxcode) \n";
            proc += "       fetch next from taxm into @taxcode \n";
            proc += "     end \n";
            proc += "     close taxm \n";
            proc += "     deallocate taxm \n";
            proc += "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @rate, @rate * @disc / 100, @tmptax) \n";
            proc += "           open taxd \n";
            proc += "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "           while @@FETCH_STATUS =0 \n";
            proc += "           Begin \n";
            proc += "               if @taxtype =0 \n";
            proc += "                   set @tax1=@tax1+@tax \n";
            proc += "               else if @taxtype =1 \n";
            proc += "                   set @tax2 =@tax2+@tax \n";
            proc += "               else if @taxtype =3 \n";
            proc += "                   set @tax3 =@tax3+@tax \n";
            proc += "               Else \n";
            proc += "                   set @tax4 =@tax4+@tax \n";
            proc += "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            proc += "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "           End \n";
            proc += "           Close taxd \n";
            proc += "           Deallocate taxd \n";
            // Every item is posted under @trnrefno; no new number is taken and no counter changes.
            proc += "     set @ORDNO =@trnrefno \n";
            proc += "     set @dtt=(select getdate()) \n";
            proc += "     declare @editno int  \n";
            // Edit numbers are counted per reference and property: the first archive gets 1, later
            // ones MAX + 1.
            proc += "     set @editno=(Select Max(Edit_No) from FO_BILL_TRN_HIS where TRN_REFNO=@trnrefno and Property_ID=@propertyid) \n";
            proc += "     if @editno is null \n";
            proc += "       set @editno=1 \n";
            proc += "     else \n";
            proc += "       set @editno=@editno+1 \n";
            proc += "     insert into FO_BILL_TRN_HIS(TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,Edit_No,Flag,Bill_No)select TRN_REFNO,DT,MOD_CODE,Amount,Tax_STRU,DISC,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,REG_NO,UID,TRN_TYPE,TRN_TIME,STATUS,ROOM_NO,@editno,Flag,Bill_No from FO_BILL_TRN where TRN_REFNO=@trnrefno and Property_ID=@propertyid  \n";
            // Only the row whose TRN_TYPE equals the item's head is changed, and its DT is
            // replaced by @dt.
            proc += "     update FO_BILL_TRN set Amount=@rate,Tax_STRU=@taxstru,DISC=@disc,CGST=@tax1,SGST=@tax2,IGST=@tax3,CESS=@tax4,REMARK=@ItemRem,UID=@uid,DT=@dt where TRN_REFNO=@trnrefno and Property_ID=@propertyid and TRN_Type=@itemcode \n";
            proc += "     Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Summary Transaction',@itemcode + ' ' + str(@rate),@trnrefno,'Update')\n";
            proc += "       declare taxtrn cursor for select taxcode,sum(taxable),sum(tax),taxper from #temp group by taxcode,taxper \n";
            proc += "       open taxtrn \n";
            proc += "       declare @tottaxable money \n";
            proc += "       declare @tottax money \n";
            // Old tax lines for the reference are deleted before the grouped ones are inserted, so
            // the table holds the recalculated split rather than old and new together. The delete
            // comes after the cursor is opened but before the first fetch.
            proc += "       Delete from FO_TRN_TAX where TRN_REFNO=@trnrefno and Property_ID=@propertyid \n";
            proc += "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "       while @@FETCH_STATUS =0  \n";
            proc += "       begin  \n";
            proc += "           insert into FO_TRN_TAX(Property_ID,TRN_REFNO,DT,TAXCODE,TAXONAMT,TAXAMT,TAXPER) values(@propertyid,@ORDNO,@dt,@taxcode,@tottaxable,@tottax,@taxper)  \n";
            proc += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "       end  \n";
            proc += "       Close taxtrn  \n";
            proc += "       deallocate taxtrn  \n";
            proc += "     fetch next from item into @itemcode,@rate,@disc,@taxstru,@ItemRem \n";
            proc += "   End \n";
            proc += "   Close Item \n";
            proc += "   deallocate Item \n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "     commit tran \n";
            proc += " Else \n";
            proc += "     Rollback tran \n";
            CreateProcedure("TransactionEdit", proc);

            // TransactionCancel cancels a charge by setting status 'C' and storing the reason in
            // Remark. The FO_BILL_TRN row and its FO_TRN_TAX lines stay in place.
            proc = "create  procedure [dbo].[TransactionCancel](@propertyid int,@trnrefno nvarchar(20),@reason nvarchar(50),@uid nvarchar(10)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " update FO_BILL_TRN set Status='C',Remark=@reason where TRN_RefNo=@trnrefno and Property_ID=@propertyid  \n";
            proc += " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Summary Transaction Cancel',@reason,@trnrefno,'Cancel')\n";
            CreateProcedure("TransactionCancel", proc);

            // BlockRoom sets the room's master status to 'B' and records the dates, type, reason
            // and optional reservation number in FO_Block_Room.
            proc = "create  procedure [dbo].[BlockRoom](@propertyid int,@roomno nvarchar(20),@blocktype nvarchar(20),@reason nvarchar(50),@dt datetime,@fromdate datetime,@todate datetime,@uid nvarchar(10),@resno nvarchar(20)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " update FO_ROOM_MST set Room_Status='B' where RoomNo=@roomno and Property_ID=@propertyid  \n";
            proc += " insert into FO_Block_Room(Property_ID,Room_No,DT,From_Date,To_Date,UID,B_Type,Remark,RES_NO) values(@propertyid,@roomno,@dt,@fromdate,@todate,@uid,@blocktype,@reason,@resno)  \n";
            proc += " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Room Block',@fromdate + ' '+ @todate,@roomno,'Block')\n";
            CreateProcedure("BlockRoom", proc);

            // BlockRoomDelete sets the room to 'V' and deletes every block row for that room and
            // property, whatever its dates.
            proc = "create  procedure [dbo].[BlockRoomDelete](@propertyid int,@roomno nvarchar(20),@uid nvarchar(10)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " update FO_ROOM_MST set Room_Status='V' where RoomNo=@roomno and Property_ID=@propertyid  \n";
            proc += " Delete from FO_Block_Room where Property_ID=@propertyid and Room_No=@roomno  \n";
            proc += " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Room Block','',@roomno,'Delete')\n";
            CreateProcedure("BlockRoomDelete", proc);

            // Checkout closes a registration and builds its bills from @tmpitem. Each row there
            // names a head (ITEMID), rate, discount, tax structure and the ORD_NO of an existing
            // FO_BILL_TRN row. Items are split into one or more bill numbers by the folio. For
            // each bill, taxes are recalculated, charges and tax lines are updated, and an
            // FO_BILL_MST row and its FO_BILL_TAX summary are inserted. The stay, rooms, receipts
            // and room rows are then closed, and the main number comes back as @ORDNN.
            proc = "create  procedure [dbo].[Checkout](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly, @ORDNN nvarchar(100) output,@Status nvarchar(1),@remark nvarchar(50),@editmode nvarchar(1),@BillNo nvarchar(20),@folio int) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @ItemCode nvarchar(40),@ItemDesc nvarchar(40),@rate float,@disc float,@taxstru nvarchar(10) \n";
            proc += " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            proc += " DECLARE @ORDNO NVARCHAR(20) \n";
            // The read-only table parameter is copied into #TempData because Bill_No has to be
            // written per item, which a READONLY parameter does not allow.
            proc += " SELECT * INTO #TempData FROM @tmpitem \n";
            proc += " declare @taxcode nvarchar(10) \n";
            proc += " declare @taxtype int \n";
            proc += " declare @taxper float \n";
            proc += " declare @tax1 money \n";
            proc += " declare @tax2 money \n";
            proc += " declare @tax3 money \n";
            proc += " declare @tax4 money \n";
            proc += " declare @tax1tot money \n";
            proc += " declare @tax2tot money \n";
            proc += " declare @tax3tot money \n";
            proc += " declare @tax4tot money \n";
            proc += " declare @tax money \n";
            proc += " declare @amt money \n";
            proc += " declare @subTotal money \n";
            proc += " declare @taxTmp int \n";
            proc += " declare @taxTyp nvarchar(1) \n";
            proc += " DECLARE @SN INT \n";
            proc += " DECLARE @dtt datetime \n";
            proc += " DECLARE @ItemRem nvarchar(50) \n";
            proc += " declare @Discount money \n";
            proc += " declare @BillAmt float \n";
            proc += " declare @housekeeping bit \n";
            proc += " declare @Bills int \n";
            proc += " declare @tmpBillNo nvarchar(20) \n";
            proc += " set @housekeeping =(select House_Keeping from FO_Config ) \n";
            proc += " set xact_abort on begin tran \n";
            proc += " set @ORDNN ='' \n";
            // The folio chosen at checkout is stored on the header first; FO_Folio_Master and
            // FO_Folio_Detail for it then decide the bill split.
            proc += " update FO_Checkin set Folio=@folio where GR_No=@regno \n";
            // With @editmode 'y', the caller's @BillNo is reused and its master and tax rows are
            // deleted so they can be rebuilt. Any other value takes a new number from
            // FO_Config.Bill_No under UPDLOCK.
            proc += "   if @editmode='y' \n";
            proc += "   begin \n";
            proc += "       Delete from FO_BILL_MST where Bill_No=@BillNo and Property_ID=@propertyid \n";
            proc += "       Delete from FO_BILL_Tax where Bill_No=@BillNo  and Property_ID=@propertyid  \n";
            proc += "   end \n";
            proc += "   else \n";
            proc += "       set @BillNo =(select Bill_No from FO_Config with (updlock) where Property_id =@propertyid) \n";
            // FO_Folio_Master.No is the number of bills for the folio, and with 1 every item goes
            // on @BillNo. If the folio is not found, @Bills is NULL and the else branch runs.
            proc += "   set @Bills=(Select No from FO_Folio_Master where ID=@folio) \n";
            proc += "   set @subTotal=0 \n";
            proc += "   set @BillAmt=0 \n";
            proc += "   set @Discount=0 \n";
            proc += "   set @tax1tot=0 \n";
            proc += "   set @tax2tot=0 \n";
            proc += "   set @tax3tot=0 \n";
            proc += "   set @tax4tot=0 \n";
            proc += "   set @tax4tot=0 \n";
            proc += "   if @Bills=1 \n";
            proc += "       update #TempData set Bill_No=@BillNo \n";
            proc += "   else  \n";
            proc += "   Begin \n";
            proc += "       declare @prefix nvarchar(5) \n";
            proc += "       declare @hd int \n";
            // Each FO_Folio_Detail row gives a prefix for one head: prefix 'F' with bill 'B100'
            // puts that head's items on 'FB100'. Items whose head has no detail row keep the
            // Bill_No that came in @tmpitem.
            proc += "       declare billcursor cursor for select Prefix,Head from fo_folio_Detail where id=@folio \n";
            proc += "       open billcursor \n";
            proc += "       fetch next from billcursor into @prefix,@hd \n";
            proc += "       while @@fetch_status =0 \n";
            proc += "       begin \n";
            proc += "           update #TempData set Bill_No=@prefix+@BillNo where ITEMID=@hd  \n";
            proc += "           fetch next from billcursor into @prefix,@hd \n";
            proc += "       end \n";
            proc += "       close billcursor \n";
            proc += "       deallocate billcursor \n";
            proc += "   End \n";
            // Each distinct bill number in #TempData becomes one FO_BILL_MST row, so the totals
            // are reset for every bill before its items are summed.
            proc += "   declare billdistinct cursor for Select distinct Bill_No from #TempData \n";
            proc += "   open billdistinct \n";
            proc += "   fetch next from billdistinct into @tmpBillNo \n";
            proc += "   while @@fetch_status =0 \n";
            proc += "   Begin \n";
            proc += "       set @subTotal=0 \n";
            proc += "       set @BillAmt=0 \n";
            proc += "       set @Discount=0 \n";
            proc += "       set @tax1tot=0 \n";
            proc += "       set @tax2tot=0 \n";
            proc += "       set @tax3tot=0 \n";
            proc += "       set @tax4tot=0 \n";
            proc += "       set @tax4tot=0 \n";
            proc += "       declare item  cursor \n";
            proc += "       for \n";
            // ORD_NO names the FO_BILL_TRN row to rewrite. An item whose reference matches no row
            // still counts toward the bill total.
            proc += "       (select  ITEMID,ITEM_RATE,DISC,taxID,ORD_NO  from #TempData where Bill_No=@tmpBillNo) \n";
            proc += "       open item \n";
            proc += "       fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            proc += "       while @@fetch_status =0 \n";
            proc += "       begin \n";
            proc += "           Delete  #temp \n";
            proc += "           set @tax1=0 \n";
            proc += "           set @tax2 =0 \n";
            proc += "           set @tax3=0 \n";
            proc += "           set @tax4=0 \n";
            proc += "           declare @tmptax POS_TMP_TAX_TYPE \n";
            proc += "           delete from @tmptax \n";
            proc += "           declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            proc += "           open taxm \n";
            proc += "           fetch next from taxm into @taxcode \n";
            proc += "           while @@FETCH_STATUS =0 \n";
            proc += "           begin \n";
            proc += "               insert into @tmptax(taxcode) values(@taxcode) \n";
            proc += "               fetch next from taxm into @taxcode \n";
            proc += "           end \n";
            proc += "           close taxm \n";
            proc += "           deallocate taxm \n";
            proc += "           Delete from #temp \n";
            proc += "           set @subTotal=@rate \n";
            // The bill discount adds rate times percentage per item, so items of 1000 at 10 and
            // 500 at 0 give 100.
            proc += "           set @Discount=@Discount+@rate*@disc/100 \n";
            proc += "           set @tax1 = 0 \n";
            proc += "           set @tax2 = 0 \n";
            proc += "           set @tax3 = 0 \n";
            proc += "           set @tax4 = 0 \n";
            proc += "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @rate, @rate * @disc / 100, @tmptax) \n";
            proc += "           open taxd \n";
            proc += "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "           while @@FETCH_STATUS =0 \n";
            proc += "           Begin \n";
            proc += "               if @taxtype =0 \n";
            proc += "                   set @tax1=@tax1+@tax \n";
            proc += "               else if @taxtype =1 \n";
            proc += "                   set @tax2 =@tax2+@tax \n";
            proc += "               else if @taxtype =3 \n";
            proc += "                   set @tax3 =@tax3+@tax \n";
            proc += "               Else \n";
            proc += "                   set @tax4 =@tax4+@tax \n";
            proc += "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            proc += "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "           End \n";
            proc += "           Close taxd \n";
            proc += "           Deallocate taxd \n";
            proc += "           set @tax1tot=@tax1tot+@tax1 \n";
            proc += "           set @tax2tot=@tax2tot+@tax2 \n";
            proc += "           set @tax3tot=@tax3tot+@tax3 \n";
            proc += "           set @tax4tot=@tax4tot+@tax4 \n";
            // Each item adds rate minus discount plus its four buckets. Rate 1000 at 10 with taxes
            // 54 and 54 adds 1000 - 100 + 108 = 1008. The master row stores the unrounded sum as
            // Total and the sum rounded to whole units as Amount, so 1007.60 gives Amount 1008.
            proc += "           set @BillAmt=@BillAmt+@rate-@rate*@disc/100+@tax1+@tax2+@tax3+@TAX4 \n";
            // The charge is matched by TRN_REFNO alone and takes the recalculated buckets and the
            // bill number it was sorted into.
            proc += "           Update FO_BILL_TRN set DISC=@disc,CGST=@tax1,SGST=@tax2,IGST=@tax3,CESS=@TAX4,Bill_No=@tmpBillNo where TRN_REFNo=@ORDNO \n";
            // This grouping ignores the rate. Its totals only update FO_TRN_TAX lines that already
            // exist for the reference and code, so a code with no stored line gets none here.
            proc += "           declare taxtrn cursor for select taxcode,sum(taxable),sum(tax) from #temp group by taxcode \n";
            proc += "           open taxtrn \n";
            proc += "           declare @tottaxable money \n";
            proc += "           declare @tottax money \n";
            proc += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            proc += "           while @@FETCH_STATUS =0  \n";
            proc += "           begin  \n";
            proc += "                   update  FO_TRN_TAX set TAXONAMT=@tottaxable,TAXAMT=@tottax where taxcode=@taxcode and trn_refno=@ORDNO \n";
            proc += "                   fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            proc += "           end  \n";
            proc += "           Close taxtrn  \n";
            proc += "           deallocate taxtrn  \n";
            proc += "           fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            proc += "       End \n";
            proc += "       Close Item \n";
            proc += "       deallocate Item \n";
            proc += "       set @dtt=(select getdate()) \n";
            // A bill whose number differs from @BillNo is a folio split bill and records @BillNo
            // as its Main_Bill_No, while the main bill stores an empty one. UndoCheckout and
            // FolioUpdate find the split bills through that column.
            proc += "       if @tmpBillNo<>@BillNo \n";
            proc += "           insert into FO_BILL_MST(Bill_No,Reg_No,DT,Amount,Discount,Status,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,UID,TRN_TIME,Total,IS_Split,IS_Food,Main_Bill_No)VALUES(@tmpBillNo,@regno,@DT,round(@BillAmt,0),@Discount,@Status,@tax1tot,@tax2tot,@tax3tot,@tax4tot,@remark,@propertyid,@uid,@dtt,@BillAmt,0,0,@BillNo) \n";
            proc += "       else \n";
            proc += "           insert into FO_BILL_MST(Bill_No,Reg_No,DT,Amount,Discount,Status,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,UID,TRN_TIME,Total,IS_Split,IS_Food,Main_Bill_No)VALUES(@tmpBillNo,@regno,@DT,round(@BillAmt,0),@Discount,@Status,@tax1tot,@tax2tot,@tax3tot,@tax4tot,@remark,@propertyid,@uid,@dtt,@BillAmt,0,0,'') \n";
            proc += "       Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Checkout ' +@editmode,@regno+ ' '+ str(@BillAmt),@tmpBillNo,'Update')\n";
            // The bill's tax summary is built from the stored FO_TRN_TAX lines of each charge on
            // this registration that now carries this bill number, grouped by code and rate, not
            // from #temp.
            proc += "       declare taxtrn cursor for select taxcode,sum(TaxOnAmt),sum(TaxAmt),taxper from FO_TRN_TAX where TRN_RefNo in(Select Trn_refNo from FO_Bill_Trn where reg_No=@regno and Bill_No=@tmpBillNo) group by taxcode,taxper \n";
            proc += "       open taxtrn \n";
            proc += "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "       while @@FETCH_STATUS =0  \n";
            proc += "       begin  \n";
            proc += "           insert into  FO_BILL_TAX(Property_ID,Bill_No,DT,TaxCode,TaxOnAmt,TaxAmt,Taxper) values(@propertyid,@tmpBillNo,@dt,@taxcode,@tottaxable,@tottax,@taxper) \n";
            proc += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "       end  \n";
            proc += "       Close taxtrn  \n";
            proc += "       deallocate taxtrn  \n";
            proc += "       fetch next from billdistinct into @tmpBillNo \n";
            proc += "   end \n";
            proc += "   Close billdistinct  \n";
            proc += "   deallocate billdistinct  \n";
            // @ORDNN returns the main number even when the items were spread over prefixed bills.
            proc += "       set @ORDNN=@BillNo  \n";
            proc += "       update FO_Checkin set Bill_No=@BillNo,Status='O',DEP_Date=@dt,Dep_Time=@dtt,CO_UID=@uid where GR_No=@regno and Property_ID =@propertyid \n";
            // Every room of the registration goes back to 'V', and all its receipts are pointed at
            // the main bill.
            proc += "     update FO_Room_Mst set Room_Status='V' where RoomNo in(select Room_No from FO_Checkin_Detail where GR_No=@regno and Property_ID =@propertyid) and Property_ID =@propertyid \n";
            proc += "     update FO_REC_TRN set Bill_No=@BillNo where GR_No=@regno and Property_ID =@propertyid \n";
            proc += "    if @housekeeping='true' \n";
            proc += "    begin \n";
            proc += "       declare @roomhouse nvarchar(20)  \n";
            proc += "       declare house cursor for Select Room_No from FO_Checkin_Detail where GR_No=@regno and Property_ID =@propertyid \n";
            proc += "       open house \n";
            proc += "       fetch next from house into @roomhouse \n";
            proc += "       while @@FETCH_STATUS =0  \n";
            proc += "       begin  \n";
            proc += "           insert into FO_HouseKeeping_Detail(Property_ID,Room_No,DT,STS,Cleaner,Remark) values(@propertyid,@roomhouse,@dt,'D','','') \n";
            proc += "           fetch next from house into @roomhouse \n";
            proc += "       end  \n";
            proc += "       close house  \n";
            proc += "       deallocate house  \n";
            proc += "     end  \n";
            // Only room rows still in status 'I' are closed, with the checkout date and the server
            // time.
            proc += "     update FO_Checkin_Detail set Status='O',Dep_Date=@dt,Dep_Time=@dtt where GR_No=@regno and Property_ID =@propertyid and Status='I' \n";
            // A new bill number is consumed only when @editmode is exactly 'n'.
            proc += "     if @editmode='n' \n";
            proc += "     begin \n";
            proc += "       set @BillNo = (select dbo.OrderNo(@BillNo))  \n";
            proc += "       update FO_Config set Bill_No=@BillNo where Property_ID =@propertyid \n";
            proc += "    end \n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "     commit tran \n";
            proc += " Else \n";
            proc += "     Rollback tran \n";
            proc += " select @ORDNN \n";
            CreateProcedure("Checkout", proc);

            // CheckoutModify rebuilds one existing bill after checkout edits. Guest details are
            // overwritten, and each item in @tmpitem has its taxes recalculated onto its
            // FO_BILL_TRN row and FO_TRN_TAX lines. The FO_BILL_MST and FO_BILL_TAX rows of
            // @BillNo are then deleted and inserted again, with no folio split and no
            // Main_Bill_No.
            proc = "create  procedure [dbo].[CheckoutModify](@propertyid int,@dt datetime,@ROOM NVARCHAR(20),@uid nvarchar(10),@regno nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly,@Status nvarchar(1),@remark nvarchar(50),@editmode nvarchar(1),@BillNo nvarchar(20),@mealplan nvarchar(20),@adult int,@minor int,@compid int,@arrdate datetime,@depdate datetime,@arrtime datetime,@deptime datetime,@title nvarchar(20),@guestname nvarchar(40),@guestadd1 nvarchar(50),@guestadd2 nvarchar(50),@nationality nvarchar(10),@guestid nvarchar(20)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @ItemCode nvarchar(40),@ItemDesc nvarchar(40),@rate float,@disc float,@taxstru nvarchar(10) \n";
            proc += " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            proc += " DECLARE @ORDNO NVARCHAR(20) \n";
            proc += " declare @taxcode nvarchar(10) \n";
            proc += " declare @taxtype int \n";
            proc += " declare @taxper float \n";
            proc += " declare @tax1 money \n";
            proc += " declare @tax2 money \n";
            proc += " declare @tax3 money \n";
            proc += " declare @tax4 money \n";
            proc += " declare @tax1tot money \n";
            proc += " declare @tax2tot money \n";
            proc += " declare @tax3tot money \n";
            proc += " declare @tax4tot money \n";
            proc += " declare @tax money \n";
            proc += " declare @amt money \n";
            proc += " declare @subTotal money \n";
            proc += " declare @taxTmp int \n";
            proc += " declare @taxTyp nvarchar(1) \n";
            proc += " DECLARE @SN INT \n";
            proc += " DECLARE @dtt datetime \n";
            proc += " DECLARE @ItemRem nvarchar(50) \n";
            proc += " declare @Discount money \n";
            proc += " declare @BillAmt float \n";
            proc += " declare @housekeeping bit \n";
            proc += " set @housekeeping =(select House_Keeping from FO_Config ) \n";
            proc += " set xact_abort on begin tran \n";
            proc += "   update pos_guest set Title=@title,GuestName=@guestname,Address_Line1=@guestadd1,Address_Line2=@guestadd2,Nationality=@nationality where ID=@guestid \n";
            proc += "   set @subTotal=0 \n";
            proc += "   set @BillAmt=0 \n";
            proc += "   set @Discount=0 \n";
            proc += "   set @tax1tot=0 \n";
            proc += "   set @tax2tot=0 \n";
            proc += "   set @tax3tot=0 \n";
            proc += "   set @tax4tot=0 \n";
            proc += "   declare item  cursor \n";
            proc += "   for \n";
            // Items come from the read-only @tmpitem directly, since no bill number is written per
            // item here.
            proc += "   (select  ITEMID,ITEM_RATE,DISC,taxID,ORD_NO  from @tmpitem) \n";
            proc += "   open item \n";
            proc += "   fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            proc += "   while @@fetch_status =0 \n";
            proc += "   begin \n";
            proc += "     Delete  #temp \n";
            proc += "     set @tax1=0 \n";
            proc += "     set @tax2 =0 \n";
            proc += "     set @tax3=0 \n";
            proc += "     set @tax4=0 \n";
            proc += "     declare @tmptax POS_TMP_TAX_TYPE \n";
            proc += "     delete from @tmptax \n";
            proc += "     declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            proc += "     open taxm \n";
            proc += "     fetch next from taxm into @taxcode \n";
            proc += "     while @@FETCH_STATUS =0 \n";
            proc += "     begin \n";
            proc += "       insert into @tmptax(taxcode) values(@taxcode) \n";
            proc += "       fetch next from taxm into @taxcode \n";
            proc += "     end \n";
            proc += "     close taxm \n";
            proc += "     deallocate taxm \n";
            proc += "     Delete from #temp \n";
            proc += "     set @subTotal=@rate \n";
            proc += "     set @Discount=@Discount+@rate*@disc/100 \n";
            proc += "     set @tax1 = 0 \n";
            proc += "     set @tax2 = 0 \n";
            proc += "     set @tax3 = 0 \n";
            proc += "     set @tax4 = 0 \n";
            proc += "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @rate, @rate * @disc / 100, @tmptax) \n";
            proc += "           open taxd \n";
            proc += "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "           while @@FETCH_STATUS =0 \n";
            proc += "           Begin \n";
            proc += "               if @taxtype =0 \n";
            proc += "                   set @tax1=@tax1+@tax \n";
            proc += "               else if @taxtype =1 \n";
            proc += "                   set @tax2 =@tax2+@tax \n";
            proc += "               else if @taxtype =3 \n";
            proc += "                   set @tax3 =@tax3+@tax \n";
            proc += "               Else \n";
            proc += "                   set @tax4 =@tax4+@tax \n";
            proc += "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            proc += "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "           End \n";
            proc += "           Close taxd \n";
            proc += "           Deallocate taxd \n";
            proc += "               set @tax1tot=@tax1tot+@tax1 \n";
            proc += "               set @tax2tot=@tax2tot+@tax2 \n";
            proc += "               set @tax3tot=@tax3tot+@tax3 \n";
            proc += "               set @tax4tot=@tax4tot+@tax4 \n";
            proc += "           set @BillAmt=@BillAmt+@rate-@rate*@disc/100+@tax1+@tax2+@tax3+@TAX4 \n";
            proc += "           Update FO_BILL_TRN set DISC=@disc,CGST=@tax1,SGST=@tax2,IGST=@tax3,CESS=@TAX4 where TRN_REFNo=@ORDNO \n";
            proc += "           declare taxtrn cursor for select taxcode,sum(taxable),sum(tax) from #temp group by taxcode \n";
            proc += "       open taxtrn \n";
            proc += "       declare @tottaxable money \n";
            proc += "       declare @tottax money \n";
            proc += "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            proc += "       while @@FETCH_STATUS =0  \n";
            proc += "       begin  \n";
            proc += "           update  FO_TRN_TAX set TAXONAMT=@tottaxable,TAXAMT=@tottax where taxcode=@taxcode and trn_refno=@ORDNO \n";
            proc += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            proc += "       end  \n";
            proc += "       Close taxtrn  \n";
            proc += "       deallocate taxtrn  \n";
            proc += "     fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            proc += "   End \n";
            proc += "   Close Item \n";
            proc += "   deallocate Item \n";
            proc += "   declare @IsSplit bit \n";
            proc += "   declare @IsFood bit  \n";
            // IS_Split and IS_Food are read before the master row is deleted, so the rebuilt row
            // keeps them. If no bill existed, both are NULL.
            proc += "   set @IsSplit =(Select IS_Split from FO_BILL_MST where Bill_No=@BillNo and Property_ID=@propertyid)  \n";
            proc += "   set @IsFood =(Select IS_Food from FO_BILL_MST where Bill_No=@BillNo and Property_ID=@propertyid)  \n";
            proc += "   Delete from FO_BILL_MST where Bill_No=@BillNo and Property_ID=@propertyid \n";
            proc += "   Delete from FO_BILL_Tax where Bill_No=@BillNo  and Property_ID=@propertyid  \n";
            proc += "   set @dtt=(select getdate()) \n";
            proc += "   insert into FO_BILL_MST(Bill_No,Reg_No,DT,Amount,Discount,Status,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,UID,TRN_TIME,Total,IS_Split,IS_Food)VALUES(@BillNo,@regno,@DT,round(@BillAmt,0),@Discount,@Status,@tax1tot,@tax2tot,@tax3tot,@tax4tot,@remark,@propertyid,@uid,@dtt,@BillAmt,@IsSplit,@IsFood) \n";
            proc += "   Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Checkout Modify',@regno+ ' '+ str(@BillAmt),@BillNo,'Update')\n";
            // This summary groups the FO_TRN_TAX lines of every charge of the registration,
            // whatever bill number those charges carry, and files the totals under @BillNo.
            proc += "   declare taxtrn cursor for select taxcode,sum(TaxOnAmt),sum(TaxAmt),taxper from FO_TRN_TAX where TRN_RefNo in(Select Trn_refNo from FO_Bill_Trn where reg_No=@regno) group by taxcode,taxper \n";
            proc += "       open taxtrn \n";
            proc += "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "       while @@FETCH_STATUS =0  \n";
            proc += "       begin  \n";
            proc += "           insert into  FO_BILL_TAX(Property_ID,Bill_No,DT,TaxCode,TaxOnAmt,TaxAmt,Taxper) values(@propertyid,@BillNo,@dt,@taxcode,@tottaxable,@tottax,@taxper) \n";
            proc += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "       end  \n";
            proc += "       Close taxtrn  \n";
            proc += "       deallocate taxtrn  \n";
            // Header dates and status are replaced from the parameters. The room-row update below
            // only touches the row for @ROOM.
            proc += "     update FO_Checkin set Bill_No=@BillNo,Status='O',Arrival_Date=@arrdate,Arrival_Time=@arrtime,DEP_Date=@depdate,Dep_Time=@deptime where GR_No=@regno and Property_ID =@propertyid \n";
            proc += "     update FO_REC_TRN set Bill_No=@BillNo where GR_No=@regno and Property_ID =@propertyid \n";
            proc += "     update FO_Checkin_Detail set Status='O',Dep_Date=@dt,Arr_Date=@arrdate,Arr_Time=@arrtime,Dep_Time=@deptime,Adult=@Adult,Minor=@minor,Meal_Plan=@mealplan,CompID=@compid where Room_No=@ROOM and GR_No=@regno and Property_ID =@propertyid \n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "     commit tran \n";
            proc += " Else \n";
            proc += "     Rollback tran \n";
            CreateProcedure("CheckoutModify", proc);

            // FOIDP deletes one property's rows whose DT lies between @fdt and @tdt, both ends
            // included, from bills, charges, tax lines, check-ins, receipts, reservations and room
            // transfers. It then logs one 'Initialize' entry. Counters in FO_Config and room
            // statuses are left as they are.
            proc = "create procedure FOIDP(@propertyid int,@fdt datetime,@tdt datetime,@uid nvarchar(10)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as \n";
            proc += "      Begin \n";
            // With @tdt at midnight, a row dated later that same day is outside the range and is
            // kept.
            proc += "          Delete from FO_BILL_MST  where  DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            proc += "          Delete from FO_BILL_TAX  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid \n";
            proc += "          Delete from FO_BILL_TRN  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid \n";
            proc += "          Delete from FO_CHECKIN  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid \n";
            proc += "          Delete from FO_CHECKIN_Detail where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            proc += "          Delete from FO_CHECKIN_Pax_Detail where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            proc += "          Delete from FO_REC_TRN  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            proc += "          Delete from FO_TRN_TAX  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            proc += "          Delete from FO_Reservation  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            proc += "          Delete from FO_Reservation_Detail  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            proc += "          Delete from FO_Transfer_Room  where DT>=@fdt and DT<=@tdt  and Property_ID=@propertyid\n";
            proc += "          Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Initialize',@fdt+ ' '+ @tdt,'INIT','Delete')\n";
            proc += "      end \n";
            CreateProcedure("FOIDP", proc);

            // CheckinCancel cancels a registration by setting status 'C' on the header, its room
            // rows, its charges and its receipts, writes the reason into the remarks, and frees
            // each of its rooms. No rows are deleted.
            proc = "create procedure CheckinCancel(@propertyid int,@regno nvarchar(10),@uid nvarchar(10),@reason nvarchar(50)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as \n";
            proc += "      Begin \n";
            proc += "          Update FO_Checkin set Status='C',Remark=@reason where  Gr_No=@regno and Property_ID=@propertyid \n";
            proc += "          Update FO_Checkin_Detail set Status='C'  where GR_No=@regno  and Property_ID=@propertyid \n";
            proc += "          Update FO_BILL_TRN Set Status='C',Remark=@reason  where Reg_No=@regno  and Property_ID=@propertyid\n";
            proc += "          Update FO_REC_TRN set Status='C',Remark=@reason  where GR_No=@regno  and Property_ID=@propertyid \n";
            proc += "          declare @roomno nvarchar(20) \n";
            // Rooms are freed through the detail rows, which keep their room numbers after being
            // set to 'C'.
            proc += "          declare item cursor for (select Room_No from FO_Checkin_Detail where GR_No=@regno  and Property_ID=@propertyid) \n";
            proc += "          open item \n";
            proc += "          fetch next from item into @roomno \n";
            proc += "          while @@fetch_status =0 \n";
            proc += "          begin \n";
            proc += "               Update FO_ROOM_MST set Room_Status='V' where RoomNo=@roomno  and Property_ID=@propertyid\n";
            proc += "               fetch next from item into @roomno \n";
            proc += "          end \n";
            proc += "          close item \n";
            proc += "          deallocate item \n";
            proc += "          Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Checkin',@reason,@regno,'Cancel')\n";
            proc += "      end \n";
            CreateProcedure("CheckinCancel", proc);

            // CheckinMerge copies the source registration's room rows under the target number. It
            // then cancels the source header and rows, and moves the source's charges and receipts
            // to the target with the reason as their remark.
            proc = "create procedure CheckinMerge(@propertyid int,@fromregno nvarchar(20),@toregno nvarchar(20),@uid nvarchar(10),@reason nvarchar(50)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as \n";
            proc += "      Begin \n";
            proc += "          declare @roomno nvarchar(20) \n";
            proc += "          declare @DT datetime \n";
            proc += "          declare @mealplan nvarchar(5) \n";
            proc += "          declare @adult int \n";
            proc += "          declare @minor int \n";
            proc += "          declare @Arrdate datetime \n";
            proc += "          declare @ArrTime datetime \n";
            proc += "          declare @ExpDate datetime \n";
            proc += "          declare @tariff float \n";
            proc += "          declare @sttariff float \n";
            proc += "          declare @extrabed float \n";
            proc += "          declare @taxstru nvarchar(10) \n";
            proc += "          declare @disc float \n";
            proc += "          declare @guestid nvarchar(15) \n";
            proc += "          declare @compid nvarchar(15) \n";
            proc += "          declare @sn int \n";
            proc += "          declare @status nvarchar(1) \n";
            // Target SN continues after its current maximum: a target with SN 1 and 2 that
            // receives two rooms numbers them 3 and 4. A target with no rows starts at 1.
            proc += "          set @sn=(select max(sn) from FO_Checkin_Detail where GR_No=@toregno  and Property_ID=@propertyid) \n";
            proc += "          if @sn is null \n";
            proc += "               set @sn=1 \n";
            proc += "          else \n";
            proc += "               set @sn=@sn+1 \n";
            proc += "          Update FO_Checkin set Status='C',Remark=@reason where  Gr_No=@fromregno and Property_ID=@propertyid \n";
            proc += "          declare item cursor for (select DT,Room_No,Meal_Plan,Adult,Minor,Tariff,ST_Tariff,Extra_Bed,Tax_Stru,Disc,GuestID,COMPID,Status,Arr_Date,Arr_Time,Exp_Date from FO_Checkin_Detail where GR_No=@fromregno  and Property_ID=@propertyid) \n";
            proc += "          open item \n";
            proc += "          fetch next from item into @dt,@roomno,@mealplan,@adult,@minor,@tariff,@sttariff,@extrabed,@taxstru,@disc,@guestid,@compid,@status,@ArrDate,@ArrTime,@expDate \n";
            proc += "          while @@fetch_status =0 \n";
            proc += "          begin \n";
            // Copied rows keep the source's status, dates, tariff and guest, so a room already
            // checked out stays that way under the target.
            proc += "               insert into FO_Checkin_Detail(GR_NO,DT,Room_No,Meal_Plan,Adult,Minor,Tariff,ST_Tariff,Extra_Bed,Tax_Stru,Disc,GuestID,Compid,Property_ID,SN,Status,Arr_Date,Arr_Time,Exp_Date) values(@toregno,@dt,@roomno,@mealplan,@adult,@minor,@tariff,@sttariff,@extrabed,@taxstru,@disc,@guestid,@compid,@propertyid,@sn,@status,@ArrDate,@ArrTime,@expDate) \n";
            proc += "               set @sn=@sn+1 \n";
            proc += "               fetch next from item into @dt,@roomno,@mealplan,@adult,@minor,@tariff,@sttariff,@extrabed,@taxstru,@disc,@guestid,@compid,@status,@ArrDate,@ArrTime,@expDate \n";
            proc += "          end \n";
            proc += "          close item \n";
            proc += "          deallocate item \n";
            proc += "          Update FO_Checkin_Detail set Status='C' where GR_No=@fromregno  and Property_ID=@propertyid \n";
            proc += "          Update FO_BILL_TRN Set Reg_No=@toregno,Remark=@reason  where Reg_No=@fromregno  and Property_ID=@propertyid\n";
            proc += "          Update FO_REC_TRN set GR_No=@toregno,Remark=@reason  where GR_No=@fromregno  and Property_ID=@propertyid \n";
            proc += "          Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Merge Checkin',@reason,@fromregno + ' ' +@toregno,'Cancel')\n";
            proc += "      end \n";
            CreateProcedure("CheckinMerge", proc);

            // UndoCheckout reopens a checked-out registration. Header and room rows return to 'I',
            // rooms become 'O' again, and the bill rows whose Main_Bill_No is @BillNo are deleted.
            // The header keeps its Bill_No, and charges and receipts keep the bill numbers
            // Checkout gave them.
            proc = "create procedure UndoCheckout(@propertyid int,@regno nvarchar(20),@BillNo nvarchar(20),@uid nvarchar(10),@reason nvarchar(50)) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as \n";
            proc += "      Begin \n";
            proc += "          Update FO_Checkin set Status='I' where  Gr_No=@regno and Property_ID=@propertyid \n";
            proc += "          Update FO_Checkin_Detail set Status='I' where  Gr_No=@regno and Property_ID=@propertyid \n";
            proc += "          Delete From FO_Bill_Mst where Main_Bill_No=@BillNo \n";
            proc += "          declare @roomno nvarchar(20) \n";
            proc += "          declare item cursor for (select Room_No from FO_Checkin_Detail where GR_No=@regno  and Property_ID=@propertyid) \n";
            proc += "          open item \n";
            proc += "          fetch next from item into @roomno \n";
            proc += "          while @@fetch_status =0 \n";
            proc += "          begin \n";
            proc += "               Update FO_ROOM_MST set Room_Status='O' where RoomNo=@roomno  and Property_ID=@propertyid\n";
            proc += "               fetch next from item into @roomno \n";
            proc += "          end \n";
            proc += "          close item \n";
            proc += "          deallocate item \n";
            proc += "          Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Undo Checkout',@reason,@regno + ' ' +@BillNo,'Undo')\n";
            proc += "      end \n";
            CreateProcedure("UndoCheckout", proc);

            // ReservationSave saves a reservation with its room-type lines from @tmpres. It
            // creates or updates the guest and may take an advance receipt. The number is returned
            // as a result set before the counter is advanced.
            proc = "Create Procedure [dbo].[ReservationSave](@propertyid int,@dt datetime,@ResNo NVARCHAR(20),@uid nvarchar(10),@status nvarchar(1),@title nvarchar(10),@guestid nvarchar(12),@guestname nvarchar(40),@company nvarchar(12),@address1 nvarchar(50),@address2 nvarchar(50),@agent nvarchar(12),@city nvarchar(10),@state nvarchar(10),@country nvarchar(10),@nationality nvarchar(10),@email nvarchar(50),@phone nvarchar(12),@ratetype nvarchar(20),@taxstru nvarchar(10),@lddisc nvarchar(10),@fddisc nvarchar(10),@remark nvarchar(50),@arrdate datetime,@depdate datetime,@arrtime datetime,@deptime datetime,@advance float,@settmode nvarchar(10),@settremark nvarchar(50),@editmode nvarchar(1),@existing nvarchar(1),@tmpres FO_TMP_RES_Type readonly) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @tariff float \n";
            proc += " declare @mealplan nvarchar(10) \n";
            proc += " declare @roomtype int  \n";
            proc += " declare @totrooms int \n";
            proc += " declare @adult int \n";
            proc += " declare @minor int \n";
            // Editing deletes the old header and lines and inserts them again under the same
            // @ResNo. A new reservation takes FO_Config.Res_No, and only that case writes the
            // counter back at the end.
            proc += " if @editmode='y'  \n";
            proc += " begin \n";
            proc += "       Delete from FO_Reservation_Detail where Res_No=@ResNo and Property_ID=@propertyid \n";
            proc += "       Delete from FO_Reservation where Res_No=@ResNo and Property_ID=@propertyid \n";
            proc += " end \n";
            proc += " else \n";
            proc += "   set @ResNo=(Select Res_No from FO_Config where Property_ID=@propertyid) \n";
            // With @existing 'n', a new POS_Guest row is created and its SCOPE_IDENTITY replaces
            // @guestid. Otherwise the given guest is updated, but only if its Flag is 'F'.
            proc += " if @existing='n' \n";
            proc += "   begin \n";
            proc += "       insert into POS_Guest(PropertyID,GuestName,Phone,email,Address_Line1,Address_Line2,City,State,Country,nationality,company,Flag,Status,Title,G_Date,Last_Visit) values(@propertyid,@guestname,@phone,@email,@address1,@address2,@city,@state,@country,@nationality,@company,'F','A',@title,@dt,@dt) \n";
            proc += "       set @guestid=(select scope_identity())\n";
            proc += "   end \n";
            proc += " else \n";
            proc += "   begin \n";
            proc += "       update  POS_Guest set GuestName=@guestname,Phone=@phone,email=@email,Address_Line1=@address1,Address_Line2=@address2,City=@city,State=@state,Country=@country,nationality=@nationality,company=@company,Title=@title,Last_Visit=@dt where ID=@guestid and Flag='F' \n";
            proc += "   end \n";
            // The header starts with an empty GR_No; Checkin later fills it and sets Status 'A'
            // when it is given this reservation number.
            proc += " insert into FO_Reservation(Property_ID,Res_No,DT,Arrival_Date,Departure_Date,Rate_Type,Arrival_Time,Departure_Time,LD_Disc,FD_Disc,Remark,Status,GR_No,UID,Agent,GuestID,Tax_Stru,Company) values(@propertyid,@ResNo,@dt,@arrdate,@depdate,@ratetype,@arrtime,@deptime,@lddisc,@fddisc,@remark,@status,'',@uid,@agent,@guestID,@taxstru,@company)  \n";
            proc += " Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Reservation','',@ResNo,'ReserVation')\n";
            proc += "   declare item  cursor \n";
            proc += "   for \n";
            proc += "   (select  Room_Type,Tot_Rooms,Adult,Minor,Tariff,Meal_Plan  from @tmpres) \n";
            proc += "   open item \n";
            proc += "   fetch next from item into @roomtype,@totrooms,@adult,@minor,@tariff,@mealplan \n";
            proc += "   while @@fetch_status =0 \n";
            proc += "   begin \n";
            proc += "       insert into FO_Reservation_Detail(Property_ID,Res_No,DT,Room_Type,Tot_Rooms,Adult,Minor,Tariff,Meal_Plan) Values(@propertyid,@ResNo,@dt,@roomtype,@totrooms,@adult,@minor,@tariff,@mealplan) \n";
            proc += "       fetch next from item into @roomtype,@totrooms,@adult,@minor,@tariff,@mealplan \n";
            proc += "   end \n";
            proc += "  close item \n";
            proc += "  deallocate item \n";
            proc += " if @advance <>0 \n";
            proc += " begin \n";
            proc += "   declare @recno nvarchar(20) \n";
            proc += "   set @recno=(Select Rec_No from FO_Config where Property_ID=@propertyid) \n";
            // The advance is a receipt with an empty GR_NO and the reservation number in RES_NO,
            // numbered from Rec_No for the property.
            proc += "   insert into FO_REC_TRN(REF_No,TRN_TYPE,AMOUNT,PAY_MODE,GR_NO,BILL_NO,REMARK,UID,STATUS,DT,PROPERTY_ID,RES_NO) VALUES(@recno,'R',@advance,@settmode,'','',@settremark,@uid,'P',@dt,@propertyid,@resno)\n";
            proc += "   set @recno = (select dbo.OrderNo(@recno)); \n";
            proc += "   update FO_Config set Rec_No=@recno where Property_ID=@propertyid; \n";
            proc += " end \n";
            proc += " select @resno \n";
            proc += " set @ResNo = (select dbo.OrderNo(@ResNo)); \n";
            proc += " if @editmode<>'y' update FO_Config set Res_No=@ResNo where Property_ID=@propertyid; \n";
            CreateProcedure("ReservationSave", proc);

            // CheckinModify edits a running stay. It updates the header's expected departure,
            // remark and folio, and the guest of one room. It changes that room row's company,
            // tariff, occupancy, meal plan, tax structure, discount and expected date, and the
            // company's GST number. The occupant list is deleted and inserted again from
            // @tmppaxpaxinfo with the server time as DT.
            proc = "create  procedure [dbo].[CheckinModify](@regno nvarchar(20),@expdepdate datetime,@uid nvarchar(10),@propertyid int,@compid int,@tariff float,@adult int,@child int,@mealplan nvarchar(5),@tax int,@roomno nvarchar(20),@lddisc float,@tmppaxpaxinfo FO_TMP_Extra_Pax_Type readonly,@title nvarchar(20),@guestName nvarchar(40),@add1 nvarchar(50),@add2 nvarchar(50),@gstno nvarchar(20),@remark nvarchar(100),@folio int) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @guestid int  \n";
            proc += " declare @dtt datetime \n";
            proc += " declare @head nvarchar(12) \n";
            proc += " set xact_abort on begin tran \n";
            proc += "   begin \n";
            proc += "       Update Fo_Checkin set Exp_Dep =@expdepdate,Remark=@remark,Folio=@folio where GR_No=@regno and Property_ID=@propertyid \n";
            // The guest to update is the one stored on the detail row for @roomno. If that room is
            // not on the registration, @guestid stays NULL and no guest row changes.
            proc += "       set @guestid=(select GuestID from fo_checkin_Detail where GR_No=@regno and Room_No=@roomno and Property_ID=@propertyid)\n";
            proc += "       update POS_Guest set Title=@title,GuestName=@guestname,Address_Line1=@add1,Address_Line2=@add2,GSTIN_No=@gstno where ID=@guestid and PropertyID=@propertyid \n";
            proc += "       update FO_Checkin_Detail set COMPID=@compid,Tariff=@tariff,Adult=@adult,Minor=@child,Meal_Plan=@mealplan,TAX_STRU=@tax,DISC=@lddisc,EXP_DATE=@expdepdate where GR_No=@regno and Room_No=@roomno\n";
            proc += "       update FO_Company_Master set GST_NO=@gstno WHERE ID=@COMPID \n";
            proc += "       Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'Checkin Modify','',@regno,'Checkin')\n";
            // All occupant rows of the registration are deleted, not only those of @roomno, so the
            // list passed in must hold every room's occupants.
            proc += "       Delete from FO_Checkin_PAX_Detail where GR_No=@regno \n";
            proc += "       declare @address nvarchar(max) \n";
            proc += "       declare @guestnamep nvarchar(60) \n";
            proc += "       declare @nationality nvarchar(20) \n";
            proc += "       declare @sex nvarchar(20) \n";
            proc += "       declare @age nvarchar(20) \n";
            proc += "       declare @relation nvarchar(20) \n";
            proc += "       declare @sn int \n";
            proc += "       declare @idtype nvarchar(20) \n";
            proc += "       declare @idno nvarchar(20) \n";
            proc += "       declare @titles nvarchar(10) \n";
            proc += "       declare paxinfo cursor for (select Room_No,Title,Name,address,nationality,age,sex,relation,sn,id_type,id_no,Title from  @tmppaxpaxinfo)   \n";
            proc += "       open paxinfo \n";
            // @roomno is reused by the occupant cursor, so after this point it no longer holds the
            // room passed in.
            proc += "       fetch next from paxinfo into @roomno,@titles,@guestnamep,@address,@nationality,@age,@sex,@relation,@sn,@idtype,@idno,@title \n";
            proc += "       while @@fetch_status =0 \n";
            proc += "       begin \n";
            proc += "           insert into FO_Checkin_PAX_Detail(GR_No,DT,Room_No,GuestName,address,Sex,Nationality,Age,SN,Property_id,relation,ID_TYPE,ID_NO,Title) values(@regno,getdate(),@roomno,@guestnamep,@address,@sex,@nationality,@age,@sn,@propertyid,@relation,@idtype,@idno,@titles) \n";
            proc += "           fetch next from paxinfo into @roomno,@titles,@guestnamep,@address,@nationality,@age,@sex,@relation,@sn,@idtype,@idno,@title \n";
            proc += "       end \n";
            proc += "       close paxinfo \n";
            proc += "       deallocate paxinfo \n";
            proc += "   end \n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "   commit tran \n";
            proc += " Else \n";
            proc += "   Rollback tran \n";
            proc += "  \n";
            CreateProcedure("CheckinModify", proc);

            // FolioUpdate re-splits an existing bill after its folio changes, working from the
            // registration's stored FO_BILL_TRN rows instead of a caller list. The old main and
            // split bills and their tax summaries are deleted, and charges get new bill numbers
            // from the folio. Each resulting bill is recalculated and inserted with status 'B' and
            // an empty remark.
            proc = "create  procedure [dbo].[FolioUpdate](@propertyid int,@dt datetime,@uid nvarchar(10),@regno nvarchar(20),@BillNo nvarchar(20),@folio int) \n";
            proc += " WITH ENCRYPTION \n";
            proc += " as  \n";
            proc += " declare @ItemCode nvarchar(40),@ItemDesc nvarchar(40),@rate float,@disc float,@taxstru nvarchar(10) \n";
            proc += " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int,taxper float) \n";
            proc += " DECLARE @ORDNO NVARCHAR(20) \n";
            proc += " declare @taxcode nvarchar(10) \n";
            proc += " declare @taxtype int \n";
            proc += " declare @taxper float \n";
            proc += " declare @tax1 money \n";
            proc += " declare @tax2 money \n";
            proc += " declare @tax3 money \n";
            proc += " declare @tax4 money \n";
            proc += " declare @tax1tot money \n";
            proc += " declare @tax2tot money \n";
            proc += " declare @tax3tot money \n";
            proc += " declare @tax4tot money \n";
            proc += " declare @tax money \n";
            proc += " declare @amt money \n";
            proc += " declare @subTotal money \n";
            proc += " declare @taxTmp int \n";
            proc += " declare @taxTyp nvarchar(1) \n";
            proc += " DECLARE @SN INT \n";
            proc += " DECLARE @dtt datetime \n";
            proc += " DECLARE @ItemRem nvarchar(50) \n";
            proc += " declare @Discount money \n";
            proc += " declare @BillAmt float \n";
            proc += " declare @housekeeping bit \n";
            proc += " declare @Bills int \n";
            proc += " declare @tmpBillNo nvarchar(20) \n";
            proc += " set xact_abort on begin tran \n";
            proc += " update FO_Checkin set Folio=@folio where GR_No=@regno \n";
            proc += " begin \n";
            proc += "       Delete from FO_BILL_MST where Bill_No=@BillNo and Property_ID=@propertyid \n";
            // Order matters here. The split bills' tax rows are found through
            // FO_Bill_Mst.Main_Bill_No, so they are deleted while those split master rows still
            // exist, and the split masters are deleted only after that.
            proc += "       Delete from FO_BILL_Tax where Bill_No in(select Bill_No from FO_Bill_Mst where Main_Bill_No=@BillNo  and Property_ID=@propertyid)  \n";
            proc += "       Delete from FO_BILL_MST where Main_Bill_No=@BillNo and Property_ID=@propertyid \n";
            proc += "       Delete from FO_BILL_Tax where Bill_No=@BillNo  and Property_ID=@propertyid  \n";
            proc += " end \n";
            proc += "   set @Bills=(Select No from FO_Folio_Master where ID=@folio) \n";
            proc += "   set @subTotal=0 \n";
            proc += "   set @BillAmt=0 \n";
            proc += "   set @Discount=0 \n";
            proc += "   set @tax1tot=0 \n";
            proc += "   set @tax2tot=0 \n";
            proc += "   set @tax3tot=0 \n";
            proc += "   set @tax4tot=0 \n";
            proc += "   set @tax4tot=0 \n";
            proc += "   if @Bills=1 \n";
            // With a single-bill folio, every charge of the registration moves to @BillNo.
            // Otherwise prefixed numbers are set per head as in Checkout, and charges whose head
            // has no folio line keep whatever Bill_No they already had.
            proc += "       update FO_BILL_TRN set Bill_No=@BillNo where REG_No=@regno \n";
            proc += "   else  \n";
            proc += "   Begin \n";
            proc += "       declare @prefix nvarchar(5) \n";
            proc += "       declare @hd int \n";
            proc += "       declare billcursor cursor for select Prefix,Head from fo_folio_Detail where id=@folio \n";
            proc += "       open billcursor \n";
            proc += "       fetch next from billcursor into @prefix,@hd \n";
            proc += "       while @@fetch_status =0 \n";
            proc += "       begin \n";
            proc += "           update FO_BILL_TRN set Bill_No=@prefix+@BillNo where trn_type=@hd AND REG_NO=@regno \n";
            proc += "           fetch next from billcursor into @prefix,@hd \n";
            proc += "       end \n";
            proc += "       close billcursor \n";
            proc += "       deallocate billcursor \n";
            proc += "   End \n";
            // Each distinct Bill_No among the registration's charges, after the reassignment
            // above, gets one FO_BILL_MST row.
            proc += "   declare billdistinct cursor for Select distinct Bill_No from FO_BILL_TRN where REG_NO=@regno\n";
            proc += "   open billdistinct \n";
            proc += "   fetch next from billdistinct into @tmpBillNo \n";
            proc += "   while @@fetch_status =0 \n";
            proc += "   Begin \n";
            proc += "       set @subTotal=0 \n";
            proc += "       set @BillAmt=0 \n";
            proc += "       set @Discount=0 \n";
            proc += "       set @tax1tot=0 \n";
            proc += "       set @tax2tot=0 \n";
            proc += "       set @tax3tot=0 \n";
            proc += "       set @tax4tot=0 \n";
            proc += "       set @tax4tot=0 \n";
            proc += "       declare item  cursor \n";
            proc += "       for \n";
            // Items come from the stored charges: TRN_TYPE is the head, AMOUNT the rate, TAX_STRU
            // the structure, and TRN_REFNO the reference whose row and tax lines are rewritten.
            proc += "       (select  TRN_TYPE,AMOUNT,DISC,TAX_STRU,TRN_REFNO  from FO_BILL_TRN where Bill_No=@tmpBillNo AND REG_NO=@regno ) \n";
            proc += "       open item \n";
            proc += "       fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            proc += "       while @@fetch_status =0 \n";
            proc += "       begin \n";
            proc += "           Delete  #temp \n";
            proc += "           set @tax1=0 \n";
            proc += "           set @tax2 =0 \n";
            proc += "           set @tax3=0 \n";
            proc += "           set @tax4=0 \n";
            proc += "           declare @tmptax POS_TMP_TAX_TYPE \n";
            proc += "           delete from @tmptax \n";
            proc += "           declare taxm cursor for select taxcodeid from POS_TAXSTRUTRN where taxstruid=@taxstru \n";
            proc += "           open taxm \n";
            proc += "           fetch next from taxm into @taxcode \n";
            proc += "           while @@FETCH_STATUS =0 \n";
            proc += "           begin \n";
            proc += "               insert into @tmptax(taxcode) values(@taxcode) \n";
            proc += "               fetch next from taxm into @taxcode \n";
            proc += "           end \n";
            proc += "           close taxm \n";
            proc += "           deallocate taxm \n";
            proc += "           Delete from #temp \n";
            proc += "           set @subTotal=@rate \n";
            proc += "           set @Discount=@Discount+@rate*@disc/100 \n";
            proc += "           set @tax1 = 0 \n";
            proc += "           set @tax2 = 0 \n";
            proc += "           set @tax3 = 0 \n";
            proc += "           set @tax4 = 0 \n";
            proc += "           declare taxd cursor for select taxid, taxtype, x, y from dbo.dblTax_Calculation(@taxstru, @rate, @rate * @disc / 100, @tmptax) \n";
            proc += "           open taxd \n";
            proc += "           fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "           while @@FETCH_STATUS =0 \n";
            proc += "           Begin \n";
            proc += "               if @taxtype =0 \n";
            proc += "                   set @tax1=@tax1+@tax \n";
            proc += "               else if @taxtype =1 \n";
            proc += "                   set @tax2 =@tax2+@tax \n";
            proc += "               else if @taxtype =3 \n";
            proc += "                   set @tax3 =@tax3+@tax \n";
            proc += "               Else \n";
            proc += "                   set @tax4 =@tax4+@tax \n";
            proc += "               insert into #temp values(@taxcode,@amt,@tax,@taxtype,0) \n";
            proc += "               fetch next from taxd into @taxcode,@taxtype,@amt,@tax \n";
            proc += "           End \n";
            proc += "           Close taxd \n";
            proc += "           Deallocate taxd \n";
            proc += "           set @tax1tot=@tax1tot+@tax1 \n";
            proc += "           set @tax2tot=@tax2tot+@tax2 \n";
            proc += "           set @tax3tot=@tax3tot+@tax3 \n";
            proc += "           set @tax4tot=@tax4tot+@tax4 \n";
            proc += "           set @BillAmt=@BillAmt+@rate-@rate*@disc/100+@tax1+@tax2+@tax3+@TAX4 \n";
            proc += "           Update FO_BILL_TRN set DISC=@disc,CGST=@tax1,SGST=@tax2,IGST=@tax3,CESS=@TAX4,Bill_No=@tmpBillNo where TRN_REFNo=@ORDNO \n";
            proc += "           declare taxtrn cursor for select taxcode,sum(taxable),sum(tax) from #temp group by taxcode \n";
            proc += "           open taxtrn \n";
            proc += "           declare @tottaxable money \n";
            proc += "           declare @tottax money \n";
            proc += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            proc += "           while @@FETCH_STATUS =0  \n";
            proc += "           begin  \n";
            proc += "                   update  FO_TRN_TAX set TAXONAMT=@tottaxable,TAXAMT=@tottax where taxcode=@taxcode and trn_refno=@ORDNO \n";
            proc += "                   fetch next from taxtrn into @taxcode,@tottaxable,@tottax \n";
            proc += "           end  \n";
            proc += "           Close taxtrn  \n";
            proc += "           deallocate taxtrn  \n";
            proc += "           fetch next from item into @itemcode,@rate,@disc,@taxstru,@ORDNO \n";
            proc += "       End \n";
            proc += "       Close Item \n";
            proc += "       deallocate Item \n";
            proc += "       set @dtt=(select getdate()) \n";
            // As in Checkout, bills other than @BillNo record it as Main_Bill_No. That link is
            // what the deletes at the top of the next FolioUpdate or UndoCheckout rely on.
            proc += "       if @tmpBillNo<>@BillNo \n";
            proc += "           insert into FO_BILL_MST(Bill_No,Reg_No,DT,Amount,Discount,Status,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,UID,TRN_TIME,Total,IS_Split,IS_Food,Main_Bill_No)VALUES(@tmpBillNo,@regno,@DT,round(@BillAmt,0),@Discount,'B',@tax1tot,@tax2tot,@tax3tot,@tax4tot,'',@propertyid,@uid,@dtt,@BillAmt,0,0,@BillNo) \n";
            proc += "       else \n";
            proc += "           insert into FO_BILL_MST(Bill_No,Reg_No,DT,Amount,Discount,Status,CGST,SGST,IGST,CESS,REMARK,PROPERTY_ID,UID,TRN_TIME,Total,IS_Split,IS_Food,Main_Bill_No)VALUES(@tmpBillNo,@regno,@DT,round(@BillAmt,0),@Discount,'B',@tax1tot,@tax2tot,@tax3tot,@tax4tot,'',@propertyid,@uid,@dtt,@BillAmt,0,0,'') \n";
            proc += "       Insert into FO_Operation_Log(IPADD,DT,UID,TRN,Remark,Ref_No,Type) values(' ',getdate(),@uid,'UPDATE FOLIO ',@regno+ ' '+ str(@BillAmt),@tmpBillNo,'Update')\n";
            // The bill's tax summary is built from the FO_TRN_TAX lines of the charges now
            // carrying this bill number, grouped by code and rate.
            proc += "       declare taxtrn cursor for select taxcode,sum(TaxOnAmt),sum(TaxAmt),taxper from FO_TRN_TAX where TRN_RefNo in(Select Trn_refNo from FO_Bill_Trn where reg_No=@regno and Bill_No=@tmpBillNo) group by taxcode,taxper \n";
            proc += "       open taxtrn \n";
            proc += "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "       while @@FETCH_STATUS =0  \n";
            proc += "       begin  \n";
            proc += "           insert into  FO_BILL_TAX(Property_ID,Bill_No,DT,TaxCode,TaxOnAmt,TaxAmt,Taxper) values(@propertyid,@tmpBillNo,@dt,@taxcode,@tottaxable,@tottax,@taxper) \n";
            proc += "           fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper \n";
            proc += "       end  \n";
            proc += "       Close taxtrn  \n";
            proc += "       deallocate taxtrn  \n";
            proc += "       fetch next from billdistinct into @tmpBillNo \n";
            proc += "   end \n";
            proc += "   Close billdistinct  \n";
            proc += "   deallocate billdistinct  \n";
            proc += " IF (@@ERROR = 0) \n";
            proc += "     commit tran \n";
            proc += " Else \n";
            proc += "     Rollback tran \n";
            CreateProcedure("FolioUpdate", proc);
        }
    }
}

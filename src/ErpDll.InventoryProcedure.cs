/*
 * Builds the CREATE PROCEDURE text of a set of SQL Server inventory procedures as strings and
 * passes each one, with its name, to CreateProcedure in turn. For each procedure the method checks
 * BackEnd, builds the T-SQL in the shared local qry, then makes the call, so each text must be
 * complete before its call and is then replaced by the next block. The save procedures share one
 * outline, skipping steps that don't apply. In edit mode they undo or delete what is stored under
 * @ERefNo. They walk the @tmpitem table parameter with a cursor to write line rows and adjust
 * POS_INV_ITEM_QOH, post @tmptax rows and write a header row. For a new entry they advance the
 * number kept in POS_INV_REF. The delete procedures reverse a saved entry's stock effect and
 * remove its rows.
 */
namespace NetErpDll
{
    public partial class ErpDll : IErpDll
    {
        /// <summary>
        /// Takes nothing and returns nothing. Its whole effect is twenty CreateProcedure calls in
        /// source order; COSAVENEW is built and passed twice, with identical text both times.
        /// </summary>
        private void CreateInventoryProcedure()
        {
            // qry holds one procedure's text at a time. Each SQL Server branch starts with qry = and
            // so overwrites whatever the previous procedure left.
            string qry = "";
            // Only the exact string "MYSQL" takes the first branch. C# string equality is ordinal
            // and case-sensitive, so any other value, null included, builds the SQL Server text
            // below. Every later block repeats this same test.
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // IIDP takes a store code in @pos and a date range. Both bounds are inclusive
                // because each delete tests dt>=@fdt and dt<=@tdt. With datetime values the time
                // part counts: an @tdt at midnight leaves out rows from later that same day.
                qry = "create procedure [dbo].[IIDP](@pos nvarchar(10),@fdt datetime,@tdt datetime) \n";
                // WITH ENCRYPTION makes SQL Server keep the procedure's definition out of
                // sys.sql_modules and sp_helptext. Every procedure here carries the clause, so
                // these C# strings are where the text has to be read and changed.
                qry += " WITH ENCRYPTION \n";
                qry += " as \n";
                qry += " begin \n";
                // An empty @pos selects the first block, which clears every store. Any other value
                // limits each statement to S_CODE = @pos. A null @pos makes @pos='' unknown, so it
                // takes the else block, and because S_CODE = null matches nothing, nothing is
                // deleted or reset.
                qry += " if @pos='' \n";
                qry += "      Begin \n";
                qry += "                   Delete from POS_INV_ITEM_TRN  where dt>=@fdt and dt<=@tdt  \n";
                qry += "                   Delete from POS_INV_BILL_TRN  where dt>=@fdt and dt<=@tdt \n";
                // Order master and order line rows whose trn_type is 'SP' survive the purge. Item
                // and bill rows in the range are deleted whatever their type.
                qry += "                   Delete from POS_INV_ORDER_MST  where dt>=@fdt and dt<=@tdt and trn_type<>'SP' \n";
                qry += "                   Delete from POS_INV_ORDER_TRN  where dt>=@fdt and dt<=@tdt  and trn_type<>'SP' \n";
                // The QOH reset has no date filter. With an empty @pos, every row of
                // POS_INV_ITEM_QOH gets QOH and QOHAMT set to 0, including items with no rows in
                // the range.
                qry += "                   Update POS_INV_ITEM_QOH set QOH=0,QOHAMT=0  \n";
                qry += "      end \n";
                qry += " else \n";
                qry += "      Begin \n";
                qry += "          Delete from POS_INV_ITEM_TRN  where dt>=@fdt and dt<=@tdt and S_CODE= @pos \n";
                qry += "          Delete from POS_INV_BILL_TRN  where dt>=@fdt and dt<=@tdt and S_CODE= @pos  \n";
                qry += "          Delete from POS_INV_ORDER_MST  where dt>=@fdt and dt<=@tdt and S_CODE= @pos  and trn_type<>'SP' \n";
                qry += "          Delete from POS_INV_ORDER_TRN  where dt>=@fdt and dt<=@tdt  and S_CODE= @pos  and trn_type<>'SP'\n";
                qry += "          Update POS_INV_ITEM_QOH set QOH=0,QOHAMT=0 where S_CODE= @pos  \n";
                qry += "      end \n";
                // IIDP opens no transaction of its own. Under autocommit each statement stands
                // alone, so a failure partway through leaves the earlier deletes in place unless
                // the caller has wrapped the call in a transaction.
                qry += " End \n";
            }
            CreateProcedure("IIDP", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // PurchaseReturnNew writes 'SR' entries. @tmpitem and @tmptax are table-valued
                // parameters, which T-SQL requires to be READONLY. Their types, POS_TMP_ITEM_Type
                // and POS_TMP_TAX_Type, must already exist when this text runs, because SQL Server
                // resolves parameter types at creation. @Store is declared int here, while the
                // other procedures take the store as nvarchar(10).
                qry = "create  procedure PurchaseReturnNew(@propertyid int,@Store int,@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@Vendor int,@EFLAG nvarchar(1),@ERefNo nvarchar(20),@SuppRefNo nvarchar(20),@tmpitem POS_TMP_ITEM_Type readonly,@tmptax POS_TMP_TAX_Type readonly) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode int,@qty float,@rate float,@taxstru int \n";
                qry += " DECLARE @ORDNO NVARCHAR(20) \n";
                qry += " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int) \n";
                qry += " DECLARE @TmpItemCode NVARCHAR(20) \n";
                qry += " declare @taxcode nvarchar(10) \n";
                qry += " declare @taxtype int \n";
                qry += " declare @tax1 money \n";
                qry += " declare @tax2 money \n";
                qry += " declare @tax3 money \n";
                qry += " declare @tax money \n";
                qry += " declare @taxTmp int \n";
                qry += " declare @taxTyp nvarchar(1) \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @dtt datetime \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " declare @TotAmt float \n";
                qry += " declare @disc float \n";
                // SET XACT_ABORT ON before BEGIN TRAN means any run-time error inside the
                // procedure rolls back the whole transaction and stops the batch. The line, stock,
                // tax and header writes therefore land together or not at all. Every procedure in
                // this method except IIDP starts this way.
                qry += " set xact_abort on begin tran \n";
                qry += " set @ORDNO='' \n";
                qry += " set @TotAmt=0 \n";
                qry += " declare @DiscAmt float \n";
                qry += " declare @PUR_UOM int \n";
                qry += " declare @totDisc float \n";
                qry += " declare @amt float \n";
                qry += " declare @QOHEFF float \n";
                qry += " declare @QOHRATE float \n";
                qry += " declare @ItemTax float \n";
                qry += " declare @Batch_No nvarchar(20) \n";
                qry += " set @Batch_No=''\n";
                qry += " set @totDisc=0\n";
                // With @EFLAG 'E' the stored 'SR' lines of @ERefNo are undone first. The cursor
                // matches property, store and an exact dt = @dt, so the caller must pass the
                // entry's saved date and time. A different value finds no lines to reverse.
                qry += " if @EFLAG = 'E'\n";
                qry += " Begin \n";
                qry += "   declare item cursor\n";
                qry += "   for\n";
                qry += "   (select CODE, QTY, UOM, Batch_No, SNO, Rate, Disc, S_CODE  from POS_INV_ITEM_TRN where REF_NO = @ERefNo and TRN_TYPE = 'SR' and Property_id = @propertyid and S_Code = @Store and dt = @dt)\n";
                qry += "   open item \n";
                qry += "   SET @SN = 1 \n";
                // The fetch fills @SN with the stored SNO, so the delete below removes exactly
                // that line. It also writes S_CODE into @Store, which keeps the same value because
                // the cursor filtered on it.
                qry += "   fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store\n";
                qry += "   while @@fetch_status = 0 \n";
                qry += "   begin \n";
                qry += "       set @PUR_UOM = (select Main_Unit from POS_INV_ITEM_MST where id = @itemcode) \n";
                qry += "       set @QOHEFF = (Select dbo.UOM_CONVERSION(@UOM, @PUR_UOM, @qty))\n";
                qry += "       set @QOHRATE = (Select dbo.Rate_Conversion(@UOM, @PUR_UOM, @rate))\n";
                // On this reversal path @disc is subtracted as an amount. For example, qty 4, rate
                // 10 and disc 5 give 4*10-5 = 35, which comes off QOHAMT.
                qry += "       set @TotAmt = @qty * @rate - @disc\n";
                qry += "       Delete from POS_INV_ITEM_TRN where REF_NO = @ERefNo and SNO = @SN and CODE = @itemcode and TRN_TYPE = 'SR' and Property_id = @propertyid and S_Code = @Store and dt = @dt\n";
                // QOH goes up by the converted quantity because saving a return took it down.
                // QOHAMT goes down by the amount worked out just before.
                qry += "       update POS_INV_ITEM_QOH set QOH = QOH + @QOHEFF, QOHAMT = QOHAMT - @TotAmt where S_Code = @store and id = @itemcode and Property_ID = @propertyid\n";
                qry += "       fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store \n";
                qry += "   End\n";
                qry += "   Close Item\n";
                qry += "   deallocate Item\n";
                qry += "   delete from POS_INV_BILL_TRN Where Ref_no = @ERefNo and S_Code = @Store and TRN_TYPE = 'SR'  and Property_id = @propertyid and dt = @dt\n";
                // The tax delete has no TRN_TYPE or date filter, so it removes every
                // POS_INV_TAX_TRN row for this REF_NO, store and property.
                qry += "   delete from POS_INV_TAX_TRN Where REF_NO = @ERefNo and S_Code = @Store and property_id = @propertyid\n";
                qry += " End\n";
                qry += " declare @Batch_UOM nvarchar(20) \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                // The columns of @tmpitem are read by position into the fetch variables. EXTRA1
                // carries the unit into @Uom, and Disc is used as a percentage in the save loop.
                qry += " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,EXTRA1,Disc  from @tmpitem) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                qry += " if @EFLAG = 'E'\n";
                // An edit reuses @ERefNo; otherwise the next number is read from POS_INV_REF WITH
                // (UPDLOCK). That lock lasts until the transaction ends, so a second call for the
                // same store and 'SR' waits at this read until the first commits, and the two
                // can't take the same number.
                qry += "   set @ORDNO=@ERefNo \n";
                qry += " else \n";
                qry += "   set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where S_CODE =@Store  and TRN_TYPE='SR') \n";
                // With an empty @tmpitem the first fetch fails, the loop body never runs and only
                // the tax rows and the header are written.
                qry += "while @@fetch_status = 0 \n";
                qry += "begin \n";
                qry += "declare @tmpbatch nvarchar(20) \n";
                qry += "set @PUR_UOM = (select Main_Unit from POS_INV_ITEM_MST where id = @itemcode)\n";
                // Each line's stored QTY and RATE are the results of dbo.UOM_CONVERSION and
                // dbo.Rate_Conversion. Both are called with the line's @UOM and the item's
                // Main_Unit, which is read from POS_INV_ITEM_MST.
                qry += "set @QOHEFF = (Select dbo.UOM_CONVERSION(@UOM, @PUR_UOM, @qty)) \n";
                qry += "set @QOHRATE = (Select dbo.Rate_Conversion(@UOM, @PUR_UOM, @rate)) \n";
                qry += "  set @ActRate = @QOHEFF * @QOHRATE \n";
                // @ActRate is the gross line amount, and @TotAmt adds it net of a percentage
                // discount. For example, QOHEFF 12, QOHRATE 2.5 and disc 10 give a gross of 30,
                // and 30 - 3 = 27 is added.
                qry += "set @TotAmt = @TotAmt + (@QOHEFF * @QOHRATE) - (@QOHEFF * @QOHRATE * @disc / 100) \n";
                // The line row keeps both views of the line: QTY and RATE converted, BAL_QTY,
                // SAL_RATE and UOM as entered. STS is 'B', and SNO counts 1, 2, 3 within the
                // entry.
                qry += "insert into POS_INV_ITEM_TRN(Property_ID, DT, REF_NO, S_CODE, SNO, CODE, QTY, RATE, AMOUNT, TAXID, REMARK, TRN_TYPE, UOM, STS, BAL_QTY, BATCH_NO, DISC, SAL_RATE, Taxes)VALUES(@propertyid, @dt, @ORDNO, @Store, @SN, @itemcode, @QOHEFF, @QOHRATE, @ActRate, @taxstru, @ItemRem, 'SR', @UOM, 'B', @qty, '', @Disc, @rate, @ItemTax) \n";
                qry += "set @SN = @SN + 1 \n";
                // A return lowers QOH by the converted quantity and raises QOHAMT by the gross
                // amount. If the item has no POS_INV_ITEM_QOH row for this store and property, the
                // update touches nothing. Unlike MRSAVENEW, this procedure inserts no QOH row.
                qry += "update POS_INV_ITEM_QOH set QOH = QOH - @QOHEFF,QOHAMT = QOHAMT + @QOHEFF * @QOHRATE where S_Code = @store and id = @itemcode  and Property_ID = @propertyid \n";
                qry += "fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                qry += "End \n";
                qry += "Close Item \n";
                qry += "deallocate Item \n";
                // The tax cursor reads @tmptax by position: taxcode, taxable, tax, tax_Per and
                // TaxType go into @taxcode, @tottaxable, @tottax, @taxper and @taxtype.
                qry += "declare taxtrn cursor for select taxcode, taxable, tax, tax_Per, TaxType from @tmptax \n";
                qry += "open taxtrn \n";
                qry += "declare @tottaxable money \n";
                qry += "declare @taxper float \n";
                qry += "declare @tottax money \n";
                qry += "declare @cgst money \n";
                qry += "declare @sgst money \n";
                qry += "declare @igst money \n";
                qry += "declare @freight money \n";
                qry += "declare @othtax money \n";
                qry += "declare @vat money \n";
                qry += "declare @totaltax money \n";
                qry += "set @cgst = 0 \n";
                qry += "set @sgst = 0 \n";
                qry += "set @igst = 0 \n";
                qry += "set @freight = 0 \n";
                qry += "set @othtax = 0 \n";
                qry += "set @vat = 0 \n";
                qry += "set @totaltax = 0 \n";
                qry += "fetch next from taxtrn into @taxcode, @tottaxable, @tottax, @taxper, @taxtype\n";
                qry += "while @@FETCH_STATUS = 0 \n";
                qry += "begin \n";
                // Each tax row's amount goes to one bucket by @taxtype: 0 to cgst, 1 to sgst, 2 to
                // igst, 3 to vat, 10 to freight, and anything else, null included, to othtax.
                // Every amount also adds to @totaltax. For example, rows (0, 9), (1, 9) and (7, 2)
                // give cgst 9, sgst 9, othtax 2 and totaltax 20.
                qry += "if @taxtype = '0' \n";
                qry += "   set @cgst = @cgst + @tottax\n";
                qry += "else if @taxtype = '1'\n";
                qry += "   set @sgst = @sgst + @tottax \n";
                qry += "else if @taxtype = '2' \n";
                qry += "   set @igst = @igst + @tottax \n";
                qry += "else if @taxtype = '3' \n";
                qry += "   set @vat = @vat + @tottax \n";
                qry += "else if @taxtype = '10' \n";
                qry += "   set @freight = @freight + @tottax \n";
                qry += "else \n";
                qry += "   set @othtax = @othtax + @tottax \n";
                qry += "set @totaltax = @totaltax + @tottax \n";
                // One POS_INV_TAX_TRN row is written per @tmptax row, under the same @ORDNO as the
                // lines, with TAXEDIT 0.
                qry += "insert into POS_INV_TAX_TRN(Property_ID, S_CODE, DT, REF_NO, TAXID, TAXONAMT, TAXAMT, TAXEDIT, TAX_PER, TaxType) values(@propertyid, @Store, @dt, @ORDNO, @taxcode, @tottaxable, @tottax, 0, @taxper, @taxtype) \n";
                qry += "fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                qry += "End \n";
                qry += "Close taxtrn \n";
                qry += "deallocate taxtrn \n";
                // The header amount is the item total plus all taxes. Items of 27 and taxes of 20
                // give 47.
                qry += "set @TotAmt =@TotAmt+@totaltax \n";
                // In the header, AMOUNT is rounded to two places and Tax holds only the othtax
                // bucket. CGST, SGST, IGST, VAT and Freight hold their own buckets. Discount gets
                // @totDisc, which stays 0, and Time takes the server clock from GetDate().
                qry += " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,AMOUNT,Time,Tax,Discount,CGST,SGST,IGST,VAT,Freight,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'SR',@Vendor,@SuppRefNo,round(@TotAmt,2),GetDate(),@othtax,@totDisc,@cgst,@sgst,@igst,@vat,@freight,'B') \n";
                // The counter advances for any @EFLAG other than 'E'. The result of dbo.OrderNo
                // for the number just used is written back while the UPDLOCK taken at the read is
                // still held.
                qry += " if @EFLAG <> 'E'\n";
                qry += " Begin \n";
                qry += "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='SR'\n";
                qry += " End \n";
                // @@ERROR reports only the statement directly before this IF. Under XACT_ABORT, a
                // run-time error earlier in the procedure has already rolled back the transaction
                // and ended the batch before this point.
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("PurchaseReturnNew", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // POSAVENEW saves 'PO' entries into the order tables. It adds the taxes to the
                // @total the caller passes in, stores @Ddate in D_DAT and @PINo in Bill_No, and
                // uses @INSTORE and @INNO to close an 'IN' entry. It changes no stock.
                qry = "create  procedure [dbo].[POSAVENEW](@propertyid int,@Store nvarchar(10),@remark nvarchar(50),@uid nvarchar(10),@date datetime,@Ddate datetime,@Vendor nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@total float,@DiscAmt float,@tmpitem POS_TMP_ITEM_Type readonly,@tmptax POS_TMP_TAX_Type readonly,@PINo nvarchar(20),@INSTORE nvarchar(20),@INNO nvarchar(20)) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode int,@dt datetime,@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int) \n";
                qry += " DECLARE @ORDNO NVARCHAR(20) \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @disc float \n";
                qry += " DECLARE @totDisc float \n";
                qry += " DECLARE @amt float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " Declare @PUR_UOM int \n";
                qry += " Declare @QOHEFF float \n";
                qry += " Declare @QOHRATE float \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @ORDNO='' \n";
                qry += " set @disc=0 \n";
                qry += " set @totDisc=0 \n";
                qry += " if @EFLAG='E' \n";
                qry += " Begin \n";
                // An edit deletes the order master, its lines and every POS_INV_ORD_TAX_TRN row of
                // @ERefNo for this store and property, then writes everything again under the same
                // number. No quantities are reversed, since saving writes none.
                qry += "   Delete from POS_INV_ORDER_MST where Property_ID=@propertyid and S_CODE=@store and REF_NO=@ERefNo and TRN_TYPE='PO' \n";
                qry += "   Delete from POS_INV_ORDER_TRN where  Property_ID=@propertyid and S_CODE=@store and  REF_NO=@ERefNo  and TRN_TYPE='PO'  \n";
                qry += "   Delete from POS_INV_ORD_TAX_TRN where  Property_ID=@propertyid and S_CODE=@store and  REF_NO=@ERefNo \n";
                qry += " End \n";
                qry += " if @EFLAG='E' \n";
                qry += "   set @ORDNO =@ERefNo \n";
                qry += " else \n";
                // This lookup also filters on Property_ID, so each property keeps its own 'PO'
                // counter per store. The UPDLOCK holds the row until the commit.
                qry += "   set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where Property_ID=@propertyid and S_CODE =@Store  and TRN_TYPE='PO') \n";
                qry += " declare item  cursor for select  ITEMID,ITEM_QTY,ITEM_RATE,taxid,Remark,Extra1,DISC  from @tmpitem\n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                // With an empty @tmpitem no lines are written, but the tax rows and the master are
                // still saved.
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @amt=@QOHEFF*@QOHRATE \n";
                // QTY and BAL both start at the converted quantity, and SUB_QTY keeps the entered
                // one. BAL is the open balance that MRSAVENEW and GRSAVENEW reduce when goods
                // arrive against this order.
                qry += "     insert into POS_INV_ORDER_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL,DISC,SUB_QTY)VALUES(@propertyid,@date,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@amt,@taxstru,@ItemRem,'PO',@UOM,@QOHEFF,@disc,@qty) \n";
                qry += "     set @SN=@SN+1 \n";
                qry += "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                qry += " End \n";
                qry += " Close item \n";
                qry += " deallocate item \n";
                qry += " declare taxtrn cursor for select taxcode,taxable,tax,tax_Per,TaxType from @tmptax \n";
                qry += " open taxtrn \n";
                qry += " declare @tottaxable money \n";
                qry += " declare @taxcode nvarchar(10) \n";
                qry += " declare @taxper float \n";
                qry += " declare @taxtype int \n";
                qry += " declare @tottax money \n";
                qry += " fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                qry += " while @@FETCH_STATUS =0 \n";
                qry += "   begin \n";
                // @total becomes the caller's value plus every tax. For example, 1000 with taxes
                // of 90 and 90 ends as 1180 in the master's Total. Line amounts are not summed
                // here.
                qry += "       set @total=@total+@tottax \n";
                qry += "       insert into POS_INV_ORD_TAX_TRN(Property_ID,S_CODE,DT,REF_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT,TAX_PER,TaxType) values(@propertyid,@Store,@date,@ORDNO,@taxcode,@tottaxable,@tottax,0,@taxper,@taxtype) \n";
                qry += "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                qry += "   End \n";
                qry += " Close taxtrn \n";
                qry += " deallocate taxtrn \n";
                // A non-empty @INNO marks the 'IN' entry it names in @INSTORE as STS 'P'. 'IN'
                // entries are the ones RQSAVENEW writes.
                qry += " if @INNO <>'' \n";
                qry += " Begin \n";
                qry += "       Update POS_INV_ORDER_MST set STS='P' where REF_NO=@INNO and S_CODE=@INSTORE and TRN_TYPE='IN' \n";
                qry += " End \n";
                // The master row is written after its lines and taxes, with STS 'O'. The saving
                // user is stored as both UID and AUTHUID.
                qry += " insert into POS_INV_ORDER_MST(PROPERTY_ID,S_CODE,DT,REF_NO,STS,REMARK,UID,AUTHUID,TRN_TYPE,VENDORID,D_DAT,Total,Bill_No)VALUES(@propertyid,@Store,@date,@ORDNO,'O',@remark,@uid,@uid,'PO',@Vendor,@Ddate,@total,@PINo) \n";
                qry += " declare @tmpOrdNo nvarchar(20) \n";
                // @tmpOrdNo keeps the number this entry was saved under before the counter moves
                // on. The SELECT returns it as a one-row result set, which is how the caller gets
                // the number.
                qry += " set @tmpOrdNo =@ORDNO \n";
                // Only 'N' advances the counter. 'E' keeps @ERefNo and leaves POS_INV_REF
                // unchanged.
                qry += " if @EFLAG='N' \n";
                qry += " Begin \n";
                qry += "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += "   update POS_INV_REF set REF_NO=@ORDNO where Property_ID=@propertyid and S_CODE=@Store and TRN_TYPE='PO'\n";
                qry += " End \n";
                qry += " select @tmpOrdNo \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("POSAVENEW", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // PISAVENEW runs the same steps as POSAVENEW for 'PI' entries, without the due
                // date, bill number or closing of an 'IN' entry.
                qry = "create  procedure [dbo].[PISAVENEW](@propertyid int,@Store nvarchar(10),@remark nvarchar(50),@uid nvarchar(10),@date datetime,@Vendor nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@total float,@DiscAmt float,@tmpitem POS_TMP_ITEM_Type readonly,@tmptax POS_TMP_TAX_Type readonly) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode int,@dt datetime,@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " Create table #temp(taxcode nvarchar(10),taxable money,tax money,typ int) \n";
                qry += " DECLARE @ORDNO NVARCHAR(20) \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @disc float \n";
                qry += " DECLARE @totDisc float \n";
                qry += " DECLARE @amt float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " Declare @PUR_UOM int \n";
                qry += " Declare @QOHEFF float \n";
                qry += " Declare @QOHRATE float \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @ORDNO='' \n";
                qry += " set @disc=0 \n";
                qry += " set @totDisc=0 \n";
                qry += " if @EFLAG='E' \n";
                qry += " Begin \n";
                // An edit removes the 'PI' master and lines of @ERefNo, along with every order tax
                // row of that number in the store and property, before they are written again.
                qry += "   Delete from POS_INV_ORDER_MST where Property_ID=@propertyid and S_CODE=@store and REF_NO=@ERefNo and TRN_TYPE='PI' \n";
                qry += "   Delete from POS_INV_ORDER_TRN where  Property_ID=@propertyid and S_CODE=@store and  REF_NO=@ERefNo  and TRN_TYPE='PI'  \n";
                qry += "   Delete from POS_INV_ORD_TAX_TRN where  Property_ID=@propertyid and S_CODE=@store and  REF_NO=@ERefNo \n";
                qry += " End \n";
                qry += " if @EFLAG='E' \n";
                qry += "   set @ORDNO =@ERefNo \n";
                qry += " else \n";
                // Each property and store has its own 'PI' counter, held under UPDLOCK until the
                // commit.
                qry += "   set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where Property_ID=@propertyid and S_CODE =@Store  and TRN_TYPE='PI') \n";
                qry += " declare item  cursor for select  ITEMID,ITEM_QTY,ITEM_RATE,taxid,Remark,Extra1,DISC  from @tmpitem\n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @amt=@QOHEFF*@QOHRATE \n";
                qry += "     insert into POS_INV_ORDER_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL,DISC,SUB_QTY)VALUES(@propertyid,@date,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@amt,@taxstru,@ItemRem,'PI',@UOM,@QOHEFF,@disc,@qty) \n";
                qry += "     set @SN=@SN+1 \n";
                qry += "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                qry += " End \n";
                qry += " Close item \n";
                qry += " deallocate item \n";
                qry += " declare taxtrn cursor for select taxcode,taxable,tax,tax_Per,TaxType from @tmptax \n";
                qry += " open taxtrn \n";
                qry += " declare @tottaxable money \n";
                qry += " declare @taxcode nvarchar(10) \n";
                qry += " declare @taxper float \n";
                qry += " declare @taxtype int \n";
                qry += " declare @tottax money \n";
                qry += " fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                qry += " while @@FETCH_STATUS =0 \n";
                qry += "   begin \n";
                // As in POSAVENEW, Total is the caller's @total plus the taxes in @tmptax.
                qry += "       set @total=@total+@tottax \n";
                qry += "       insert into POS_INV_ORD_TAX_TRN(Property_ID,S_CODE,DT,REF_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT,TAX_PER,TaxType) values(@propertyid,@Store,@date,@ORDNO,@taxcode,@tottaxable,@tottax,0,@taxper,@taxtype) \n";
                qry += "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                qry += "   End \n";
                qry += " Close taxtrn \n";
                qry += " deallocate taxtrn \n";
                qry += " insert into POS_INV_ORDER_MST(PROPERTY_ID,S_CODE,DT,REF_NO,STS,REMARK,UID,AUTHUID,TRN_TYPE,VENDORID,Total)VALUES(@propertyid,@Store,@date,@ORDNO,'O',@remark,@uid,@uid,'PI',@Vendor,@total) \n";
                qry += " declare @tmpOrdNo nvarchar(20) \n";
                qry += " set @tmpOrdNo =@ORDNO \n";
                qry += " if @EFLAG='N' \n";
                qry += " Begin \n";
                qry += "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += "   update POS_INV_REF set REF_NO=@ORDNO where Property_ID=@propertyid and S_CODE=@Store and TRN_TYPE='PI'\n";
                qry += " End \n";
                // The saved number is returned as a result set before the commit.
                qry += " select @tmpOrdNo \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("PISAVENEW", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // PHSAVENEW posts a stock count. For each @tmpitem line it sets QOH to the entered
                // quantity and records the difference as an 'MD' or 'MI' line, all under one 'MS'
                // number. It has no edit flag, so every call takes and advances a new number.
                qry = "create  procedure PHSAVENEW(@Store nvarchar(10),@propertyid int,@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@tmpitem POS_TMP_ITEM_Type readonly) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " DECLARE @ORDNO NVARCHAR(20) \n";
                qry += " DECLARE @TmpItemCode NVARCHAR(20) \n";
                qry += " DECLARE @SN INT \n";
                qry += " declare @QOH float \n";
                qry += " DECLARE @dtt datetime \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " DECLARE @SubItem nvarchar(1) \n";
                qry += " DECLARE @IssueQty float,@issuePropetyId int,@issdt datetime,@issueItemCode nvarchar(20),@issueRefNo nvarchar(10),@IssueSn int,@issueRat float,@issueTrnType nvarchar(2),@issueUom nvarchar(6) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @ORDNO='' \n";
                qry += " set @subitem='0' \n";
                // The 'MS' number is read under UPDLOCK before any line is written.
                qry += " set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where Property_ID=@propertyid and S_CODE =@Store  and TRN_TYPE='MS') \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                // The cursor columns, in order, are ITEMID, ITEM_QTY, Remark, EXTRA1 (the unit)
                // and ITEM_RATE. ITEM_RATE comes last here, unlike in the other procedures.
                qry += " (select  ITEMID,ITEM_QTY,Remark,EXTRA1,ITEM_RATE from @tmpitem) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@ItemRem,@Uom,@rate \n";
                qry += " while @@fetch_status =0 \n";
                qry += "   begin \n";
                // The current QOH is read for this item, store and property. With no row the
                // subquery yields null, which the next step turns into 0.
                qry += "       set @QOH=(Select QOH from POS_INV_ITEM_QOH where id=@itemcode and Property_ID=@propertyid and S_COde=@Store) \n";
                qry += "       if (@QOH is null) \n";
                qry += "           set @QOH=0 \n";
                // The sign of the change picks the type. With QOH 8 and a count of 5, 8 > 5 gives
                // an 'MD' line with QTY 5-8 = -3 and AMOUNT -3 times the rate. With QOH 3 and a
                // count of 5 the line is 'MI' with QTY 2. Equal values fall to 'MI' with QTY 0.
                qry += "       if ( @QOH > @qty) \n";
                qry += "           begin \n";
                // REMARK records the previous QOH as text, for example 'Previous:8'.
                qry += "               insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,STS,DISC,Taxes)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@qty-@QOH,@rate,(@qty-@QOH)*@rate,'','Previous:' + convert(nvarchar(20),@QOH),'MD',@UOM,@qty-@QOH,'B',0,0) \n";
                // QOH is set to the counted quantity, not adjusted, and QOHAMT is left as it was.
                // When the item has no QOH row the update touches nothing, but the line row is
                // still written.
                qry += "               update POS_INV_ITEM_QOH set QOH=@qty where S_Code=@store and ID=@itemcode  and Property_ID=@propertyid \n";
                qry += "           end \n";
                qry += "       else \n";
                qry += "           begin \n";
                qry += "               insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,STS,DISC,Taxes)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@qty-@QOH,@rate,(@qty-@QOH)*@rate,'','Previous:'  + convert(nvarchar(20),@QOH),'MI',@UOM,@qty-@QOH,'B',0,0) \n";
                qry += "               update POS_INV_ITEM_QOH set QOH=@qty where S_Code=@store and ID=@itemcode  and Property_ID=@propertyid \n";
                qry += "           end \n";
                qry += "       fetch next from item into @itemcode,@qty,@ItemRem,@Uom,@rate \n";
                qry += "   End \n";
                qry += " Close Item \n";
                qry += " Deallocate Item \n";
                // The 'MS' header carries no amounts: Amount, every tax column and Discount are 0.
                qry += " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Order_No,Amount,Tax,Discount,CGST,SGST,IGST,VAT,Freight,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'MS','','',GetDate(),'',0,0,0,0,0,0,0,0,'B') \n";
                // The counter always advances here, since there is no edit path.
                qry += " set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += " update POS_INV_REF set REF_NO=@ORDNO where Property_ID=@propertyid and S_CODE=@Store and TRN_TYPE='MS'\n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("PHSAVENEW", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // RQSAVENEW saves 'IN' entries into the order tables. It changes no stock and
                // posts no taxes, and its master starts as STS 'A' or 'O' depending on POS_Config.
                qry = "create  procedure [dbo].[RQSAVENEW](@propertyid int,@Store nvarchar(10),@remark nvarchar(50),@uid nvarchar(10),@dt datetime,@EFLAG nvarchar(1),@ERefNo nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " DECLARE @ORDNO NVARCHAR(20) \n";
                qry += " DECLARE @totamt float \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @dtt datetime \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @amt float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " Declare @PUR_UOM nvarchar(20) \n";
                qry += " DECLARE @QOHEFF float \n";
                qry += " DECLARE @QOHRATE float \n";
                qry += " Declare @IndentApproval bit \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @totamt =0 \n";
                // Indent_Approval is read through a scalar subquery, so POS_Config must hold at
                // most one row or the statement raises an error. With no row the value is null,
                // and the 'true' test below is not met.
                qry += " set @IndentApproval=(select Indent_Approval from POS_Config) \n";
                qry += " set @ORDNO='' \n";
                qry += " if @EFLAG='E' \n";
                qry += " Begin \n";
                // An edit deletes the 'IN' master and lines of @ERefNo for this store and property
                // before they are written again.
                qry += "   Delete from POS_INV_ORDER_MST where Property_ID=@propertyid and S_Code=@store and REF_NO=@ERefNo and TRN_TYPE='IN' \n";
                qry += "   Delete from POS_INV_ORDER_TRN where Property_ID=@propertyid and S_Code=@store and REF_NO=@ERefNo  and TRN_TYPE='IN'  \n";
                qry += " End \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,Extra1  from @tmpitem ) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                qry += " if @EFLAG='E' \n";
                qry += "       set @ORDNO=@ERefNo \n";
                qry += " else \n";
                qry += "       set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where Property_ID=@propertyid and S_CODE =@Store  and TRN_TYPE='IN') \n";
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                // @totamt sums the entered quantity times the entered rate, before unit
                // conversion. Lines of 3 x 20 and 2 x 15 give 90, which becomes the master's Total
                // even though the stored QTY and RATE are the converted values.
                qry += "     set @totamt =@totamt+@qty*@rate \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @amt=@QOHEFF*@QOHRATE \n";
                // Lines go in with TAXID 0 and DISC 0. BAL starts at the converted quantity and
                // SUB_QTY keeps the entered one.
                qry += "     insert into POS_INV_ORDER_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL,DISC,SUB_QTY)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@amt,0,@ItemRem,'IN',@UOM,@QOHEFF,0,@qty) \n";
                qry += "     set @SN=@SN+1 \n";
                qry += "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                qry += " End \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                // Comparing a bit with 'true' converts the string to 1, so a set Indent_Approval
                // stores the master as 'A' and anything else as 'O'.
                qry += " if @IndentApproval ='true' \n";
                qry += "       insert into POS_INV_ORDER_MST(PROPERTY_ID,S_CODE,DT,REF_NO,STS,REMARK,UID,AUTHUID,TRN_TYPE,Total)VALUES(@propertyid,@Store,@DT,@ORDNO,'A',@remark,@uid,@uid,'IN',@totamt) \n";
                qry += " else \n";
                qry += "       insert into POS_INV_ORDER_MST(PROPERTY_ID,S_CODE,DT,REF_NO,STS,REMARK,UID,AUTHUID,TRN_TYPE,Total)VALUES(@propertyid,@Store,@DT,@ORDNO,'O',@remark,@uid,@uid,'IN',@totamt) \n";
                // The number used is returned as a result set before the counter advances for 'N'.
                qry += " select @ORDNO \n";
                qry += " if @EFLAG='N' \n";
                qry += " Begin \n";
                qry += "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += "   update POS_INV_REF set  REF_NO=@ORDNO where Property_ID=@propertyid and S_CODE=@Store and TRN_TYPE='IN'\n";
                qry += " End \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("RQSAVENEW", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // IndentApproval rewrites the lines of an existing 'IN' entry. It reopens the
                // master as 'O' and replaces the lines from @tmpitem, and it never reads or
                // advances POS_INV_REF.
                qry = "create  procedure [dbo].[IndentApproval](@propertyid int,@Store nvarchar(10),@remark nvarchar(50),@uid nvarchar(10),@dt datetime,@EFLAG nvarchar(1),@ERefNo nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " DECLARE @ORDNO NVARCHAR(20) \n";
                qry += " DECLARE @totamt float \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @dtt datetime \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @amt float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " Declare @IndentApproval bit \n";
                qry += " Declare @PUR_UOM nvarchar(20) \n";
                qry += " DECLARE @QOHEFF float \n";
                qry += " DECLARE @QOHRATE float \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @totamt =0 \n";
                qry += " set @IndentApproval=(select Indent_Approval from POS_Config) \n";
                qry += " set @ORDNO='' \n";
                qry += " if @EFLAG='E' \n";
                qry += " Begin \n";
                // Unlike RQSAVENEW, an edit keeps the master row and only sets its STS to 'O'; the
                // line rows are deleted and written again below. With any flag other than 'E' the
                // old lines stay, and the new ones are added beside them under @ERefNo.
                qry += "   Update  POS_INV_ORDER_MST Set STS='O' where Property_ID=@propertyid and S_Code=@store and REF_NO=@ERefNo and TRN_TYPE='IN' \n";
                qry += "   Delete from POS_INV_ORDER_TRN where Property_ID=@propertyid and S_Code=@store and REF_NO=@ERefNo  and TRN_TYPE='IN'  \n";
                qry += " End \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,Extra1  from @tmpitem ) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                // @ORDNO is set to @ERefNo whatever @EFLAG holds.
                qry += " set @ORDNO=@ERefNo \n";
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                qry += "     set @totamt =@totamt+@qty*@rate \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @amt=@QOHEFF*@QOHRATE \n";
                // Lines are written exactly as RQSAVENEW writes them: type 'IN', TAXID and DISC 0,
                // and BAL equal to the converted quantity.
                qry += "     insert into POS_INV_ORDER_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL,DISC,SUB_QTY)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@amt,0,@ItemRem,'IN',@UOM,@QOHEFF,0,@qty) \n";
                qry += "     set @SN=@SN+1 \n";
                qry += "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                qry += " End \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("IndentApproval", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // MRSAVENEW saves 'SP' receipts. It adds stock, can close the 'PO' order given in
                // @PONO, and posts taxes and a rounded header. GRSAVENEW below builds the same
                // procedure for 'GR'.
                qry = "create  procedure [dbo].[MRSAVENEW](@propertyid int,@dt datetime,@Store nvarchar(10),@remark nvarchar(50),@IPADD nvarchar(20),@uid nvarchar(10),@Vendor nvarchar(10),@SuppRefNo nvarchar(20),@Gflag nvarchar(1),@payMode nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@PONO nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly,@tmptax POS_TMP_TAX_Type readonly) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " DECLARE @ORDNO NVARCHAR(20) \n";
                qry += " DECLARE @TmpItemCode NVARCHAR(20) \n";
                qry += " declare @taxcode nvarchar(10) \n";
                qry += " declare @taxtype int \n";
                qry += " declare @tax1 money \n";
                qry += " declare @tax2 money \n";
                qry += " declare @tax3 money \n";
                qry += " declare @tax money \n";
                qry += " declare @taxTmp int \n";
                qry += " declare @taxTyp nvarchar(1) \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @dtt datetime \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " declare @TotAmt float \n";
                qry += " declare @disc float \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @ORDNO='' \n";
                qry += " set @TotAmt=0 \n";
                qry += " declare @DiscAmt float \n";
                qry += " declare @totDisc float \n";
                qry += " declare @amt float \n";
                qry += " declare @Batch_No nvarchar(20) \n";
                qry += " set @Batch_No=''\n";
                qry += " declare @Batch_UOM nvarchar(20) \n";
                qry += " declare @PUR_UOM nvarchar(20) \n";
                qry += " declare @QOHEFF float \n";
                qry += " declare @QOHRATE float \n";
                qry += " declare @BatchQty float \n";
                qry += " declare @subItem int \n";
                qry += " declare @Salerate float \n";
                qry += " declare @expdate datetime \n";
                qry += " declare @mfgdate datetime \n";
                qry += " declare @MRP float \n";
                qry += " declare @ItemTax float \n";
                qry += " declare @OperationType nvarchar(1) \n";
                qry += " set @totDisc=0 \n";
                qry += " set @ItemTax=0 \n";
                // With @EFLAG 'E', the stored 'SP' lines of @ERefNo with this property, store and
                // exact dt are undone. Each is deleted, and its converted quantity and amount are
                // taken back off POS_INV_ITEM_QOH.
                qry += " if @EFLAG='E' \n";
                qry += " Begin \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE  from POS_INV_ITEM_TRN where REF_NO=@ERefNo and TRN_TYPE='SP' and Property_id=@propertyid and S_Code=@Store and dt=@dt ) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store \n";
                qry += " while @@fetch_status =0 \n";
                qry += "     begin \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                // This reversal uses @disc as an amount. For example, qty 4, rate 10 and disc 5
                // take 35 off QOHAMT.
                qry += "     set @TotAmt=@qty*@rate-@disc \n";
                qry += "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and SNO=@SN and CODE=@itemcode and TRN_TYPE='SP' and Property_id=@propertyid and S_Code=@Store and dt=@dt  \n";
                qry += "     update POS_INV_ITEM_QOH set QOH=QOH-@QOHEFF,QOHAMT=QOHAMT-@TotAmt where S_Code=@store and id=@itemcode and Property_ID=@propertyid \n";
                qry += "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store \n";
                qry += " End \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                // The header and all tax rows of @ERefNo in this store and property are deleted
                // too. The tax delete has no type filter.
                qry += " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo and S_Code=@Store and TRN_TYPE='SP'  and Property_id=@propertyid and dt=@dt \n";
                qry += " delete from POS_INV_TAX_TRN Where REF_NO=@ERefNo and S_Code=@Store and property_id=@propertyid \n";
                qry += " End \n";
                // @TotAmt is reset because the reversal loop left the last line's amount in it.
                // The save loop below sums from 0.
                qry += " set @TotAmt=0 \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,EXTRA1,Disc  from @tmpitem) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                // Only 'N' reads a fresh number; any other @EFLAG value reuses @ERefNo.
                qry += " if @EFLAG='N' \n";
                qry += "   set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where S_CODE =@Store  and TRN_TYPE='SP' and Property_ID=@propertyid) \n";
                qry += " else \n";
                qry += "   set @ORDNO =@ERefNo \n";
                qry += " while @@fetch_status =0 \n";
                qry += "     begin \n";
                qry += "     declare @tmpbatch nvarchar(20) \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "       set @ActRate = @QOHEFF * @QOHRATE  \n";
                qry += "     set @TotAmt=@TotAmt+(@QOHEFF * @QOHRATE) -(@QOHEFF * @QOHRATE*@disc/100) \n";
                // Without BEGIN ... END, this IF covers only the next statement. The 'PO' line
                // balance drops only when @PONO is set, while the insert after it runs for every
                // line. BAL falls by the entered @qty, so with matching units an order line of 10
                // and a receipt of 10 leave BAL at 0.
                qry += "     if @PONO<>'' \n";
                qry += "     update POS_INV_ORDER_TRN set BAl=BAL-@qty where REF_No=@PONO and S_CODE=@Store and Code=@ItemCode and TRN_TYPE='PO' and property_ID=@propertyid \n";
                qry += "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,STS,BAL_QTY,BATCH_NO,DISC,SAL_RATE,Taxes)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@ActRate,@taxstru,@ItemRem,'SP',@UOM,'B',@qty,'',@Disc,@rate,@ItemTax) \n";
                qry += "     declare @applylastpurchaserate bit \n";
                // Apply_LastPurchase is read from POS_Config for each line. When it is set, the
                // item's Last_Rate becomes the converted rate, so if an item appears twice the
                // later line's rate is the one kept.
                qry += "     set @applylastpurchaserate=(select Apply_LastPurchase from POS_Config) \n";
                qry += "     if @applylastpurchaserate='true' \n";
                qry += "     Begin \n";
                qry += "               update POS_INV_Item_MST set Last_Rate=@QOHRATE where id=@itemcode \n";
                qry += "     End \n";
                qry += "     set @SN=@SN+1 \n";
                qry += "     set @Batch_UOM=(Select P_UOM from POS_INV_ITEM_MST where  ID=@ItemCode) \n";
                qry += "     set @BatchQty=(Select dbo.UOM_CONVERSION(@UOM,@Batch_UOM,@qty)) \n";
                // This cursor only tests whether a QOH row exists for the item, store and
                // property. If one is found, QOH and QOHAMT grow by the converted quantity and the
                // gross amount. If not, a new row is inserted with those values and Inactive 0;
                // for example, 12 units at 2.5 start the row at QOH 12 and QOHAMT 30.
                qry += "     declare ItemQoh cursor for select ID from POS_INV_ITEM_QOH where S_Code=@store and ID=@itemcode and Property_ID=@propertyid \n";
                qry += "     Open ItemQoh \n";
                qry += "     fetch next from ItemQoh into @TmpItemCode \n";
                qry += "     if @@fetch_status =0 \n";
                qry += "       begin \n";
                qry += "           update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@QOHEFF*@QOHRATE where S_Code=@store and id=@itemcode  and Property_ID=@propertyid \n";
                qry += "       End \n";
                qry += "     else \n";
                qry += "       begin \n";
                qry += "           insert into POS_INV_ITEM_QOH(ID,S_Code,QOH,QOHAMT,Inactive,Property_ID) values(@Itemcode,@Store,@QOHEFF,@QOHEFF*@QOHRATE,0,@propertyid)  \n";
                qry += "       End \n";
                qry += "     close ItemQoh \n";
                // ItemQoh is declared, used and deallocated within each pass, which lets the next
                // line declare it again under the same name.
                qry += "     Deallocate ItemQoh \n";
                qry += "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                qry += " End \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " declare taxtrn cursor for select taxcode,taxable,tax,tax_Per,TaxType from @tmptax \n";
                qry += " open taxtrn \n";
                qry += " declare @tottaxable money \n";
                qry += " declare @taxper float \n";
                qry += " declare @tottax money \n";
                qry += " declare @cgst money \n";
                qry += " declare @sgst money \n";
                qry += " declare @igst money \n";
                qry += " declare @freight money \n";
                qry += " declare @othtax money \n";
                qry += " declare @vat money \n";
                qry += " declare @totaltax money \n";
                qry += " set @cgst=0 \n";
                qry += " set @sgst=0 \n";
                qry += " set @igst=0 \n";
                qry += " set @freight=0 \n";
                qry += " set @othtax=0 \n";
                qry += " set @vat=0 \n";
                qry += " set @totaltax=0\n";
                qry += " fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                qry += " while @@FETCH_STATUS =0 \n";
                qry += "   begin \n";
                qry += "       if @taxtype='0' \n";
                qry += "           set @cgst=@cgst+@tottax \n";
                qry += "       else if @taxtype='1' \n";
                qry += "           set @sgst=@sgst+@tottax \n";
                qry += "       else if @taxtype='2' \n";
                qry += "           set @igst=@igst+@tottax \n";
                qry += "       else if @taxtype='3' \n";
                qry += "           set @vat=@vat+@tottax \n";
                qry += "       else if @taxtype='10' \n";
                qry += "           set @freight=@freight+@tottax \n";
                qry += "       else  \n";
                qry += "           set @othtax=@othtax+@tottax \n";
                qry += "       set @totaltax=@totaltax+@tottax \n";
                qry += "       insert into POS_INV_TAX_TRN(Property_ID,S_CODE,DT,REF_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT,TAX_PER,TaxType) values(@propertyid,@Store,@dt,@ORDNO,@taxcode,@tottaxable,@tottax,0,@taxper,@taxtype) \n";
                qry += "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                qry += "   End \n";
                qry += " Close taxtrn \n";
                qry += " deallocate taxtrn \n";
                qry += " set @TotAmt=@TotAmt+@totaltax \n";
                qry += " declare @roundby float \n";
                qry += " declare @strby nvarchar(1) \n";
                qry += " declare @FnlTot float \n";
                // Round_Dbl and Round_BY from POS_Config are passed with the total to
                // dbo.GetRoundOff. Its result is then rounded to two places when stored in AMOUNT.
                qry += " set @roundby=(select Round_Dbl from POS_Config) \n";
                qry += " set @strby=(select Round_BY from POS_Config) \n";
                qry += " set @TotAmt= (select dbo.GetRoundOff(@TotAmt,@roundby,@strby)) \n";
                // Here Tax holds the full @totaltax, and each bucket also has its own column.
                // Order_No records @PONO and PAY_MODE records @payMode.
                qry += " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,AMOUNT,Time,PAY_MODE,Order_No,Tax,Discount,CGST,SGST,IGST,Freight,VAT,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'SP',@Vendor,@SuppRefNo,round(@TotAmt,2),GetDate(),@Paymode,@PONO,@totaltax,@totDisc,@cgst,@sgst,@igst,@freight,@vat,'B') \n";
                qry += " if @PONO <>'' \n";
                qry += " Begin \n";
                qry += "   declare @balqty float \n";
                qry += "   set @balqty=0 \n";
                // The order is closed when its line balances sum to 0: balances of 0 and 0 mark
                // the 'PO' master STS 'P', while 0 and 4 leave it open. With no matching lines SUM
                // gives null, the test is not true and nothing changes. The sum and the update
                // filter on store and REF_NO, not on property.
                qry += "   set @balqty =(select sum(Bal) from POS_INV_ORDER_TRN where REF_No=@PONO and S_CODE=@Store and TRN_TYPE='PO') \n";
                qry += "   if @balqty = 0 \n";
                qry += "       Update POS_INV_ORDER_MST set STS='P' where REF_NO=@PONO and S_CODE=@Store and TRN_TYPE='PO' \n";
                qry += " End \n";
                // Only 'N' advances the 'SP' counter. This update matches store and type but not
                // Property_ID.
                qry += " if @EFLAG='N' \n";
                qry += " Begin \n";
                qry += "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='SP'\n";
                qry += " End \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("MRSAVENEW", qry);
            // There is no qry = "" before this block. The SQL Server branch assigns qry afresh, so no
            // earlier text carries over.
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // GRSAVENEW is MRSAVENEW with every 'SP' replaced by 'GR'. It has the same edit
                // reversal, stock and 'PO' balance updates, tax buckets, rounding and counter
                // step.
                qry = "create  procedure [dbo].[GRSAVENEW](@propertyid int,@dt datetime,@Store nvarchar(10),@remark nvarchar(50),@IPADD nvarchar(20),@uid nvarchar(10),@Vendor nvarchar(10),@SuppRefNo nvarchar(20),@Gflag nvarchar(1),@payMode nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@PONO nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly,@tmptax POS_TMP_TAX_Type readonly) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " DECLARE @ORDNO NVARCHAR(20) \n";
                qry += " DECLARE @TmpItemCode NVARCHAR(20) \n";
                qry += " declare @taxcode nvarchar(10) \n";
                qry += " declare @taxtype int \n";
                qry += " declare @tax1 money \n";
                qry += " declare @tax2 money \n";
                qry += " declare @tax3 money \n";
                qry += " declare @tax money \n";
                qry += " declare @taxTmp int \n";
                qry += " declare @taxTyp nvarchar(1) \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @dtt datetime \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " declare @TotAmt float \n";
                qry += " declare @disc float \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @ORDNO='' \n";
                qry += " set @TotAmt=0 \n";
                qry += " declare @DiscAmt float \n";
                qry += " declare @totDisc float \n";
                qry += " declare @amt float \n";
                qry += " declare @Batch_No nvarchar(20) \n";
                qry += " set @Batch_No=''\n";
                qry += " declare @Batch_UOM nvarchar(20) \n";
                qry += " declare @PUR_UOM nvarchar(20) \n";
                qry += " declare @QOHEFF float \n";
                qry += " declare @QOHRATE float \n";
                qry += " declare @BatchQty float \n";
                qry += " declare @subItem int \n";
                qry += " declare @Salerate float \n";
                qry += " declare @expdate datetime \n";
                qry += " declare @mfgdate datetime \n";
                qry += " declare @MRP float \n";
                qry += " declare @ItemTax float \n";
                qry += " declare @OperationType nvarchar(1) \n";
                qry += " set @totDisc=0 \n";
                qry += " set @ItemTax=0 \n";
                // This is the edit reversal for 'GR' lines at this property, store and exact dt.
                // PUDelete, further down, undoes the same stock effect when a 'GR' entry is
                // deleted outright.
                qry += " if @EFLAG='E' \n";
                qry += " Begin \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE  from POS_INV_ITEM_TRN where REF_NO=@ERefNo and TRN_TYPE='GR' and Property_id=@propertyid and S_Code=@Store and dt=@dt ) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store \n";
                qry += " while @@fetch_status =0 \n";
                qry += "     begin \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @TotAmt=@qty*@rate-@disc \n";
                qry += "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and SNO=@SN and CODE=@itemcode and TRN_TYPE='GR' and Property_id=@propertyid and S_Code=@Store and dt=@dt  \n";
                qry += "     update POS_INV_ITEM_QOH set QOH=QOH-@QOHEFF,QOHAMT=QOHAMT-@TotAmt where S_Code=@store and id=@itemcode and Property_ID=@propertyid \n";
                qry += "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store \n";
                qry += " End \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo and S_Code=@Store and TRN_TYPE='GR'  and Property_id=@propertyid and dt=@dt \n";
                qry += " delete from POS_INV_TAX_TRN Where REF_NO=@ERefNo and S_Code=@Store and property_id=@propertyid \n";
                qry += " End \n";
                qry += " set @TotAmt=0 \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,EXTRA1,Disc  from @tmpitem) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                qry += " if @EFLAG='N' \n";
                qry += "   set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where S_CODE =@Store  and TRN_TYPE='GR' and Property_ID=@propertyid) \n";
                qry += " else \n";
                qry += "   set @ORDNO =@ERefNo \n";
                qry += " while @@fetch_status =0 \n";
                qry += "     begin \n";
                qry += "     declare @tmpbatch nvarchar(20) \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "       set @ActRate = @QOHEFF * @QOHRATE  \n";
                qry += "     set @TotAmt=@TotAmt+(@QOHEFF * @QOHRATE) -(@QOHEFF * @QOHRATE*@disc/100) \n";
                qry += "     if @PONO<>'' \n";
                // As in MRSAVENEW, only this update depends on @PONO; the line insert below runs
                // for every line.
                qry += "     update POS_INV_ORDER_TRN set BAl=BAL-@qty where REF_No=@PONO and S_CODE=@Store and Code=@ItemCode and TRN_TYPE='PO' and property_ID=@propertyid \n";
                qry += "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,STS,BAL_QTY,BATCH_NO,DISC,SAL_RATE,Taxes)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@ActRate,@taxstru,@ItemRem,'GR',@UOM,'B',@qty,'',@Disc,@rate,@ItemTax) \n";
                qry += "     declare @applylastpurchaserate bit \n";
                qry += "     set @applylastpurchaserate=(select Apply_LastPurchase from POS_Config) \n";
                qry += "     if @applylastpurchaserate='true' \n";
                qry += "     Begin \n";
                qry += "               update POS_INV_Item_MST set Last_Rate=@QOHRATE where id=@itemcode \n";
                qry += "     End \n";
                qry += "     set @SN=@SN+1 \n";
                qry += "     set @Batch_UOM=(Select P_UOM from POS_INV_ITEM_MST where  ID=@ItemCode) \n";
                qry += "     set @BatchQty=(Select dbo.UOM_CONVERSION(@UOM,@Batch_UOM,@qty)) \n";
                // This is the same existence test: an item new to this store and property gets a
                // fresh POS_INV_ITEM_QOH row instead of an update.
                qry += "     declare ItemQoh cursor for select ID from POS_INV_ITEM_QOH where S_Code=@store and ID=@itemcode and Property_ID=@propertyid \n";
                qry += "     Open ItemQoh \n";
                qry += "     fetch next from ItemQoh into @TmpItemCode \n";
                qry += "     if @@fetch_status =0 \n";
                qry += "       begin \n";
                qry += "           update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@QOHEFF*@QOHRATE where S_Code=@store and id=@itemcode  and Property_ID=@propertyid \n";
                qry += "       End \n";
                qry += "     else \n";
                qry += "       begin \n";
                qry += "           insert into POS_INV_ITEM_QOH(ID,S_Code,QOH,QOHAMT,Inactive,Property_ID) values(@Itemcode,@Store,@QOHEFF,@QOHEFF*@QOHRATE,0,@propertyid)  \n";
                qry += "       End \n";
                qry += "     close ItemQoh \n";
                qry += "     Deallocate ItemQoh \n";
                qry += "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                qry += " End \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " declare taxtrn cursor for select taxcode,taxable,tax,tax_Per,TaxType from @tmptax \n";
                qry += " open taxtrn \n";
                qry += " declare @tottaxable money \n";
                qry += " declare @taxper float \n";
                qry += " declare @tottax money \n";
                qry += " declare @cgst money \n";
                qry += " declare @sgst money \n";
                qry += " declare @igst money \n";
                qry += " declare @freight money \n";
                qry += " declare @othtax money \n";
                qry += " declare @vat money \n";
                qry += " declare @totaltax money \n";
                qry += " set @cgst=0 \n";
                qry += " set @sgst=0 \n";
                qry += " set @igst=0 \n";
                qry += " set @freight=0 \n";
                qry += " set @othtax=0 \n";
                qry += " set @vat=0 \n";
                qry += " set @totaltax=0\n";
                qry += " fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                qry += " while @@FETCH_STATUS =0 \n";
                qry += "   begin \n";
                qry += "       if @taxtype='0' \n";
                qry += "           set @cgst=@cgst+@tottax \n";
                qry += "       else if @taxtype='1' \n";
                qry += "           set @sgst=@sgst+@tottax \n";
                qry += "       else if @taxtype='2' \n";
                qry += "           set @igst=@igst+@tottax \n";
                qry += "       else if @taxtype='3' \n";
                qry += "           set @vat=@vat+@tottax \n";
                qry += "       else if @taxtype='10' \n";
                qry += "           set @freight=@freight+@tottax \n";
                qry += "       else  \n";
                qry += "           set @othtax=@othtax+@tottax \n";
                qry += "       set @totaltax=@totaltax+@tottax \n";
                qry += "       insert into POS_INV_TAX_TRN(Property_ID,S_CODE,DT,REF_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT,TAX_PER,TaxType) values(@propertyid,@Store,@dt,@ORDNO,@taxcode,@tottaxable,@tottax,0,@taxper,@taxtype) \n";
                qry += "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                qry += "   End \n";
                qry += " Close taxtrn \n";
                qry += " deallocate taxtrn \n";
                qry += " set @TotAmt=@TotAmt+@totaltax \n";
                qry += " declare @roundby float \n";
                qry += " declare @strby nvarchar(1) \n";
                qry += " declare @FnlTot float \n";
                qry += " set @roundby=(select Round_Dbl from POS_Config) \n";
                qry += " set @strby=(select Round_BY from POS_Config) \n";
                qry += " set @TotAmt= (select dbo.GetRoundOff(@TotAmt,@roundby,@strby)) \n";
                // This writes the 'GR' header, with the rounded AMOUNT and @PONO in Order_No.
                // GRSAVEBILL later sets this header's Bill_No.
                qry += " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,AMOUNT,Time,PAY_MODE,Order_No,Tax,Discount,CGST,SGST,IGST,Freight,VAT,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'GR',@Vendor,@SuppRefNo,round(@TotAmt,2),GetDate(),@Paymode,@PONO,@totaltax,@totDisc,@cgst,@sgst,@igst,@freight,@vat,'B') \n";
                qry += " if @PONO <>'' \n";
                qry += " Begin \n";
                qry += "   declare @balqty float \n";
                qry += "   set @balqty=0 \n";
                // This is the same order-closing test as in MRSAVENEW, run against the 'PO' lines
                // of @PONO.
                qry += "   set @balqty =(select sum(Bal) from POS_INV_ORDER_TRN where REF_No=@PONO and S_CODE=@Store and TRN_TYPE='PO') \n";
                qry += "   if @balqty = 0 \n";
                qry += "       Update POS_INV_ORDER_MST set STS='P' where REF_NO=@PONO and S_CODE=@Store and TRN_TYPE='PO' \n";
                qry += " End \n";
                qry += " if @EFLAG='N' \n";
                qry += " Begin \n";
                qry += "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='GR'\n";
                qry += " End \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("GRSAVENEW", qry);
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // GRSAVEBILL saves a 'GB' bill that covers earlier 'GR' receipts. It writes 'GB'
                // lines, taxes and a header, and links each receipt named in @tmpitem's extra2
                // column. It changes no stock and no order balances.
                qry = "create  procedure [dbo].[GRSAVEBILL](@propertyid int,@dt datetime,@Store nvarchar(10),@remark nvarchar(50),@IPADD nvarchar(20),@uid nvarchar(10),@Vendor nvarchar(10),@SuppRefNo nvarchar(20),@Gflag nvarchar(1),@payMode nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@PONO nvarchar(20),@tmpitem POS_TMP_ITEM_TYPE readonly,@tmptax POS_TMP_TAX_Type readonly) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " DECLARE @ORDNO NVARCHAR(20) \n";
                qry += " DECLARE @TmpItemCode NVARCHAR(20) \n";
                qry += " declare @taxcode nvarchar(10) \n";
                qry += " declare @taxtype int \n";
                qry += " declare @tax1 money \n";
                qry += " declare @tax2 money \n";
                qry += " declare @tax3 money \n";
                qry += " declare @tax money \n";
                qry += " declare @taxTmp int \n";
                qry += " declare @taxTyp nvarchar(1) \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @dtt datetime \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " declare @TotAmt float \n";
                qry += " declare @disc float \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @ORDNO='' \n";
                qry += " set @TotAmt=0 \n";
                qry += " declare @DiscAmt float \n";
                qry += " declare @totDisc float \n";
                qry += " declare @amt float \n";
                qry += " declare @Batch_No nvarchar(20) \n";
                qry += " set @Batch_No=''\n";
                qry += " declare @Batch_UOM nvarchar(20) \n";
                qry += " declare @PUR_UOM nvarchar(20) \n";
                qry += " declare @QOHEFF float \n";
                qry += " declare @QOHRATE float \n";
                qry += " declare @BatchQty float \n";
                qry += " declare @subItem int \n";
                qry += " declare @Salerate float \n";
                qry += " declare @expdate datetime \n";
                qry += " declare @mfgdate datetime \n";
                qry += " declare @MRP float \n";
                qry += " declare @ItemTax float \n";
                qry += " declare @OperationType nvarchar(1) \n";
                qry += " set @totDisc=0 \n";
                qry += " set @ItemTax=0 \n";
                qry += " if @EFLAG='E' \n";
                qry += " Begin \n";
                // An edit deletes the 'GB' lines and header of @ERefNo at the exact dt, and all
                // its tax rows in this store and property, before they are written again.
                qry += " Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo  and TRN_TYPE='GB' and Property_id=@propertyid and S_Code=@Store and dt=@dt  \n";
                qry += " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo and S_Code=@Store and TRN_TYPE='GB'  and Property_id=@propertyid and dt=@dt \n";
                qry += " delete from POS_INV_TAX_TRN Where REF_NO=@ERefNo and S_Code=@Store and property_id=@propertyid \n";
                qry += " End \n";
                qry += " set @TotAmt=0 \n";
                qry += " declare @GBillNo nvarchar(20) \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  ITEMID,ITEM_QTY,ITEM_RATE,TAXID,Remark,EXTRA1,Disc  from @tmpitem) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                qry += " if @EFLAG='N' \n";
                qry += "   set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where S_CODE =@Store  and TRN_TYPE='GB' and Property_ID=@propertyid) \n";
                qry += " else \n";
                qry += "   set @ORDNO =@ERefNo \n";
                qry += " while @@fetch_status =0 \n";
                qry += "     begin \n";
                qry += "     declare @tmpbatch nvarchar(20) \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where id=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @ActRate = @QOHEFF * @QOHRATE  \n";
                qry += "     set @TotAmt=@TotAmt+(@QOHEFF * @QOHRATE) -(@QOHEFF * @QOHRATE*@disc/100) \n";
                // 'GB' lines store the same fields as receipt lines. Taxes comes from @ItemTax,
                // which stays 0.
                qry += "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,STS,BAL_QTY,BATCH_NO,DISC,SAL_RATE,Taxes)VALUES(@propertyid,@dt,@ORDNO,@Store,@SN,@itemcode,@QOHEFF,@QOHRATE,@ActRate,@taxstru,@ItemRem,'GB',@UOM,'B',@qty,'',@Disc,@rate,@ItemTax) \n";
                qry += "     set @SN=@SN+1 \n";
                qry += "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom,@disc \n";
                qry += " End \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                // extra2 in each @tmpitem row names a 'GR' REF_NO, and DISTINCT makes one pass per
                // receipt. Lines with extra2 G1, G1 and G2 give two link rows in POS_INV_MRN_BILL
                // and two 'GR' headers whose Bill_No becomes @ORDNO.
                qry += " declare gbilltrn cursor for select distinct extra2 from @tmpitem \n";
                qry += " open gbilltrn \n";
                qry += " fetch next from gbilltrn into @GBillNo \n";
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                qry += "   insert into POS_INV_MRN_BILL(Property_ID,S_CODE,DT,REF_NO,TRN_No) values(@propertyid,@store,@dt,@ORDNO,@GBillNo) \n";
                // The 'GR' header is matched by store, REF_NO and type only, not by property.
                qry += "   update POS_INV_BILL_TRN set Bill_No=@ORDNO where S_CODE=@Store and REF_NO=@GBillNo and TRN_TYPE='GR' \n";
                qry += "   fetch next from gbilltrn into @GBillNo \n";
                qry += " end \n";
                qry += " close gbilltrn \n";
                qry += " deallocate gbilltrn \n";
                qry += " declare taxtrn cursor for select taxcode,taxable,tax,tax_Per,TaxType from @tmptax \n";
                qry += " open taxtrn \n";
                qry += " declare @tottaxable money \n";
                qry += " declare @taxper float \n";
                qry += " declare @tottax money \n";
                qry += " declare @cgst money \n";
                qry += " declare @sgst money \n";
                qry += " declare @igst money \n";
                qry += " declare @freight money \n";
                qry += " declare @othtax money \n";
                qry += " declare @vat money \n";
                qry += " declare @totaltax money \n";
                qry += " set @cgst=0 \n";
                qry += " set @sgst=0 \n";
                qry += " set @igst=0 \n";
                qry += " set @freight=0 \n";
                qry += " set @othtax=0 \n";
                qry += " set @vat=0 \n";
                qry += " set @totaltax=0\n";
                qry += " fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                qry += " while @@FETCH_STATUS =0 \n";
                qry += "   begin \n";
                qry += "       if @taxtype='0' \n";
                qry += "           set @cgst=@cgst+@tottax \n";
                qry += "       else if @taxtype='1' \n";
                qry += "           set @sgst=@sgst+@tottax \n";
                qry += "       else if @taxtype='2' \n";
                qry += "           set @igst=@igst+@tottax \n";
                qry += "       else if @taxtype='3' \n";
                qry += "           set @vat=@vat+@tottax \n";
                qry += "       else if @taxtype='10' \n";
                qry += "           set @freight=@freight+@tottax \n";
                qry += "       else  \n";
                qry += "           set @othtax=@othtax+@tottax \n";
                qry += "       set @totaltax=@totaltax+@tottax \n";
                qry += "       insert into POS_INV_TAX_TRN(Property_ID,S_CODE,DT,REF_NO,TAXID,TAXONAMT,TAXAMT,TAXEDIT,TAX_PER,TaxType) values(@propertyid,@Store,@dt,@ORDNO,@taxcode,@tottaxable,@tottax,0,@taxper,@taxtype) \n";
                qry += "       fetch next from taxtrn into @taxcode,@tottaxable,@tottax,@taxper,@taxtype \n";
                qry += "   End \n";
                qry += " Close taxtrn \n";
                qry += " deallocate taxtrn \n";
                qry += " set @TotAmt=@TotAmt+@totaltax \n";
                qry += " declare @roundby float \n";
                qry += " declare @strby nvarchar(1) \n";
                qry += " declare @FnlTot float \n";
                qry += " set @roundby=(select Round_Dbl from POS_Config) \n";
                qry += " set @strby=(select Round_BY from POS_Config) \n";
                qry += " set @TotAmt= (select dbo.GetRoundOff(@TotAmt,@roundby,@strby)) \n";
                // This writes the 'GB' header: the total after GetRoundOff, rounded to two places,
                // the tax buckets, and @PONO as Order_No.
                qry += " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,AMOUNT,Time,PAY_MODE,Order_No,Tax,Discount,CGST,SGST,IGST,Freight,VAT,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'GB',@Vendor,@SuppRefNo,round(@TotAmt,2),GetDate(),@Paymode,@PONO,@totaltax,@totDisc,@cgst,@sgst,@igst,@freight,@vat,'B') \n";
                qry += " if @EFLAG='N' \n";
                qry += " Begin \n";
                // 'N' advances the store's 'GB' counter under the lock taken when the number was
                // read.
                qry += "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='GB'\n";
                qry += " End \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("GRSAVEBILL", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // TRSAVENEW records a transfer between two store and property pairs. Each line is
                // written twice under one number, as 'ST' at the source and 'TR' at the
                // destination, with one header on each side. The number comes from the source's
                // 'ST' counter.
                qry = "create  procedure [dbo].[TRSAVENEW](@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@fromproperty int,@toproperty int,@fromstore nvarchar(10),@ToStore nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(20),@tmpitem POS_TMP_ITEM_Type readonly) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " DECLARE @ORDNO NVARCHAR(20) \n";
                qry += " DECLARE @TmpItemCode NVARCHAR(20) \n";
                qry += " declare @store nvarchar(10) \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @dtt datetime \n";
                qry += " DECLARE @ActRate float \n";
                qry += " declare @TotAmt float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " declare @BatchNo nvarchar(20) \n";
                qry += " Declare @Batch_No nvarchar(20) \n";
                qry += " declare @disc float \n";
                qry += " declare @PUR_UOM nvarchar(20) \n";
                qry += " Declare @Batch_UOM nvarchar(20) \n";
                qry += " declare @BatchQty float \n";
                qry += " declare @BalQty float \n";
                qry += " declare @ErMessage nvarchar(50) \n";
                qry += " declare @RecRefNo nvarchar(10) \n";
                qry += " declare @SubItem int \n";
                qry += " DECLARE @IssueQty float,@issuePropetyId int,@issdt datetime,@issueItemCode nvarchar(20),@issueRefNo nvarchar(10),@IssueSn int,@issueRat float,@issueTrnType nvarchar(2),@issueUom nvarchar(6) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @ORDNO='' \n";
                qry += " if @EFLAG='E' \n";
                qry += " Begin \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                // This edit cursor matches only REF_NO and the source rows' 'ST'. It fetches S_CODE
                // into the local @store, so the QOH restore below uses the store each row was
                // saved under.
                qry += " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE,REC_REFNO from POS_INV_ITEM_TRN where REF_NO=@ERefNo and TRN_TYPE='ST') \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                qry += " while @@fetch_status =0 \n";
                qry += "     begin \n";
                qry += "     Declare @QOHEFF float \n";
                qry += "     Declare @QOHRATE float \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                // This reversal amount treats @disc as a percentage. For example, qty 4, rate 10
                // and disc 5 give 40 - 2 = 38.
                qry += "     set @TotAmt=@qty*@rate-@qty*@rate*@disc/100 \n";
                // The 'ST' row is deleted by its SNO, while every 'TR' row with that REF_NO and
                // item is deleted at once, whichever store or property it was written to.
                qry += "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and SNO=@SN and CODE=@itemcode and TRN_TYPE='ST' \n";
                qry += "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and CODE=@itemcode and TRN_TYPE='TR' \n";
                // Undoing a transfer adds the quantity and amount back at the source store and
                // takes them off @ToStore. Both updates match on store code and item only.
                qry += "     update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@TotAmt where S_Code=@store and ID=@itemcode  \n";
                qry += "     update POS_INV_ITEM_QOH set QOH=QOH-@QOHEFF,QOHAMT=QOHAMT-@TotAmt where S_Code=@ToStore and ID=@itemcode \n";
                qry += "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                qry += " End \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                // Both headers of @ERefNo are removed, each matched by its own property and store.
                qry += " delete from POS_INV_BILL_TRN Where Property_id=@fromproperty and S_Code=@fromstore and  Ref_no=@ERefNo and TRN_TYPE='ST' \n";
                qry += " delete from POS_INV_BILL_TRN Where Property_id=@toproperty and S_Code=@tostore and  Ref_no=@ERefNo and TRN_TYPE='TR' \n";
                qry += " End \n";
                qry += " set @TotAmt=0 \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  ITEMID,ITEM_QTY,ITEM_RATE,taxID,Remark,extra1  from @tmpitem) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                qry += " if @EFLAG='E' \n";
                qry += "   set @ORDNO =@ERefNo \n";
                qry += " else \n";
                // A new transfer locks and reads the 'ST' counter of @fromproperty and @fromstore.
                qry += "   set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where Property_ID=@fromproperty and S_CODE =@fromStore  and TRN_TYPE='ST') \n";
                qry += " while @@fetch_status =0 \n";
                qry += "   begin \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @BalQty = @QOHEFF*@QOHRATE \n";
                // Both rows get the same REF_NO and SNO, the converted QTY and RATE, an AMOUNT
                // equal to their product, and a BAL_QTY equal to the entered quantity. Only the
                // 'ST' row fills Rec_refNo, from @issueRefNo.
                qry += "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,STS,Rec_refNo,BATCH_NO,DISC,Taxes)VALUES(@fromproperty,@dt,@ORDNO,@fromStore,@SN,@itemcode,@QOHEFF,@QOHRATE,@BalQty,'',@ItemRem,'ST',@UOM,@qty,'',@issueRefNo,'',0,0) \n";
                qry += "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,STS,Batch_no,DISC,Taxes)VALUES(@toproperty,@dt,@ORDNO,@ToStore,@SN,@itemcode,@QOHEFF,@QOHRATE,@BalQty,'',@ItemRem,'TR',@UOM,@qty,'','',0,0) \n";
                qry += "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                qry += "   End \n";
                // Each side gets a header whose VENDORID is that side's store code. Both headers
                // carry @TotAmt as Amount and zero in every tax column.
                qry += " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Amount,Tax,Discount,CGST,SGST,IGST,Freight,VAT,Status)VALUES(@fromproperty,@fromStore,@DT,@ORDNO,@remark,@uid,'ST',@fromStore,'',GetDate(),@TotAmt,0,0,0,0,0,0,0,'B') \n";
                qry += " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Amount,Tax,Discount,CGST,SGST,IGST,Freight,VAT,Status)VALUES(@toproperty,@toStore,@DT,@ORDNO,@remark,@uid,'TR',@toStore,'',GetDate(),@TotAmt,0,0,0,0,0,0,0,'B') \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " declare @tmporderno nvarchar(20) \n";
                // @tmporderno holds the number this transfer was saved under and is returned by
                // the SELECT after the counter step. The counter update matches store and type
                // only.
                qry += " set @tmporderno=@ORDNO \n";
                qry += " if @EFLAG='N' \n";
                qry += " Begin \n";
                qry += "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@fromStore and TRN_TYPE='ST'\n";
                qry += " End \n";
                qry += " select @tmporderno \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("TRSAVENEW", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // WESAVENEW saves 'SW' entries for one store as line rows with STS 'P' and a
                // header. Its edit path gives back what the old lines had drawn, including batch
                // balances and the source rows named in REC_REFNO.
                qry = "create  procedure [dbo].[WESAVENEW](@propertyid int,@Store nvarchar(10),@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(10),@tmpitem POS_TMP_ITEM_TYPE READONLY) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " DECLARE @ORDNO NVARCHAR(10) \n";
                qry += " DECLARE @TmpItemCode NVARCHAR(20) \n";
                qry += " declare @taxcode nvarchar(10) \n";
                qry += " declare @taxTmp int \n";
                qry += " declare @taxTyp nvarchar(1) \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @dtt datetime \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " declare @BATCH_NO nvarchar(20) \n";
                qry += " declare @PUR_UOM nvarchar(20) \n";
                qry += " declare @QOHEFF float  \n";
                qry += " declare @QOHRATE float  \n";
                qry += " declare @Batch_UOM nvarchar(20) \n";
                qry += " DECLARE @IssueQty float,@issuePropetyId int,@issdt datetime,@issueItemCode nvarchar(20),@issueRefNo nvarchar(10),@IssueSn int,@issueRat float,@issueTrnType nvarchar(2),@issueUom nvarchar(6) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " declare @TotAmt float \n";
                qry += " declare @BatchQty float \n";
                qry += " declare @BatchNo nvarchar(20) \n";
                qry += " declare @disc float \n";
                qry += " declare @BalQty float \n";
                qry += " declare @ErMessage nvarchar(50) \n";
                qry += " declare @RecRefNo nvarchar(10) \n";
                qry += " declare @SubItem int \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @TotAmt=0 \n";
                qry += " set @ORDNO='' \n";
                qry += " set @BatchNo='' \n";
                qry += " if @EFLAG='E' \n";
                qry += " Begin \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                // The old 'SW' lines are matched on REF_NO and store, without property or date.
                qry += " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE,REC_REFNO  from POS_INV_ITEM_TRN where REF_NO=@ERefNo and trn_type='SW' and S_Code=@Store) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                qry += " while @@fetch_status =0 \n";
                qry += "     begin \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @TotAmt=@qty*@rate \n";
                qry += "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and SNO=@SN and CODE=@itemcode and trn_type='SW'\n";
                // A line with a batch number puts the batch-unit quantity back on POS_BATCH_TRN
                // and reopens its source row for that batch. A line without one reopens the source
                // rows for the item under REC_REFNO. Either way BAL_QTY grows by the entered
                // quantity and STS returns to 'B'. A null Batch_No passes neither test, so neither
                // branch runs.
                qry += "     if (@Batch_NO<>'') \n";
                qry += "     begin \n";
                // The batch's own UOM comes from POS_BATCH_MASTER. @BatchQty is what
                // dbo.UOM_CONVERSION returns for the line's unit, that UOM and the quantity.
                qry += "       set @Batch_UOM=(Select UOM from POS_BATCH_MASTER where Batch_no=@Batch_No and Item_Code=@ItemCode) \n";
                qry += "       set @BatchQty=(Select dbo.UOM_CONVERSION(@UOM,@Batch_UOM,@qty)) \n";
                // ST_CODE is matched against @Store, which the fetch sets from each row's S_CODE.
                qry += "       update POS_BATCH_TRN set QTY=QTY+@BatchQty,BAL=BAL+@BatchQty where BATCH_NO=@BATCH_NO and ITEM_CODE=@itemcode and ST_CODE=@Store \n";
                qry += "       Update POS_INV_ITEM_TRN Set Bal_Qty=BAL_QTY+@qty,STS='B' where REF_NO=@RecRefNo and CODE=@itemcode and Batch_No=@BATCH_NO\n";
                qry += "     End \n";
                qry += "     if (@Batch_NO='') \n";
                qry += "       Update POS_INV_ITEM_TRN Set Bal_Qty=BAL_QTY+@qty,STS='B' where REF_NO=@RecRefNo and CODE=@itemcode\n";
                // QOH rises by the converted quantity and QOHAMT by qty*rate, matched on store
                // code and item only.
                qry += "     update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@TotAmt where S_Code=@store and ID=@itemcode \n";
                qry += "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                qry += " End \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                // The header delete matches number, type and store.
                qry += " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo and TRN_TYPE='SW' and S_Code=@Store \n";
                qry += " End \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  ITEMID,ITEM_QTY,ITEM_RATE,taxID,Remark,Extra1  from @tmpitem) \n";
                qry += " open item \n";
                qry += " SET @SN=0 \n";
                qry += " fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                qry += " if @EFLAG='E' \n";
                qry += "   set @ORDNO=@ERefNo \n";
                qry += " else \n";
                // A new entry locks and reads the 'SW' counter for this property and store.
                qry += "   set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where Property_ID=@propertyid and S_CODE =@Store  and TRN_TYPE='SW') \n";
                qry += " while @@fetch_status =0 \n";
                qry += "   begin \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @BalQty = @QOHRATE*@QOHEFF \n";
                // Lines are written with STS 'P', BAL_QTY equal to the entered quantity, BATCH_NO
                // from @BatchNo, and an AMOUNT equal to the converted rate times the converted
                // quantity.
                qry += "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,STS,Rec_RefNo,BATCH_NO,DISC)VALUES(@propertyid,@dt,@ORDNO,@store,@SN,@itemcode,@QOHEFF,@QOHRATE,@BalQty,'',@ItemRem,'SW',@UOM,@Qty,'P',@issueRefNo,@BatchNo,0) \n";
                qry += "     fetch next from item into @itemcode,@qty,@rate,@taxstru,@ItemRem,@Uom \n";
                qry += "   End \n";
                qry += " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Amount,Tax,Discount,cgst,sgst,igst,freight,vat,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'SW','','',GetDate(),@TotAmt,0,0,0,0,0,0,0,'B') \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                // The number used is returned before the counter moves on for 'N'.
                qry += " select @ORDNO \n";
                qry += " if @EFLAG='N' \n";
                qry += " Begin \n";
                qry += "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += "   update POS_INV_REF set REF_NO=@ORDNO where Property_ID=@propertyid and S_CODE=@Store and TRN_TYPE='SW'\n";
                qry += " End \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("WESAVENEW", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // COSAVENEW saves 'CO' entries that draw stock from one store and property. Each
                // line lowers POS_INV_ITEM_QOH, and the header carries the gross total. Its edit
                // path gives the old lines' stock back first.
                qry = "create  procedure [dbo].[COSAVENEW](@Store nvarchar(10),@propertyid int,@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(10),@tmpitem POS_TMP_ITEM_TYPE READONLY) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " DECLARE @ORDNO NVARCHAR(10) \n";
                qry += " DECLARE @TmpItemCode NVARCHAR(20) \n";
                qry += " declare @taxcode nvarchar(10) \n";
                qry += " declare @taxtype int \n";
                qry += " declare @taxTmp int \n";
                qry += " declare @taxTyp nvarchar(1) \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @dtt datetime \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " declare @BatchNo nvarchar(20) \n";
                qry += " declare @PUR_UOM nvarchar(20) \n";
                qry += " declare @QOHEFF float \n";
                qry += " declare @QOHRATE float \n";
                qry += " declare @TotAmt float \n";
                qry += " declare @disc float \n";
                qry += " declare @Batch_UOM nvarchar(20) \n";
                qry += " declare @BATCH_NO nvarchar(20) \n";
                qry += " declare @BatchQty float \n";
                qry += " declare @BalQty float \n";
                qry += " declare @ErMessage nvarchar(50) \n";
                qry += " declare @RecRefNo nvarchar(10) \n";
                qry += " DECLARE @IssueQty float,@issuePropetyId int,@issdt datetime,@issueItemCode nvarchar(20),@issueRefNo nvarchar(10),@IssueSn int,@issueRat float,@issueTrnType nvarchar(2),@issueUom nvarchar(6) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @ORDNO='' \n";
                qry += " if @EFLAG='E' \n";
                qry += " Begin \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                // This edit cursor matches the entry's own 'CO' lines of this store and property.
                qry += " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE,REC_REFNO  from POS_INV_ITEM_TRN where REF_NO=@ERefNo and TRN_TYPE='CO' and S_CODE=@Store and Property_ID=@propertyid) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                qry += " while @@fetch_status =0 \n";
                qry += "     begin \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                // This reversal value uses @disc as a percentage. For example, QOHEFF 10, QOHRATE
                // 3 and disc 10 give 30 - 3 = 27, which is added back to QOHAMT.
                qry += "     set @TotAmt=@QOHEFF*@QOHRATE-@QOHEFF*@QOHRATE*@disc/100 \n";
                // This delete has no TRN_TYPE filter. It removes the row with that REF_NO, SNO,
                // item, store and property whatever its type.
                qry += "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and SNO=@SN and CODE=@itemcode and S_Code=@Store and Property_ID=@propertyid \n";
                qry += "     update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@TotAmt where S_Code=@store and ID=@itemcode and Property_ID=@propertyid \n";
                qry += "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                qry += " End \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo and TRN_TYPE='CO' and Property_ID=@propertyid and S_CODE=@STORE\n";
                qry += " End \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  ITEMID,ITEM_QTY,ITEM_RATE,Remark,Extra1 from @tmpitem ) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                // @TotAmt is reset after the reversal loop and then sums converted quantity times
                // converted rate, with no discount. Lines of 10 x 3 and 2 x 5 give 40.
                qry += " set @TotAmt=0 \n";
                qry += " fetch next from item into @itemcode,@qty,@rate,@ItemRem,@Uom \n";
                qry += " if @EFLAG='E' \n";
                qry += "   set @ORDNO =@ERefNo \n";
                qry += " else \n";
                qry += "   set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where S_CODE =@Store  and TRN_TYPE='CO' and Property_ID=@propertyid) \n";
                qry += " while @@fetch_status =0 \n";
                qry += "   begin \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @BalQty=@QOHEFF*@QOHRATE \n";
                qry += "     set @TotAmt=@TotAmt+@QOHEFF*@QOHRATE \n";
                qry += "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,Rec_RefNo,BATCH_No,DISC,STS,taxes)VALUES(@propertyid,@dt,@ORDNO,@store,@SN,@itemcode,@QOHEFF,@QOHRATE,@BalQty,'',@ItemRem,'CO',@UOM,@qty,@issueRefNo,@BatchNo,0,'P',0) \n";
                // Stock falls by the converted quantity and QOHAMT by the gross line amount. If
                // the item has no QOH row, nothing changes.
                qry += "     update POS_INV_ITEM_QOH set QOH=QOH-@QOHEFF,QOHAMT=QOHAMT-@QOHEFF*@QOHRATE where S_Code=@store and ID=@itemcode  and Property_ID= @propertyid \n";
                qry += "               set @SN=@SN+1 \n";
                qry += "     fetch next from item into @itemcode,@qty,@rate,@ItemRem,@Uom \n";
                qry += "   End \n";
                // This writes the header, with @TotAmt as Amount and zero in every tax column and
                // in Discount.
                qry += " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Amount,CGST,SGST,IGST,VAT,Freight,Discount,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'CO','','',GetDate(),@TotAmt,0,0,0,0,0,0,'B') \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                // Returns the number used, then advances the 'CO' counter for 'N'.
                qry += " Select @ORDNO \n";
                qry += " if @EFLAG='N' \n";
                qry += " Begin \n";
                qry += "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='CO' and Property_ID=@propertyid\n";
                qry += " End \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("COSAVENEW", qry);
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // This block builds COSAVENEW's text again, identical to the text above, and
                // passes it to CreateProcedure under the same name.
                qry = "create  procedure [dbo].[COSAVENEW](@Store nvarchar(10),@propertyid int,@dt datetime,@remark nvarchar(50),@uid nvarchar(10),@EFLAG nvarchar(1),@ERefNo nvarchar(10),@tmpitem POS_TMP_ITEM_TYPE READONLY) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@rate float,@taxstru nvarchar(10) \n";
                qry += " DECLARE @ORDNO NVARCHAR(10) \n";
                qry += " DECLARE @TmpItemCode NVARCHAR(20) \n";
                qry += " declare @taxcode nvarchar(10) \n";
                qry += " declare @taxtype int \n";
                qry += " declare @taxTmp int \n";
                qry += " declare @taxTyp nvarchar(1) \n";
                qry += " DECLARE @SN INT \n";
                qry += " DECLARE @dtt datetime \n";
                qry += " DECLARE @ActRate float \n";
                qry += " DECLARE @ItemRem nvarchar(50) \n";
                qry += " declare @BatchNo nvarchar(20) \n";
                qry += " declare @PUR_UOM nvarchar(20) \n";
                qry += " declare @QOHEFF float \n";
                qry += " declare @QOHRATE float \n";
                qry += " declare @TotAmt float \n";
                qry += " declare @disc float \n";
                qry += " declare @Batch_UOM nvarchar(20) \n";
                qry += " declare @BATCH_NO nvarchar(20) \n";
                qry += " declare @BatchQty float \n";
                qry += " declare @BalQty float \n";
                qry += " declare @ErMessage nvarchar(50) \n";
                qry += " declare @RecRefNo nvarchar(10) \n";
                qry += " DECLARE @IssueQty float,@issuePropetyId int,@issdt datetime,@issueItemCode nvarchar(20),@issueRefNo nvarchar(10),@IssueSn int,@issueRat float,@issueTrnType nvarchar(2),@issueUom nvarchar(6) \n";
                qry += " Declare @Uom nvarchar(20) \n";
                qry += " set xact_abort on begin tran \n";
                qry += " set @ORDNO='' \n";
                // The edit path again reverses the entry's own 'CO' lines, matched on store and
                // property, before the header is deleted.
                qry += " if @EFLAG='E' \n";
                qry += " Begin \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  CODE,QTY,UOM,Batch_No,SNO,Rate,Disc,S_CODE,REC_REFNO  from POS_INV_ITEM_TRN where REF_NO=@ERefNo and TRN_TYPE='CO' and S_CODE=@Store and Property_ID=@propertyid) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                qry += " while @@fetch_status =0 \n";
                qry += "     begin \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @TotAmt=@QOHEFF*@QOHRATE-@QOHEFF*@QOHRATE*@disc/100 \n";
                qry += "     Delete from POS_INV_ITEM_TRN where REF_NO=@ERefNo and SNO=@SN and CODE=@itemcode and S_Code=@Store and Property_ID=@propertyid \n";
                qry += "     update POS_INV_ITEM_QOH set QOH=QOH+@QOHEFF,QOHAMT=QOHAMT+@TotAmt where S_Code=@store and ID=@itemcode and Property_ID=@propertyid \n";
                qry += "     fetch next from item into @itemcode,@qty,@Uom,@Batch_No,@SN,@rate,@disc,@Store,@RecRefNo \n";
                qry += " End \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " delete from POS_INV_BILL_TRN Where Ref_no=@ERefNo and TRN_TYPE='CO' and Property_ID=@propertyid and S_CODE=@STORE\n";
                qry += " End \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " (select  ITEMID,ITEM_QTY,ITEM_RATE,Remark,Extra1 from @tmpitem ) \n";
                qry += " open item \n";
                qry += " SET @SN=1 \n";
                qry += " set @TotAmt=0 \n";
                // As above, the first fetch comes before @ORDNO is chosen; the number is set
                // before the loop body first runs.
                qry += " fetch next from item into @itemcode,@qty,@rate,@ItemRem,@Uom \n";
                qry += " if @EFLAG='E' \n";
                qry += "   set @ORDNO =@ERefNo \n";
                qry += " else \n";
                qry += "   set @ORDNO =(select REF_NO from POS_INV_REF with (updlock) where S_CODE =@Store  and TRN_TYPE='CO' and Property_ID=@propertyid) \n";
                qry += " while @@fetch_status =0 \n";
                qry += "   begin \n";
                qry += "     set @PUR_UOM=(select Main_Unit from POS_INV_ITEM_MST where ID=@itemcode)\n";
                qry += "     set @QOHEFF =(Select dbo.UOM_CONVERSION(@UOM,@PUR_UOM,@qty)) \n";
                qry += "     set @QOHRATE=(Select dbo.Rate_Conversion(@UOM,@PUR_UOM,@rate)) \n";
                qry += "     set @BalQty=@QOHEFF*@QOHRATE \n";
                qry += "     set @TotAmt=@TotAmt+@QOHEFF*@QOHRATE \n";
                qry += "     insert into POS_INV_ITEM_TRN(Property_ID,DT,REF_NO,S_CODE,SNO,CODE,QTY,RATE,AMOUNT,TAXID,REMARK,TRN_TYPE,UOM,BAL_QTY,Rec_RefNo,BATCH_No,DISC,STS,taxes)VALUES(@propertyid,@dt,@ORDNO,@store,@SN,@itemcode,@QOHEFF,@QOHRATE,@BalQty,'',@ItemRem,'CO',@UOM,@qty,@issueRefNo,@BatchNo,0,'P',0) \n";
                qry += "     update POS_INV_ITEM_QOH set QOH=QOH-@QOHEFF,QOHAMT=QOHAMT-@QOHEFF*@QOHRATE where S_Code=@store and ID=@itemcode  and Property_ID= @propertyid \n";
                qry += "               set @SN=@SN+1 \n";
                qry += "     fetch next from item into @itemcode,@qty,@rate,@ItemRem,@Uom \n";
                qry += "   End \n";
                qry += " insert into POS_INV_BILL_TRN(PROPERTY_ID,S_CODE,DT,REF_NO,REMARK,UID,TRN_TYPE,VENDORID,Supp_Refno,Time,Amount,CGST,SGST,IGST,VAT,Freight,Discount,Status)VALUES(@propertyid,@Store,@DT,@ORDNO,@remark,@uid,'CO','','',GetDate(),@TotAmt,0,0,0,0,0,0,'B') \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " Select @ORDNO \n";
                qry += " if @EFLAG='N' \n";
                qry += " Begin \n";
                qry += "   set @ORDNO = (select dbo.OrderNo(@ORDNO)) \n";
                qry += "   update POS_INV_REF set REF_NO=@ORDNO where S_CODE=@Store and TRN_TYPE='CO' and Property_ID=@propertyid\n";
                qry += " End \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("COSAVENEW", qry);
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // SRDelete removes a saved 'SR' entry of one store. Each line's stock effect is
                // reversed, then all its line and header rows are deleted. It matches on store and
                // REF_NO only, not on property or date.
                qry = "create  procedure [dbo].[SRDelete](@Store nvarchar(10),@RefNo nvarchar(10)) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                qry += " declare @recrefno nvarchar(10) \n";
                qry += " declare @rate float \n";
                qry += " declare @amt float \n";
                qry += " set xact_abort on begin tran \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " select qty,rec_refno,code,rate from POS_inv_item_trn where s_code=@store and ref_no=@refno and trn_type='SR'\n";
                qry += " Open item \n";
                qry += " fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                // Stored QTY and RATE are the converted values PurchaseReturnNew wrote. A line of
                // 12 at 2.5 puts 12 back on QOH and takes 30 off QOHAMT, the opposite of what the
                // save did.
                qry += "   set @amt=@qty*@rate \n";
                qry += "   update POS_inv_item_qoh set qoh=qoh+@qty,qohamt=qohamt-@amt where ID=@itemcode and S_Code=@Store  \n";
                qry += "   fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                qry += " end \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                // The rows are deleted only after the cursor has walked every line, so the set it
                // reads is complete.
                qry += " delete from POS_INV_ITEM_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SR' \n";
                qry += " delete from POS_INV_BILL_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SR' \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("SRDelete", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // WEDelete removes a 'SW' entry of one store. It adds each line's quantity and
                // qty*rate to QOH and QOHAMT, then deletes the entry's line and header rows.
                qry = "create  procedure [dbo].[WEDelete](@Store nvarchar(10),@RefNo nvarchar(10)) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                qry += " declare @recrefno nvarchar(10) \n";
                qry += " declare @rate float \n";
                qry += " declare @amt float \n";
                qry += " set xact_abort on begin tran \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " select qty,rec_refno,code,rate from POS_inv_item_trn where s_code=@store and ref_no=@refno and trn_type='SW'\n";
                qry += " Open item \n";
                qry += " fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                qry += "   set @amt=@qty*@rate \n";
                qry += "   update POS_inv_item_qoh set qoh=qoh+@qty,qohamt=qohamt+@amt where ID=@itemcode and S_Code=@Store  \n";
                qry += "   fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                qry += " end \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " delete from POS_INV_ITEM_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SW' \n";
                qry += " delete from POS_INV_BILL_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SW' \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("WEDelete", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // CODelete reverses a 'CO' entry. COSAVENEW took the converted quantity and gross
                // amount off stock, and this adds the stored QTY and QTY*RATE back; for example,
                // 10 at 3 restores 10 and 30.
                qry = "create  procedure [dbo].[CODelete](@Store nvarchar(10),@RefNo nvarchar(10)) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                qry += " declare @recrefno nvarchar(10) \n";
                qry += " declare @rate float \n";
                qry += " declare @amt float \n";
                qry += " set xact_abort on begin tran \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " select qty,rec_refno,code,rate from POS_inv_item_trn where s_code=@store and ref_no=@refno and trn_type='CO'\n";
                qry += " Open item \n";
                qry += " fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                qry += "   set @amt=@qty*@rate \n";
                qry += "   update POS_inv_item_qoh set qoh=qoh+@qty,qohamt=qohamt+@amt where ID=@itemcode and S_Code=@Store  \n";
                qry += "   fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                qry += " end \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " delete from POS_INV_ITEM_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='CO' \n";
                qry += " delete from POS_INV_BILL_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='CO' \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("CODelete", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // TRDelete undoes a transfer on both sides. The 'ST' rows at @propertyid and
                // @Store give stock back, the 'TR' rows at @topropertyid and @tostore take it off,
                // and both headers are deleted.
                qry = "create  procedure [dbo].[TRDelete](@propertyid int,@Store nvarchar(10),@RefNo nvarchar(10),@tostore nvarchar(10),@topropertyid int) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                qry += " declare @recrefno nvarchar(10) \n";
                qry += " declare @rate float \n";
                qry += " declare @amt float \n";
                qry += " set xact_abort on begin tran \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " select qty,rec_refno,code,rate from POS_inv_item_trn where Property_ID=@propertyid and s_code=@store and ref_no=@refno and trn_type='ST'\n";
                qry += " Open item \n";
                qry += " fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                qry += "   set @amt=@qty*@rate \n";
                qry += "   update POS_inv_item_qoh set qoh=qoh+@qty,qohamt=qohamt+@amt where ID=@itemcode and Property_ID=@propertyid and S_Code=@Store   \n";
                // Each 'ST' deletion happens inside the loop right after that stock is restored.
                // It matches by item rather than SNO, so every 'ST' row of that item under @RefNo
                // goes at once.
                qry += "   delete from POS_INV_ITEM_TRN where REF_No=@RefNo and Property_ID=@propertyid and  code=@itemcode and S_Code=@Store and trn_Type='ST'  \n";
                qry += "   fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                qry += " end \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " select qty,rec_refno,code,rate from POS_inv_item_trn where Property_ID=@topropertyid and s_code=@tostore and ref_no=@refno and trn_type='TR'\n";
                qry += " Open item \n";
                qry += " fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                qry += "   set @amt=@qty*@rate \n";
                // The destination side loses the stored quantity and the amount QTY*RATE.
                qry += "   update POS_inv_item_qoh set qoh=qoh-@qty,qohamt=qohamt-@amt where ID=@itemcode and Property_ID=@topropertyid and S_Code=@tostore   \n";
                qry += "   delete from POS_INV_ITEM_TRN where REF_No=@RefNo and Property_ID=@topropertyid and  S_Code=@tostore and code=@itemcode and trn_Type='TR'  \n";
                qry += "   fetch next from item into @qty,@recrefno,@itemcode,@rate \n";
                qry += " end \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                // Both headers are removed last, each matched by its own property and store.
                qry += " delete from POS_INV_BILL_TRN where REF_No=@RefNo and Property_ID=@propertyid and S_Code=@Store and trn_Type='ST' \n";
                qry += " delete from POS_INV_BILL_TRN where REF_No=@RefNo and Property_ID=@topropertyid and S_Code=@tostore and trn_Type='TR' \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("TRDelete", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // PUDelete deletes a 'GR' entry of one store. The stock GRSAVENEW added is taken
                // back using the stored QTY and QTY*RATE, then the line, header and tax rows are
                // deleted.
                qry = "create  procedure [dbo].[PUDelete](@Store nvarchar(10),@RefNo nvarchar(10),@VENDOR NVARCHAR(10)) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                qry += " declare @recrefno nvarchar(10) \n";
                qry += " declare @rate float \n";
                qry += " declare @amt float \n";
                qry += " declare @BatchNo nvarchar(20) \n";
                qry += " set xact_abort on begin tran \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " select qty,rec_refno,code,rate,Batch_No from POS_inv_item_trn where s_code=@store and ref_no=@refno and trn_type='GR'\n";
                qry += " Open item \n";
                qry += " fetch next from item into @qty,@recrefno,@itemcode,@rate,@BatchNo \n";
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                qry += "   set @amt=@qty*@rate \n";
                // The update matches on item and store code only. For example, a line of 12 at 2.5
                // lowers QOH by 12 and QOHAMT by 30.
                qry += "   update POS_inv_item_qoh set qoh=qoh-@qty,qohamt=qohamt-@amt where ID=@itemcode and S_Code=@Store \n";
                qry += "   fetch next from item into @qty,@recrefno,@itemcode,@rate,@BatchNo \n";
                qry += " end \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " delete from POS_INV_ITEM_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='GR' \n";
                qry += " delete from POS_INV_BILL_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='GR' \n";
                // Tax rows are matched on REF_NO and store, with no type or property filter.
                qry += " delete from POS_INV_TAX_TRN Where REF_NO=@RefNo and S_Code=@Store \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("PUDelete", qry);
            qry = "";
            if (BackEnd == "MYSQL")
            {

            }
            else
            {
                // SPDelete does for 'SP' entries saved by MRSAVENEW what PUDelete does for 'GR':
                // it lowers QOH and QOHAMT by each line's stored quantity and amount, then deletes
                // the entry's line, header and tax rows.
                qry = "create  procedure [dbo].[SPDelete](@Store nvarchar(10),@RefNo nvarchar(10),@VENDOR NVARCHAR(10)) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " declare @ItemCode nvarchar(20),@qty float,@subitem int \n";
                qry += " declare @recrefno nvarchar(10) \n";
                qry += " declare @rate float \n";
                qry += " declare @amt float \n";
                qry += " declare @BatchNo nvarchar(20) \n";
                qry += " set xact_abort on begin tran \n";
                qry += " declare item  cursor \n";
                qry += " for \n";
                qry += " select qty,rec_refno,code,rate,Batch_No from POS_inv_item_trn where s_code=@store and ref_no=@refno and trn_type='SP'\n";
                qry += " Open item \n";
                qry += " fetch next from item into @qty,@recrefno,@itemcode,@rate,@BatchNo \n";
                qry += " while @@fetch_status =0 \n";
                qry += " begin \n";
                qry += "   set @amt=@qty*@rate \n";
                qry += "   update POS_inv_item_qoh set qoh=qoh-@qty,qohamt=qohamt-@amt where ID=@itemcode and S_Code=@Store \n";
                qry += "   fetch next from item into @qty,@recrefno,@itemcode,@rate,@BatchNo \n";
                qry += " end \n";
                qry += " Close Item \n";
                qry += " deallocate Item \n";
                qry += " delete from POS_INV_ITEM_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SP' \n";
                qry += " delete from POS_INV_BILL_TRN where REF_No=@RefNo and S_Code=@Store and trn_Type='SP' \n";
                qry += " delete from POS_INV_TAX_TRN Where REF_NO=@RefNo and S_Code=@Store \n";
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            CreateProcedure("SPDelete", qry);
        }
    }
}

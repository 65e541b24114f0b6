/*
 * Installs the database's shared routines. These are scalar and table-valued functions for
 * reference numbering, tax computation, unit and rate conversion and rounding, plus stored
 * procedures that post expenses and guest receipts, insert master rows and back up the database.
 * After one data backfill, each routine is built as SQL text in a single reused string, with a
 * MYSQL and a SQL Server variant where the BackEnd matters, and handed by name to CreateFunction
 * or CreateProcedure. The routines depend on each other: EXPSAVE and GuestReceipt advance stored
 * counters through OrderNo and OrderNoNew, and dblTax_Calculation calls dblRecTaxonDepend. For
 * that reason the functions are created first and the procedures after them.
 */
namespace NetErpDll
{
    public partial class ErpDll : IErpDll
    {
        /// <summary>
        /// The steps run in a fixed order: the Modules backfill, then OrderNo, OrderNoNew,
        /// dblRecTaxonDepend, UOM_Conversion, Rate_Conversion, dblTax_Calculation and GetRoundOff,
        /// then the procedures. Each callee is therefore created before the routine whose text
        /// calls it.
        /// </summary>
        private void createCommonProcedure()
        {
            // One string is reused for every routine. Each block overwrites it before it is passed
            // on.
            string qry = "";
            // Gives 'S' to every tax structure row whose Modules is null, each time this method
            // runs. Rows that already have a value keep it.
            this.ExecuteNon("update POS_TaxStru set Modules='S' where Modules is null");
            // Only the exact string "MYSQL" selects the MySQL text. Any other BackEnd value,
            // including null or a different letter case, gets the SQL Server text.
            if (this.BackEnd == "MYSQL")
            {
                // MySQL form of OrderNo. It peels trailing digits with the same right-to-left scan
                // as the SQL Server form below.
                qry = "create FUNCTION OrderNo (@no nvarchar(20)) \n";
                qry += " RETURNS nvarchar(20) \n";
                qry += " begin \n";
                qry += "     declare @i int ;\n";
                qry += "     declare @alp nvarchar(10) ;\n";
                qry += "     declare @nim nvarchar(10); \n";
                qry += "     declare @fnl nvarchar(10); \n";
                qry += "     declare @cnt int ;\n";
                qry += "     set @cnt=0 ;\n";
                qry += "     set @alp='' ;\n";
                qry += "     set @nim='' ;\n";
                qry += "     looplabel:while @cnt < len(@no) do \n";
                qry += "             if ISNUMERIC(substring(@no,len(@no)-@cnt,1))=1 then\n";
                qry += "                 set @alp=@alp+substring(@no,len(@no)-@cnt,1); \n";
                qry += "             Else \n";
                qry += "                 leave looplabel ;\n";
                qry += "             end if; \n";
                qry += "             set @cnt=@cnt+1; \n";
                qry += "         end while; \n";
                qry += "         set @nim=SUBSTRING(@no,1,len(@no)-len(@alp)); \n";
                qry += "         set @fnl=reverse(@alp) ;\n";
                qry += "         set @fnl=convert((CONVERT(@fnl,signed)+1),char); \n";
                qry += "         set @fnl=right(replicate('0',LEN(@alp))+ convert(@fnl,char),len(@alp)) ;\n";
                qry += "         return   @nim+@fnl; \n";
                qry += " End ";
            }
            else 
            {
                 // Returns the input with its trailing number raised by one while keeping its
                 // width, for example 'INV0099' to 'INV0100'. The reference-number procedures
                 // below call it to advance a stored counter.
                 qry = "create FUNCTION [dbo].[OrderNo] (@no nvarchar(20)) \n";
                qry += " RETURNS nvarchar(20) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " AS \n";
                qry += " begin \n";
                qry += "    declare @i int \n";
                qry += "    declare @alp nvarchar(20) \n";
                qry += "    declare @nim nvarchar(20) \n";
                qry += "     declare @fnl nvarchar(20) \n";
                qry += "     declare @cnt int \n";
                qry += "     set @cnt=0 \n";
                qry += "     set @alp='' \n";
                qry += "     set @nim='' \n";
                // The scan stops at the first character, counting from the right, that is not a
                // digit 0-9. Everything to the left of it is kept unchanged as the prefix.
                qry += "     while @cnt < len(@no) \n";
                qry += "         begin \n";
                qry += "             if substring(@no,len(@no)-@cnt,1) like '[0-9]' \n";
                qry += "                 set @alp=@alp+substring(@no,len(@no)-@cnt,1) \n";
                qry += "             Else \n";
                qry += "                 Break \n";
                qry += "             set @cnt=@cnt+1 \n";
                qry += "         End \n";
                // @nim is the prefix: the first len(@no)-len(@alp) characters. For 'INV0099' four
                // digits were collected, so the prefix is 'INV'.
                qry += "         set @nim=SUBSTRING(@no,1,len(@no)-len(@alp)) \n";
                // The digits were appended right to left, so reversing restores their order. The
                // collected '9900' becomes '0099'.
                qry += "         set @fnl=reverse(@alp) \n";
                // Converting to int drops the leading zeros before adding one, so '0099' gives
                // 100. A digit run larger than the int range makes this conversion fail.
                qry += "         set @fnl=convert(nvarchar,(CONVERT(int,@fnl)+1)) \n";
                // Pads with as many zeros as the original width and keeps the rightmost len(@alp)
                // characters, so '0000'+'100' gives '0100'. An all-9 run loses its carry: 'A99'
                // gives '00100', cut to 'A00'. With no trailing digits the width is 0, RIGHT
                // yields '', and the input comes back unchanged.
                qry += "         set @fnl=right(replicate('0',LEN(@alp))+ convert(varchar,@fnl),len(@alp)) \n";
                qry += "         return   @nim+@fnl \n";
                qry += " End ";
            }
            // The name passed here is the same name written in the CREATE text above.
            this.CreateFunction("OrderNo", qry);
            
            if (this.BackEnd == "MYSQL")
            {
            }
            else
            {
                 // OrderNoNew yields the same result as OrderNo. Its loop runs over the length of
                 // the reversed copy and tests the non-digit case first. GuestReceipt below uses
                 // it.
                 qry = "create FUNCTION [dbo].[OrderNoNew] (@no nvarchar(20)) \n";
                qry += " RETURNS nvarchar(20) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " AS \n";
                qry += " begin \n";
                qry += "    declare @i int \n";
                qry += "    declare @alp nvarchar(20) \n";
                qry += "    declare @nim nvarchar(20) \n";
                qry += "    declare @fnl nvarchar(20) \n";
                qry += "    declare @revno nvarchar(20) \n";
                qry += "     declare @cnt int \n";
                qry += "     set @cnt=0 \n";
                qry += "     set @alp='' \n";
                qry += "     set @nim='' \n";
                qry += "     set @revno=REVERSE(@no) \n";
                qry += "     while @cnt < len(@revno) \n";
                qry += "         begin \n";
                // Reads @no from the right, not @revno. A character outside 0-9 ends the scan, and
                // the digits before it are collected in right-to-left order exactly as in OrderNo.
                qry += "             if substring(@no,len(@no)-@cnt,1) not like '[0-9]' \n";
                qry += "                 Break \n";
                qry += "             Else \n";
                qry += "                 set @alp=@alp+substring(@no,len(@no)-@cnt,1) \n";
                qry += "             set @cnt=@cnt+1 \n";
                qry += "         End \n";
                // From here the steps match OrderNo: split off the prefix, restore digit order,
                // add one and pad back to the original width.
                qry += "         set @nim=SUBSTRING(@no,1,len(@no)-len(@alp)) \n";
                qry += "         set @fnl=reverse(@alp) \n";
                qry += "         set @fnl=convert(nvarchar,(CONVERT(int,@fnl)+1)) \n";
                qry += "         set @fnl=right(replicate('0',LEN(@alp))+ convert(varchar,@fnl),len(@alp)) \n";
                qry += "         return   @nim+@fnl \n";
                qry += " End ";
            }
            // Registers the text under the name OrderNoNew.
            this.CreateFunction("OrderNoNew", qry);


            qry = "";
            if (this.BackEnd == "MYSQL")
            {
                // MySQL form of the dependent-tax function. It walks the rows in a loop that is
                // ended by a NOT FOUND handler.
                qry = "Create function dblRecTaxonDepend(@strtaxNo float,@StrtaxStru nvarchar(20),@dblItemamt float,@dbldisc float,@strtaxcode nvarchar(10)) \n";
                qry += " returns float \n";
                qry += " begin \n";
                qry += "     declare @retval float; \n";
                qry += "     declare @taxondisc nvarchar(2); \n";
                qry += "     declare @base float; \n";
                qry += "     declare @taxon nvarchar(10); \n";
                qry += "     declare @factor float; \n";
                qry += "     declare @taxNo float ;\n";
                qry += "     DECLARE done INT DEFAULT FALSE;\n";
                qry += "     declare Taxstru cursor for select TaxOnDisc,base,TaxOn,Factor,taxNo from POS_TAXSTRUTRN where taxsrno=@strtaxNo and taxstrucode=@StrtaxStru ;\n";
                // When a fetch finds no row, the handler sets done. The loop leaves at the next
                // check, so no row is processed twice.
                qry += "     DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                qry += "     open taxstru ;\n";
                qry += "     read_loop:Loop \n";
                qry += "         fetch  taxstru into  @taxondisc, @base,@TaxOn,@Factor,@taxNo; \n";
                qry += "         IF done THEN \n";
                qry += "             LEAVE read_loop;\n";
                qry += "         END IF; \n";
                qry += "         if (@taxon ='Val') then\n";
                qry += "             set @retval=@dblItemAmt * @factor / 100 ;\n";
                qry += "         End if; \n";
                qry += "         if (@taxon ='Disc') then\n";
                qry += "             set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100 ;\n";
                qry += "         End if; \n";
                qry += "         if (@taxon ='TaX') then \n";
                qry += "             SET @retval=DBO.dblRecTaxonDepend(@TAXNO,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode); \n";
                qry += "         End if; \n";
                qry += "     End loop;\n";
                qry += "     Close Taxstru; \n";
                qry += "     Return  round(@retval,2); \n";
                qry += "    End";
            }
            else
            {
                // Computes the tax line that another tax depends on. @strtaxNo picks rows by
                // taxsrno within structure @StrtaxStru, limited to tax codes listed in @tmptax.
                // The table type POS_TMP_TAX_TYPE must already exist, since the signature uses it
                // and its Taxcode column is read.
                qry = "Create function [dbo].[dblRecTaxonDepend](@strtaxNo float,@StrtaxStru int,@dblItemamt float,@dbldisc float,@strtaxcode int,@tmptax POS_TMP_TAX_TYPE readonly) \n";
                qry += " returns money \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as \n";
                qry += " begin \n";
                qry += "     declare @retval money \n";
                qry += "     declare @taxondisc nvarchar(2) \n";
                qry += "     declare @base float \n";
                qry += "     declare @taxon nvarchar(10) \n";
                qry += "     declare @factor float \n";
                qry += "     declare @taxNo float \n";
                // Starting at 0 means a structure with no matching rows returns 0, not null.
                qry += "     set @retval=0 \n";
                qry += "     declare Taxstru cursor for select TaxOnDisc,base,TaxOn,Factor,taxNo from POS_TAXSTRUTRN where taxsrno=@strtaxNo and taxstruID=@StrtaxStru and TAXCODEID in(Select Taxcode from @tmptax) \n";
                qry += "     open taxstru \n";
                qry += "     fetch next from taxstru into  @taxondisc, @base,@TaxOn,@Factor,@taxNo \n";
                // Each fetched row overwrites @retval, so with several matching rows the value
                // from the last one fetched is returned.
                qry += "     while @@FETCH_STATUS =0 \n";
                qry += "     begin \n";
                qry += "         if (@taxon ='Val') \n";
                qry += "         begin \n";
                // 'Val' is a percentage of the item amount. Amount 1000 with factor 5 gives 50.
                qry += "             set @retval=@dblItemAmt * @factor / 100 \n";
                qry += "         End \n";
                qry += "         if (@taxon ='Disc') \n";
                qry += "         begin \n";
                // 'Disc' is a percentage of the amount after discount. Amount 1000, discount 100
                // and factor 5 give 900*5/100 = 45.
                qry += "             set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100 \n";
                qry += "         End \n";
                qry += "         if (@taxon ='TaX') \n";
                qry += "         begin \n";
                // 'TaX' rows point to yet another tax line through taxNo, so the function calls
                // itself with that number. The chain is followed until a 'Val' or 'Disc' row is
                // reached, within SQL Server's limit of 32 nested calls.
                qry += "             SET @retval=DBO.dblRecTaxonDepend(@TAXNO,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode,@tmptax) \n";
                qry += "         End \n";
                qry += "         fetch next from taxstru into  @taxondisc, @base,@TaxOn,@Factor,@taxNo \n";
                qry += "     End \n";
                qry += "     Close Taxstru \n";
                qry += "     deallocate Taxstru \n";
                // Rounds to two decimals before returning the money value.
                qry += "     Return  round(@retval,2) \n";
                qry += "    End";
            }
            // Created before dblTax_Calculation, which calls it.
            this.CreateFunction("dblRecTaxonDepend", qry);

            qry = "";
            if (this.BackEnd == "MYSQL")
            {
                qry = " Create function UOM_Conversion(@FromUOM nvarchar(20),@ToUOM nvarchar(20),@QTY float) \n";
                qry += " returns  float \n";
                qry += " begin ";
                qry += "    declare @retQty float; \n";
                qry += "    declare @fromRatio float; \n";
                qry += "    declare @ToRatio float; \n";
                qry += "    DECLARE done INT DEFAULT FALSE;\n";
                qry += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U'; ";
                qry += "       DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                qry += "       open uomc; \n";
                qry += "       read_loop:Loop \n";
                qry += "           fetch  uomc into @fromRatio,@ToRatio; \n";
                qry += "           IF done THEN \n";
                qry += "             LEAVE read_loop;\n";
                qry += "           END IF; \n";
                qry += "           If (@fromRatio <= @ToRatio) then \n";
                qry += "               set @retQty= @Qty*@ToRatio; \n";
                qry += "           else \n";
                qry += "               set @retQty= @Qty/@fromRatio; \n";
                qry += "           end if; \n";
                qry += "       End loop;\n";
                qry += "     Close uomc; \n";
                qry += " return @retqty; \n";
                qry += " end ";
            }
            else
            {
                // Converts a quantity between two units using the From_R and To_R ratios stored in
                // POS_CUR_Conversion with flag 'U'.
                qry = " Create function [dbo].[UOM_Conversion](@FromUOM nvarchar(20),@ToUOM nvarchar(20),@QTY float) \n";
                qry += " returns  money \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as \n";
                qry += " begin ";
                qry += "    declare @retQty money \n";
                qry += "    declare @fromRatio float \n";
                qry += "    declare @ToRatio float \n";
                // Equal unit codes return the quantity unchanged without reading the table.
                qry += "   if(@FromUOM=@ToUOM) \n";
                qry += "       set @retQty= @QTY \n";
                qry += "   else \n";
                qry += "   begin \n";
                // Only the From->To direction is looked up. If no row exists for that pair,
                // @retQty stays null and null is returned.
                qry += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U' ";
                qry += "       open uomc \n";
                qry += "       fetch next from uomc into @fromRatio,@ToRatio \n";
                qry += "       while @@FETCH_STATUS =0 \n";
                qry += "       begin \n";
                // When From_R is not above To_R, the quantity is multiplied by To_R; otherwise it
                // is divided by From_R. With From_R 1 and To_R 12, 2 becomes 24; with From_R 12
                // and To_R 1, 24 becomes 2. Only From_R or To_R is used in each case, not their
                // quotient.
                qry += "           If (@fromRatio <= @ToRatio) \n";
                qry += "               set @retQty= @Qty*@ToRatio \n";
                qry += "           else \n";
                qry += "               set @retQty= @Qty/@fromRatio \n";
                qry += "           fetch next from uomc into @fromRatio,@ToRatio \n";
                qry += "       end \n";
                qry += "     Close uomc \n";
                qry += "     deallocate uomc \n";
                qry += "   end \n";
                // The value is returned as money, so it keeps at most four decimal places.
                qry += " return @retqty \n";
                qry += " end ";
            }
            this.CreateFunction("UOM_Conversion", qry);

            qry = "";
            if (this.BackEnd == "MYSQL")
            {
                qry = " Create function Rate_Conversion(@FromUOM nvarchar(20),@ToUOM nvarchar(20),@Rate float) \n";
                qry += " returns  float \n";
                qry += " begin ";
                qry += "    declare @retRate float; \n";
                qry += "    declare @fromRatio float; \n";
                qry += "    declare @ToRatio float; \n";
                qry += "    DECLARE done INT DEFAULT FALSE;\n";
                qry += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U'; \n";
                qry += "       DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                qry += "       open uomc; \n";
                qry += "       read_loop:Loop \n";
                qry += "           fetch uomc into @fromRatio,@ToRatio; \n";
                qry += "           IF done THEN \n";
                qry += "             LEAVE read_loop;\n";
                qry += "           END IF; \n";
                qry += "           If (@fromRatio <= @ToRatio) then \n";
                qry += "               set @retRate= @Rate/@ToRatio; \n";
                qry += "           else \n";
                qry += "               set @retRate= @Rate*@fromRatio; \n";
                qry += "           END IF; \n";
                qry += "       end loop; \n";
                qry += "       Close uomc; \n";
                qry += " return @retRate; \n";
                qry += " end ";
            }
            else
            {
                // Does the inverse of UOM_Conversion for a per-unit rate, so quantity times rate
                // stays the same across the conversion.
                qry = " Create function [dbo].[Rate_Conversion](@FromUOM nvarchar(20),@ToUOM nvarchar(20),@Rate float) \n";
                qry += " returns  money \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as \n";
                qry += " begin ";
                qry += "    declare @retRate float \n";
                qry += "    declare @fromRatio float \n";
                qry += "    declare @ToRatio float \n";
                // Equal units keep the rate as given.
                qry += "   if(@FromUOM=@ToUOM) \n";
                qry += "       set @retRate= @Rate \n";
                qry += "   else \n";
                qry += "   begin \n";
                qry += "       declare uomc cursor for select From_R,To_R from POS_CUR_Conversion where From_CUR=@FromUOM and TO_CUR=@ToUOM and flag='U' \n";
                qry += "       open uomc \n";
                qry += "       fetch next from uomc into @fromRatio,@ToRatio \n";
                qry += "       while @@FETCH_STATUS =0 \n";
                qry += "       begin \n";
                // The ratios are applied the opposite way from UOM_Conversion. With From_R 1 and
                // To_R 12, a rate of 120 becomes 10. The quantity 2 becomes 24 there, and 2*120 =
                // 24*10 = 240.
                qry += "           If (@fromRatio <= @ToRatio) \n";
                qry += "               set @retRate= @Rate/@ToRatio \n";
                qry += "           else \n";
                qry += "               set @retRate= @Rate*@fromRatio \n";
                qry += "           fetch next from uomc into @fromRatio,@ToRatio \n";
                qry += "       end \n";
                qry += "       Close uomc \n";
                qry += "       deallocate uomc \n";
                qry += "   end \n";
                // @retRate is float but is returned as money. It is null when no conversion row
                // matched.
                qry += " return @retRate \n";
                qry += " end ";
            }
            this.CreateFunction("Rate_Conversion", qry);

            qry = "";
            if (this.BackEnd == "MYSQL")
            {
                qry = " Create Function dblTax_Calculation(@StrtaxStru nvarchar(20),@dblItemamt float,@dbldisc float,@strtaxcode nvarchar(10)) \n";
                qry += " returns nvarchar(80) \n";
                qry += " begin \n";
                qry += "     declare @taxbale float; \n";
                qry += "     declare @retval float; \n";
                qry += "     declare @taxondisc nvarchar(2); \n";
                qry += "     declare @base float; \n";
                qry += "     declare @taxon nvarchar(10); \n";
                qry += "     declare @factor float; \n";
                qry += "     declare @taxNo float; \n";
                qry += "     declare @CalCulateOn nvarchar(2); \n";
                qry += "     DECLARE done INT DEFAULT FALSE;\n";
                qry += "     declare Taxstru cursor for select TaxOnDisc,base,TaxOn,Factor,taxNo,CalCulatedOn from POS_TAXSTRUTRN where taxcode=@strtaxcode and taxstrucode=@StrtaxStru; \n";
                qry += "     DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;\n";
                qry += "     open taxstru; \n";
                qry += "     read_loop:Loop \n";
                qry += "        fetch  taxstru into  @taxondisc, @base,@TaxOn,@Factor,@taxNo,@CalCulateOn; \n";
                qry += "        IF done THEN \n";
                qry += "             LEAVE read_loop;\n";
                qry += "        END IF; \n";
                qry += "         if (@taxon ='Val') then \n";
                qry += "                 set @taxbale=@dblItemAmt; \n";
                qry += "                 set @retval=@dblItemAmt * @factor / 100; \n";
                qry += "          End if; \n";
                qry += "         if (@taxon ='Disc') then\n";
                qry += "                 set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100; \n";
                qry += "                 set @taxbale=(@dblItemAmt-@dbldisc) ;\n";
                qry += "         End if; \n";
                qry += "         if (@taxon ='Tax') then \n";
                qry += "                 SET @retval=dblRecTaxonDepend(@TAXNO,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode); \n";
                qry += "                 If (@taxondisc = 'Y') then \n";
                qry += "                         If (@CalCulateOn = 'B') then \n";
                qry += "                               set @taxbale=(((@dblItemamt - @dblDisc) * @base / 100) + @retval); \n";
                qry += "                               set @retval = (((@dblItemamt - @dblDisc) * @base / 100) + @retval) * @Factor / 100; \n";
                qry += "                         ElseIf (@CalCulateOn = 'S') then\n";
                qry += "                               set @taxbale=(((@dblItemamt + @retval - @dblDisc) * @base / 100)) ;\n";
                qry += "                               set @retval = (((@dblItemamt + @retval - @dblDisc) * @base / 100)) * @Factor / 100 ;\n";
                qry += "                         Else \n";
                qry += "                               set @taxbale=@retval; \n";
                qry += "                               set @retval = @retval * @Factor / 100; \n";
                qry += "                         End if; \n";
                qry += "                 Else \n";
                qry += "                             If (@CalCulateOn = 'B') then \n";
                qry += "                                   set @taxbale=((@dblItemamt * @base / 100) + @retval) ;\n";
                qry += "                                   set @retval = ((@dblItemamt * @base / 100) + @retval) * @Factor / 100; \n";
                qry += "                             ElseIf (@CalCulateOn = 'S') then \n";
                qry += "                                   set @taxbale=((@dblItemamt + @retval) * @base / 100); \n";
                qry += "                                   set @retval = (((@dblItemamt + @retval) * @base / 100)) * @Factor / 100; \n";
                qry += "                             Else \n";
                qry += "                                   set @taxbale=@retval; \n";
                qry += "                                   set @retval = @retval * @Factor / 100; \n";
                qry += "                             End if; \n";
                qry += "                End if; \n";
                qry += "         End if; \n";
                qry += "     End Loop; \n";
                qry += "     Close Taxstru; \n";
                qry += "     set @retval = round(@retval,2); \n";
                qry += "     Return convert(round(@taxbale,2),char)+' '+convert(@retval,char) ; \n";
                qry += "     End";
            }
            else
            {
                // Returns one row per applicable tax line of structure @StrtaxStru: the tax code
                // id, its TaxType, the taxable amount x and the tax y, each rounded to two
                // decimals. @tmptax lists the tax codes that apply.
                qry = " Create Function [dbo].[dblTax_Calculation](@StrtaxStru int,@dblItemamt float,@dbldisc float,@tmptax POS_TMP_TAX_TYPE readonly) \n";
                qry += " returns @points table(taxid int,taxtype int, x money,y money) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as \n";
                qry += " begin \n";
                qry += "     declare @taxbale money \n";
                qry += "     declare @strtaxcode int \n";
                qry += "     declare @retval money \n";
                qry += "     declare @taxondisc nvarchar(2) \n";
                qry += "     declare @base float \n";
                qry += "     declare @taxon nvarchar(10) \n";
                qry += "     declare @taxtype int \n";
                qry += "     declare @factor float \n";
                qry += "     declare @taxNo float \n";
                qry += "     declare @CalCulateOn nvarchar(2) \n";
                qry += "     declare @tmptaxcode int \n";
                // An empty @tmptax declares the cursor with the always-false 1=2 filter, so no
                // rows are fetched and the returned table is empty. Only one of the two DECLAREs
                // runs, so the cursor name is declared once.
                qry += "     IF EXISTS (SELECT 1 FROM @tmptax) \n";
                qry += "       declare Taxstru cursor for select TaxOnDisc,base,TaxOn,Factor,taxNo,CalCulatedOn,TaxCodeID from POS_TAXSTRUTRN where  TaxStruID=@StrtaxStru and TaxCodeID in(select TaxCode from @tmptax) \n";
                qry += "     else \n";
                qry += "       declare Taxstru cursor for select TaxOnDisc,base,TaxOn,Factor,taxNo,CalCulatedOn,TaxCodeID from POS_TAXSTRUTRN where  TaxStruID=@StrtaxStru and 1=2 \n";
                qry += "     open taxstru \n";
                qry += "     fetch next from taxstru into  @taxondisc, @base,@TaxOn,@Factor,@taxNo,@CalCulateOn,@strtaxcode \n";
                qry += "     while @@FETCH_STATUS =0 \n";
                qry += "     begin \n";
                // 'Val': the taxable amount is the full item amount, and the tax is factor percent
                // of it.
                qry += "         if (@taxon ='Val') \n";
                qry += "             begin \n";
                qry += "                 set @taxbale=@dblItemAmt \n";
                qry += "                 set @retval=@dblItemAmt * @factor / 100 \n";
                qry += "             End \n";
                // 'Amount': the item amount is used as both the taxable amount and the tax, and
                // the factor is not applied.
                qry += "         if (@taxon ='Amount') \n";
                qry += "             begin \n";
                qry += "                 set @taxbale=@dblItemAmt \n";
                qry += "                 set @retval=@dblItemAmt \n";
                qry += "             End \n";
                // 'Disc': the taxable amount is the amount after discount. Amount 1000, discount
                // 100 and factor 5 give x = 900 and y = 45.
                qry += "         if (@taxon ='Disc') \n";
                qry += "             begin \n";
                qry += "                 set @retval=(@dblItemAmt-@dbldisc)  * @factor / 100 \n";
                qry += "                 set @taxbale=(@dblItemAmt-@dbldisc) \n";
                qry += "             End \n";
                // 'Tax' lines are levied on another tax. dblRecTaxonDepend first yields the
                // dependent tax, taxNo selects which line it is, and base and CalculatedOn then
                // decide how it combines with the item amount.
                qry += "         if (@taxon ='Tax') \n";
                qry += "             begin \n";
                qry += "                 SET @retval=DBO.dblRecTaxonDepend(@TAXNO,@StrtaxStru,@dblItemamt,@dbldisc,@strtaxcode,@tmptax) \n";
                // TaxOnDisc 'Y' uses the amount after discount in the 'B' and 'S' formulas;
                // otherwise the full item amount is used.
                qry += "                 If (@taxondisc = 'Y') \n";
                qry += "                     begin \n";
                // 'B' adds the dependent tax to base percent of the net amount. Amount 1000,
                // discount 100, base 50, dependent tax 45 and factor 10 give x = 450+45 = 495 and
                // y = 49.5.
                qry += "                         If (@CalCulateOn = 'B') \n";
                qry += "                           begin \n";
                qry += "                               set @taxbale=(((@dblItemamt - @dblDisc) * @base / 100) + @retval) \n";
                qry += "                               set @retval = (((@dblItemamt - @dblDisc) * @base / 100) + @retval) * @Factor / 100 \n";
                qry += "                           End \n";
                // 'S' takes base percent of the net amount plus the dependent tax. The same
                // numbers give x = (1000+45-100)*50/100 = 472.5 and y = 47.25.
                qry += "                         Else If (@CalCulateOn = 'S') \n";
                qry += "                            begin \n";
                qry += "                               set @taxbale=(((@dblItemamt + @retval - @dblDisc) * @base / 100)) \n";
                qry += "                               set @retval = (((@dblItemamt + @retval - @dblDisc) * @base / 100)) * @Factor / 100 \n";
                qry += "                            End \n";
                // Any other CalculatedOn value taxes only the dependent tax: x = 45 and y = 4.5.
                qry += "                         Else \n";
                qry += "                           begin \n";
                qry += "                               set @taxbale=@retval \n";
                qry += "                               set @retval = @retval * @Factor / 100 \n";
                qry += "                           End \n";
                qry += "                   End \n";
                // Without TaxOnDisc 'Y' the discount is ignored. 'B' gives x = 1000*50/100+45 =
                // 545 and y = 54.5; 'S' gives x = (1000+45)*50/100 = 522.5.
                qry += "                 Else \n";
                qry += "                             begin \n";
                qry += "                               If (@CalCulateOn = 'B') \n";
                qry += "                                 begin \n";
                qry += "                                   set @taxbale=((@dblItemamt * @base / 100) + @retval) \n";
                qry += "                                   set @retval = ((@dblItemamt * @base / 100) + @retval) * @Factor / 100 \n";
                qry += "                                 End \n";
                qry += "                               Else If (@CalCulateOn = 'S') \n";
                qry += "                                 begin \n";
                qry += "                                   set @taxbale=((@dblItemamt + @retval) * @base / 100) \n";
                qry += "                                   set @retval = (((@dblItemamt + @retval) * @base / 100)) * @Factor / 100 \n";
                qry += "                                 End \n";
                qry += "                               Else \n";
                qry += "                                 begin \n";
                qry += "                                   set @taxbale=@retval \n";
                qry += "                                   set @retval = @retval * @Factor / 100 \n";
                qry += "                                 end \n";
                qry += "                               End \n";
                qry += "         End \n";
                // Tax is rounded here; the taxable amount is rounded when the row is inserted.
                qry += "        set @retval = round(@retval,2) \n";
                // TaxType comes from POS_TAXCODE by the row's TaxCodeID. It is null when no code
                // has that ID.
                qry += "        set @taxtype = (select TaxType from POS_TAXCODE where ID=@strtaxcode) \n";
                // Each fetched row adds one output row, so the result has as many rows as matching
                // tax lines.
                qry += "        insert into @points values(@strtaxcode,@taxtype,round(@taxbale,2),@retval) \n";
                qry += "        fetch next from taxstru into  @taxondisc, @base,@TaxOn,@Factor,@taxNo,@CalCulateOn,@strtaxcode \n";
                qry += "     End \n";
                qry += "     Close Taxstru \n";
                qry += "     deallocate Taxstru \n";
                qry += "     Return  \n";
                qry += "     End";
            }
            // Created after dblRecTaxonDepend, which its text calls.
            this.CreateFunction("dblTax_Calculation", qry);

            qry = "";
            if (this.BackEnd == "MYSQL")
            {
                // MySQL form of GetRoundOff, with the same three modes and the same split between
                // whole and fractional steps.
                qry = "create function GetRoundOff(@val float,@Roundby float, @strBy nvarchar(1)) \n";
                qry += " returns float \n";
                qry += " begin \n";
                qry += "     declare @RoundOff float;  \n";
                qry += "     declare  @i float;  \n";
                qry += "     set @i = Floor(@val / @Roundby); \n";
                qry += "     set @val = @val; \n";
                qry += "     If (@Roundby = 0) then set @RoundOff = @val; \n";
                qry += "     Else \n";
                qry += "             If floor(@Roundby) > 0 then \n";
                qry += "                     If (@strBy = 'H') then \n";
                qry += "                         If (@val / @Roundby - @i) > 0 then set @RoundOff = (@i * @Roundby) + @Roundby; \n";
                qry += "                         Else set @RoundOff = (@i * @Roundby); \n";
                qry += "                         End if; \n";
                qry += "                     ElseIf (@strBy = 'B') then\n";
                qry += "                         If (((@i * @Roundby) + @Roundby / 2) > @val) then set @RoundOff = (@i * @Roundby);  \n";
                qry += "                         Else set @RoundOff = (@i * @Roundby) + @Roundby; \n";
                qry += "                         End if; \n";
                qry += "                     ElseIf (@strBy = 'L') then set @RoundOff = (@i * @Roundby); \n";
                qry += "                     Else set @RoundOff = @val; \n";
                qry += "                     End if; \n";
                qry += "             Else \n";
                qry += "                     set @i = @val - floor(@val); \n";
                qry += "                     If (@strBy = 'H') then\n";
                qry += "                         If ((@i - (Floor(@i / @Roundby) * @Roundby)) > 0) then \n";
                qry += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + floor(@val); \n";
                qry += "                         Else \n";
                qry += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val); \n";
                qry += "                         End if; \n";
                qry += "                     ElseIf (@strBy = 'B') then \n";
                qry += "                         If ((Floor(@i / @Roundby) * @Roundby) + Floor(@val) + @Roundby / 2) > @val then\n";
                qry += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val); \n";
                qry += "                         Else \n";
                qry += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + Floor(@val); \n";
                qry += "                         End if; \n";
                qry += "                     ElseIf (@strBy = 'L') then set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) ;\n";
                qry += "                     Else set @RoundOff = @val;\n";
                qry += "                     End if; \n";
                qry += "             End if ;\n";
                qry += "      End if; \n";
                qry += "      return @RoundOff; \n";
                qry += " End \n";
            }
            else
            {
                // Rounds @val to a multiple of @Roundby. @strBy 'H' rounds up, 'B' rounds to the
                // nearest with halves going up, 'L' rounds down, and any other letter leaves the
                // value as it is.
                qry = "create function [dbo].[GetRoundOff](@val money,@Roundby float, @strBy nvarchar(1)) \n";
                qry += " returns Money \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as \n";
                qry += " begin \n";
                qry += "     declare @RoundOff money  \n";
                qry += "     declare  @i money  \n";
                qry += "     set @val = @val \n";
                // A step of 0 returns the value untouched, which also avoids dividing by zero
                // below.
                qry += "     If (@Roundby = 0) \n";
                qry += "          set @RoundOff = @val \n";
                qry += "     Else \n";
                qry += "         begin \n";
                // Steps of 1 or more work on the whole value. Steps below 1, such as 0.25, go to
                // the fractional branch.
                qry += "             If floor(@Roundby) > 0 \n";
                qry += "                 begin \n";
                // @i counts the whole steps below @val. For 123.40 with step 5, 123.40/5 = 24.68,
                // so @i = 24.
                qry += "                     set @i = Floor(@val / @Roundby) \n";
                qry += "                     If (@strBy = 'H') \n";
                qry += "                     begin \n";
                // Any remainder moves up a step: 123.40 becomes 25*5 = 125. An exact multiple such
                // as 120 stays 120.
                qry += "                         If (@val / @Roundby - @i) > 0 \n";
                qry += "                             set @RoundOff = (@i * @Roundby) + @Roundby \n";
                qry += "                         Else \n";
                qry += "                             set @RoundOff = (@i * @Roundby) \n";
                qry += "                     End \n";
                qry += "                     Else If (@strBy = 'B') \n";
                qry += "                     begin \n";
                // The midpoint 24*5+2.5 = 122.5 is not above 123.40, so the result is 125. A value
                // of 122.40 would give 120.
                qry += "                         If (((@i * @Roundby) + @Roundby / 2) > @val) \n";
                qry += "                             set @RoundOff = (@i * @Roundby) \n";
                qry += "                         Else \n";
                qry += "                             set @RoundOff = (@i * @Roundby) + @Roundby \n";
                qry += "                     End \n";
                // Always drops to the lower multiple: 123.40 becomes 120.
                qry += "                     Else If (@strBy = 'L') \n";
                qry += "                     begin \n";
                qry += "                         set @RoundOff = (@i * @Roundby) \n";
                qry += "                     End \n";
                qry += "                     Else \n";
                qry += "                     begin \n";
                qry += "                         set @RoundOff = @val \n";
                qry += "                     End \n";
                qry += "                 End \n";
                qry += "             Else \n";
                qry += "                 begin \n";
                qry += "                     set @Roundby = @Roundby \n";
                // Only the fractional part is stepped, and the whole part is added back
                // afterwards. For 123.40 with step 0.25, @i = 0.40 and floor(0.40/0.25)*0.25 =
                // 0.25.
                qry += "                     set @i = @val - floor(@val) \n";
                // The remainder 0.15 is above 0, so the result is 0.25+0.25+123 = 123.50.
                qry += "                     If (@strBy = 'H') \n";
                qry += "                         If ((@i - (Floor(@i / @Roundby) * @Roundby)) > 0) \n";
                qry += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + floor(@val) \n";
                qry += "                         Else \n";
                qry += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) \n";
                // The midpoint 0.25+123+0.125 = 123.375 is not above 123.40, so the result is
                // 123.50.
                qry += "                     Else If (@strBy = 'B') \n";
                qry += "                         If ((Floor(@i / @Roundby) * @Roundby) + Floor(@val) + @Roundby / 2) > @val \n";
                qry += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) \n";
                qry += "                         Else \n";
                qry += "                             set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + @Roundby + Floor(@val) \n";
                // Drops to the lower step: 123.40 becomes 123.25.
                qry += "                     Else If (@strBy = 'L') \n";
                qry += "                         set @RoundOff = (Floor(@i / @Roundby) * @Roundby) + Floor(@val) \n";
                qry += "                     Else \n";
                qry += "                        set @RoundOff = @val \n";
                qry += "                 End \n";
                qry += "         End \n";
                qry += "         return @RoundOff \n";
                qry += " End \n";
            }
            // Results are money values and keep at most four decimal places.
            this.CreateFunction("GetRoundOff", qry);

            qry = "";
            if (this.BackEnd == "MYSQL")
            {
            }
            else
            {
                // Posts one expense or receipt line under the next day reference number and
                // advances the counter stored in POS_Config.
                qry = "create  procedure [dbo].[EXPSAVE](@prid int,@remark nvarchar(50),@uid nvarchar(10),@Amt float,@Head nvarchar(6),@dt datetime,@Flg nvarchar(1)) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " Declare @refNo nvarchar(20) \n";
                qry += " declare @dtt datetime \n";
                qry += " set @dtt=(select getdate()) \n";
                qry += " set xact_abort on begin tran \n";
                // UPDLOCK holds the config row until the transaction ends, so a second caller
                // waits here instead of reading the same number.
                qry += " set @refNo =(select DAY_REFNO from POS_Config with (updlock)) \n";
                // Flag 'R' books the amount in Rec; any other flag books it in Pay.
                qry += " if(@Flg='R') \n";
                qry += "   insert into POS_EXP_Trn(PropertyID,Ref_No,DT,Head,Rec,Pay,Flag,Remark,Time,UID)values(@prid,@refNo,@dt,@Head,@Amt,0,@Flg,@remark,GETDATE(),@uid) \n";
                qry += " else \n";
                qry += "   insert into POS_EXP_Trn(PropertyID,Ref_No,DT,Head,Rec,Pay,Flag,Remark,Time,UID)values(@prid,@refNo,@dt,@Head,0,@Amt,@Flg,@remark,GETDATE(),@uid) \n";
                // Logs the posting under the same reference number as the expense row.
                qry += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',@dtt,@uid,'ADD','Expense Entry','',@refNo,'S','T') \n";
                // Example: a counter of 'E0041' is stored on this row, and the counter becomes
                // 'E0042' through OrderNo.
                qry += " set @refNo = (select dbo.OrderNo(@refNo)) \n";
                qry += " update POS_Config set DAY_REFNO=@refNo \n";
                // With xact_abort on, any statement that fails rolls the whole transaction back
                // and ends the procedure, so the commit below is reached only when all succeeded.
                qry += " IF (@@ERROR = 0) \n";
                qry += "     commit tran \n";
                qry += " Else \n";
                qry += "     Rollback tran \n";
            }
            // Registers the procedure under the name EXPSAVE.
            this.CreateProcedure("EXPSAVE", qry);

            // Records a guest receipt under the next Guest_Receipt number, creating the guest
            // first if no guest has that phone. It returns the number used. Its text is built
            // without a BackEnd check.
            qry = "create  procedure [dbo].[GuestReceipt](@propertyid int,@partyremark nvarchar(200),@uid nvarchar(10),@Amt float,@dt datetime,@Flg nvarchar(1),@partydate datetime,@venueid int,@guestphone nvarchar(15),@partyname nvarchar(50),@Settid int,@paymentremark nvarchar(50)) \n";
            qry += " WITH ENCRYPTION \n";
            qry += " as  \n";
            qry += " Declare @refNo nvarchar(20) \n";
            qry += " Declare @tmpguestid nvarchar(20) \n";
            qry += " set xact_abort on begin tran \n";
            qry += " declare @dtt datetime \n";
            qry += " set @dtt=(select getdate()) \n";
            // UPDLOCK keeps the counter row locked until commit or rollback, so two receipts never
            // get the same number.
            qry += " set @refNo =(select Guest_Receipt from POS_Config with (updlock)) \n";
            // Guests are matched by phone among Flag 'D' rows. If more than one row matches, the
            // subquery raises an error and xact_abort rolls everything back.
            qry += "       set @tmpguestid= (select ID from POS_GUEST where Phone=@guestphone and Flag='D') \n";
            qry += "       if @tmpguestid is null \n";
            qry += "       Begin \n";
            qry += "           Insert into POS_Guest(PropertyID,GuestName,Flag,Status,Phone) values(@propertyid,@partyname,'D','A',@guestphone) \n";
            // Scope_Identity returns the id inserted in this scope, so an identity created by a
            // trigger cannot be picked up here.
            qry += "           set @tmpguestid=(Select Scope_Identity()) \n";
            qry += "       End \n";
            // The receipt amount goes to RecAmount, and PayAmount is always 0.
            qry += " insert into POS_Buyer_Vendor_Trn(PropertyID,Ref_No,DT,PayAmount,RecAmount,Flag,GuestID,SETTID,Party_Remark,Party_Date,Time,UID,Payment_Remark,VenueID)values(@propertyid,@refNo,@dt,0,@Amt,@Flg,@tmpguestid,@Settid,@partyremark,@partydate,GETDATE(),@uid,@paymentremark,@Venueid) \n";
            qry += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',@dtt,@uid,'ADD','Guest Receipt','',@refNo,'S','T') \n";
            qry += " declare @tmprefno nvarchar(20) \n";
            // Keeps the number this receipt used before the counter is advanced below.
            qry += " set @tmprefno=@refno \n";
            // OrderNoNew raises the trailing number and keeps its width, for example 'GR009' to
            // 'GR010'.
            qry += " set @refNo = (select dbo.OrderNoNew(@refNo)) \n";
            qry += " update POS_Config set Guest_Receipt=@refNo \n";
            // Returns the used number as a one-row result set, so the caller learns which Ref_No
            // was assigned.
            qry += " select @tmprefNo \n";
            qry += " IF (@@ERROR = 0) \n";
            qry += "     commit tran \n";
            qry += " Else \n";
            qry += "     Rollback tran \n";
            this.CreateProcedure("GuestReceipt", qry);

            // Rewrites an existing guest receipt. The caller passes its @refNo, and the counter in
            // POS_Config is not touched.
            qry = "create  procedure [dbo].[GuestReceiptEdit](@propertyid int,@partyremark nvarchar(200),@uid nvarchar(10),@Amt float,@dt datetime,@Flg nvarchar(1),@partydate datetime,@venueid int,@guestphone nvarchar(15),@partyname nvarchar(50),@Settid int,@paymentremark nvarchar(50),@refNo nvarchar(20)) \n";
            qry += " WITH ENCRYPTION \n";
            qry += " as  \n";
            qry += " Declare @tmpguestid nvarchar(20) \n";
            qry += " set xact_abort on begin tran \n";
            qry += " declare @dtt datetime \n";
            qry += " set @dtt=(select getdate()) \n";
            // Guests are found or created by phone exactly as in GuestReceipt, so a changed phone
            // can add a new guest row.
            qry += "       set @tmpguestid= (select ID from POS_GUEST where Phone=@guestphone and Flag='D') \n";
            qry += "       if @tmpguestid is null \n";
            qry += "       Begin \n";
            qry += "           Insert into POS_Guest(PropertyID,GuestName,Flag,Status,Phone) values(@propertyid,@partyname,'D','A',@guestphone) \n";
            qry += "           set @tmpguestid=(Select Scope_Identity()) \n";
            qry += "       End \n";
            // Every row with this Ref_No is removed and replaced by a single row inside the same
            // transaction. A failure in the insert rolls the delete back too.
            qry += " delete from POS_Buyer_Vendor_Trn where Ref_No=@refNo \n";
            qry += " insert into POS_Buyer_Vendor_Trn(PropertyID,Ref_No,DT,PayAmount,RecAmount,Flag,GuestID,SETTID,Party_Remark,Party_Date,Time,UID,Payment_Remark,VenueID)values(@propertyid,@refNo,@dt,0,@Amt,@Flg,@tmpguestid,@Settid,@partyremark,@partydate,GETDATE(),@uid,@paymentremark,@Venueid) \n";
            // Logged as 'EDIT' under the unchanged reference number.
            qry += " Insert into POS_Transaction_log(IPADD,DT,UID,TRN,Remark,Reason,Ref_No,MODI,Trans_Type) values('',@dtt,@uid,'EDIT','Guest Receipt','',@refNo,'S','T') \n";
            qry += " declare @tmprefno nvarchar(20) \n";
            qry += " set @tmprefno=@refno \n";
            // Returns the reference number so the caller handles both procedures' results the same
            // way.
            qry += " select @tmprefNo \n";
            qry += " IF (@@ERROR = 0) \n";
            qry += "     commit tran \n";
            qry += " Else \n";
            qry += "     Rollback tran \n";
            this.CreateProcedure("GuestReceiptEdit", qry);

            qry = "";
            if (this.BackEnd == "MYSQL")
            {
            }
            else
            {
                // Inserts a tax structure and returns its new id. It is created only for the SQL
                // Server back end, inside this branch.
                qry = "create  procedure [dbo].[inserttaxstrumaster](@taxstruname nvarchar(30),@taxtype nvarchar(1),@status nvarchar(1),@dt datetime,@module nvarchar(1)) \n";
                qry += " WITH ENCRYPTION \n";
                qry += " as  \n";
                qry += " begin  \n";
                qry += "   insert into POS_taxStru(taxstruName,taxtype,status,UPD_DATE,Modules)  values(@taxstruname,@taxtype,@status,@dt,@module) \n";
                qry += "   declare @id int\n";
                qry += "   SET @id=SCOPE_IDENTITY()\n";
                // The id is returned as a one-row result set, not as an output parameter.
                qry += "   select @id \n";
                qry += " end \n";
                this.CreateProcedure("inserttaxstrumaster", qry);
            }
            // Inserts a user type with its admin and common-user flags and returns the new
            // identity as a one-row result set. Its text is built without a BackEnd check.
            qry = "create  procedure [dbo].[insertusertypemaster](@description nvarchar(30),@status nvarchar(1),@adminright bit,@commonuser bit) \n";
            qry += " WITH ENCRYPTION \n";
            qry += " as  \n";
            qry += " begin  \n";
            qry += "   insert into POS_User_Typ(Description,Status,AdminRights,C_User)  values(@description,@status,@adminright,@commonuser) \n";
            qry += "   declare @id int\n";
            qry += "   SET @id=SCOPE_IDENTITY()\n";
            qry += "   select @id \n";
            qry += " end \n";
            this.CreateProcedure("insertusertypemaster", qry);


            // Backs up the database named by @ss to a file under the server path stored in
            // POS_COMP.
            qry = "create  procedure [dbo].[SQLDBBACKUP](@ss nvarchar(100)) \n";
            qry += " WITH ENCRYPTION \n";
            qry += " as  \n";
            qry += " begin  \n";
            qry += "   declare @path varchar(1000) \n";
            qry += "   declare @compcode nvarchar(50) \n";
            qry += "   Set @compcode=@ss \n";
            // Style 121 cut to char(10) gives yyyy-mm-dd, so each day gets its own file name, for
            // example Server_Path/Backup/Backupyyyy-mm-dd.bak. POS_COMP must hold exactly one row:
            // several rows make the subquery fail, and none give a null path.
            qry += "   Set @path=(select Server_Path from POS_COMP)+'/Backup/Backup'+convert(char(10),getdate(),121)+'.bak' \n";
            // BACKUP without INIT appends, so a second backup on the same day is added to that
            // day's file instead of replacing it.
            qry += "   Backup Database @compcode to Disk =@path  \n";
            qry += " end \n";
            this.CreateProcedure("SQLDBBACKUP", qry);

        }

    }
}

/*
 * Creates or alters database tables, indexes and other schema objects from parallel arrays of
 * field and index descriptions, using separate SQL text when BackEnd is "MYSQL". updateFile hands
 * its arguments to Table_updateFile. Table_updateFile checks whether the table exists. It then
 * either alters the table column by column or builds one CREATE statement, and on SQL Server it
 * drops the indexes before the change and recreates them after. Every statement goes through
 * ExecuteNon, ExecuteRead or GetDataSet, which replace the shared sqlconn with a fresh connection,
 * open it, run the statement and close it again. ExecuteNon logs errors to a text file and returns
 * 0, while the read helpers return false or an empty DataSet.
 */
using System;
using System.Data;

using System.Data.SqlClient;
using System.IO;

namespace NetErpDll
{
    public partial class ErpDll : IErpDll
    { 
        /// <summary>
        /// The connection every query helper works on. my_conn replaces it with a new SqlConnection
        /// before each statement, so one connection is opened and closed per call.
        /// </summary>
        SqlConnection sqlconn ;
        string connectionstring;

        int No_of_Indexes;
	    int num_field;
	    string data_table;
        /// <summary>
        /// Shared scratch text for built SQL. Table_updateFile, Table_Structure_CR and the Create
        /// helpers overwrite it, and ExecuteNon's parameter of the same name hides it inside that
        /// method.
        /// </summary>
        string strsql;

        /// <summary>
        /// Forwards every argument unchanged to Table_updateFile. Field_Not_Null lands in
        /// Fields_Allow_Zero_Length, where true produces "not null". Allow_AutoIncreament,
        /// Allow_Default and Default_Value become the AutoNumber and default arrays.
        /// </summary>
        public void updateFile(string Table_Name,int No_of_Fields,string[] Fields_Name , string[] Fields_Type, int[] Fields_Size ,bool[] Field_Not_Null,
        bool[] Allow_AutoIncreament,bool[] Allow_Default,object[] Default_Value, int No_of_Indexes,string[] Index_Name, string[] Indx_field_Name, bool[] Prim_info ,bool [] Uniq_info)
        {
            Table_updateFile(Table_Name, No_of_Fields, Fields_Name, Fields_Type, Fields_Size, Field_Not_Null, 
                Allow_AutoIncreament, Allow_Default, Default_Value, No_of_Indexes, Index_Name, 
                Indx_field_Name, Prim_info, Uniq_info);

        }
        /// <summary>
        /// Field arrays are indexed from 0 to No_of_Fields inclusive, so each must hold
        /// No_of_Fields + 1 entries. Index arrays are indexed from 0 to No_of_Indexes - 1.
        /// </summary>
        public void Table_updateFile( string Table_Name, int No_of_Fields, string[] Fields_Name , string[] Fields_Type, int[] Fields_Size ,bool[] Fields_Allow_Zero_Length,
        bool[] Fields_Type_As_AutoNumber,bool[] Fields_Default_TF,object[] Fields_Default_Val,int No_of_Indexes,string[] Index_Name, string[] Indx_field_Name,bool[] Prim_info,bool[] Uniq_info)
        {
            Boolean IsExist = false;
            // The table name is bound as the @name parameter rather than concatenated. ExecuteRead
            // returns true when the query yields any row, and false when it yields none or throws.
            if (BackEnd == "MYSQL") strsql = "SELECT * from information_schema.tables where TABLE_NAME =@name";
            else strsql = "select * from sysobjects where name=@name";
            
            IsExist = ExecuteRead(strsql, Table_Name);

            if (IsExist)
            {
                // On SQL Server, existing indexes and constraints are dropped first so that ALTER
                // COLUMN on an indexed or key column is not refused. They are rebuilt by
                // createindex after the change, and MySQL skips both steps.
                if(BackEnd != "MYSQL")
                 dropindex(Table_Name, No_of_Indexes, Indx_field_Name, Index_Name, Prim_info, Uniq_info);

                Table_Structure_UPD(Table_Name, No_of_Fields, Fields_Name, Fields_Type, Fields_Size, Fields_Allow_Zero_Length
                    , Fields_Type_As_AutoNumber, Fields_Default_TF, Fields_Default_Val);
            }
            else 
            {
                Table_Structure_CR(Table_Name, No_of_Fields, Fields_Name, Fields_Type, Fields_Size, Fields_Allow_Zero_Length
                    ,Fields_Type_As_AutoNumber,Fields_Default_TF, Fields_Default_Val);
            }
            // Runs for new and altered tables alike, so a freshly created table also gets its
            // indexes here.
            if (BackEnd != "MYSQL")
             createindex(Table_Name, No_of_Indexes, Indx_field_Name, Index_Name, Prim_info, Uniq_info);
        }
        /// <summary>
        /// Alters an existing table one column at a time: a column already present is redefined and
        /// a missing one is added. Only the type, the size and the null clause are written here.
        /// </summary>
        public void Table_Structure_UPD(string Table_Name, int No_of_Fields, string[] Fields_Name,
         string[] Fields_Type, int[] Fields_Size, bool[] Fields_Allow_Zero_Length, bool[] Fields_Type_As_AutoNumber, bool[] Fields_Default_TF,
          object[] Fields_Default_Val)
        {
            string Str = "";

            string Field_Type_String;
            int i;
          
            string SqlString;

            Boolean col_found;
            System.Data.DataSet Ds = new DataSet();
         
            // add column if not exist
            for (i = 0; i <= No_of_Fields; i++)
            {
                col_found = false;

                // get type string 
                Field_Type_String = RetFieldTypeString(Fields_Type[i]);
                
                // query section start 
                Str = "";

                // The empty result of "where 1=2" gives the column list without fetching rows. It
                // is read once on the first pass and reused for every later field. If GetDataSet
                // fails, it returns a DataSet with no tables, and every field is then treated as
                // missing and ADDed.
                if (i == 0)
                {
                    SqlString = "select * from " + Table_Name + " where 1=2 ";
                    Ds = GetDataSet(SqlString);

                }

                if (Ds.Tables.Count > 0)
                {
                    
                    for (int k = 0; k < Ds.Tables[0].Columns.Count; k++)
                    {
                        // Names compare case-insensitively, so field "custname" matches column
                        // "CustName" and produces ALTER COLUMN rather than ADD.
                        if (Ds.Tables[0].Columns[k].ToString().ToUpper() == Fields_Name[i].ToUpper())
                        {
                            col_found = true;
                            break;
                        }
                    }
                }
               
                    Str = Str + " " + Fields_Name[i] + " " + Field_Type_String + " ";
                    // Size is only written for nvarchar, text and ntext. For example, dbText with
                    // size 50 gives " Name nvarchar (50)", while a dbLong of size 4 stays " Qty
                    // int ".
                    if (Fields_Size[i] > 0)
                    {
                        if (Field_Type_String == "nvarchar" || Field_Type_String == "text" || Field_Type_String == "ntext")
                            Str = Str + "(" + Fields_Size[i].ToString() + ")";

                    }

                    if (Fields_Allow_Zero_Length[i] == true)
                    {
                        Str = Str + " not null";
                    }
                    else
                    {
                        Str = Str + " null";
                    }
                // MySQL redefines an existing column with MODIFY COLUMN and SQL Server with ALTER
                // COLUMN; both use ADD for a new column.
                if (BackEnd == "MYSQL")
                {
                    if (col_found == false)
                        Str = "ALTER TABLE " + Table_Name + " ADD " + Str;
                    else
                        Str = "ALTER TABLE " + Table_Name + " MODIFY COLUMN " + Str;
                }
                else 
                {
                    if (col_found == false)
                        Str = "ALTER TABLE " + Table_Name + " ADD " + Str;
                    else
                        Str = "ALTER TABLE " + Table_Name + " ALTER COLUMN " + Str;

                }
  
                // Each column is its own statement. A failure is logged by ExecuteNon and the loop
                // continues with the next field, so earlier changes stay applied.
                ExecuteNon(Str);
             }

        }
        /// <summary>
        /// Adds one index or constraint per entry k from 0 to noofindex - 1, so each array must
        /// hold at least noofindex entries, and primary wins over unique when both flags are set.
        /// indexfield[k] goes into the parentheses as written, so it may list several columns. For
        /// example, name "PK_Orders", field "OrderId" and Prim_info true give "Alter table Orders
        /// add constraint PK_Orders primary key(OrderId)".
        /// </summary>
        public void createindex(string tablename, int noofindex, string[] indexfield, string[] indexname, bool[] Prim_info, bool[] Unique_info)
        {
            string idxfield = "";
            for (int i = 0; i < indexfield.Length; i++)
            {
                idxfield += indexfield[i];
                if (i != (indexfield.Length - 1))
                {
                    idxfield += ",";
                }
            }
            for (int k = 0; k <= noofindex - 1; k++)
            {
                if (Prim_info[k] == true)
                {
                    idxfield = "Alter table " + tablename + " add constraint " + indexname[k] + " primary key(" + indexfield[k] + ")";
                    ExecuteNon(idxfield);
                }
                else if (Unique_info[k] == true)
                {
                    idxfield = "Alter table " + tablename + " add constraint " + indexname[k] + " UNIQUE(" + indexfield[k] + ")";
                    ExecuteNon(idxfield);
                }
                else
                {
                    idxfield = "CREATE  index " + indexname[k] + " on " + tablename + " ( " + indexfield[k] + " )";
                    ExecuteNon(idxfield);
                }
            }
        }
        /// <summary>
        /// Primary and unique entries are dropped as the constraints that createindex makes of
        /// them. Every other entry is dropped with DROP INDEX.
        /// </summary>
        public void dropindex(string tablename, int noofindex, string[] indexfield, string[] indexname, bool[] Prim_info, bool[] Uniq_info)
        {
            string idxfield = "";
            for (int i = 0; i < indexfield.Length; i++)
            {
                idxfield += indexfield[i];
                if (i != (indexfield.Length - 1))
                {
                    idxfield += ",";
                }
            }
            // Entries are walked in the same order and with the same flags as in createindex, so
            // the same arrays undo what it made. An index that does not exist makes ExecuteNon log
            // the error and return 0, and the loop goes on.
            for (int k = 0; k <= noofindex - 1; k++)
            {
                if (Prim_info[k] == true || Uniq_info[k] == true)
                {
                    idxfield = "Alter table " + tablename + " drop constraint " + indexname[k];
                    ExecuteNon(idxfield);
                }
                else 
                {
                    idxfield = "drop  index " + indexname[k] + " on " + tablename;
                    ExecuteNon(idxfield);
                }
            }
        }
        /// <summary>
        /// Builds a single CREATE statement whose column list covers fields 0 to No_of_Fields
        /// inclusive. A name starting with "TT" yields a temporary table on MySQL or a table type
        /// on SQL Server instead of a normal table.
        /// </summary>
        public void Table_Structure_CR( string Table_Name, int No_of_Fields,string[] Fields_Name, 
        string[] Fields_Type, int[] Fields_Size ,bool[] Fields_Allow_Zero_Length,bool[] Fields_Type_As_AutoNumber,
        bool[] Fields_Default_TF,object[] Fields_Default_Val)
        {
            string Str="";
            string Field_Type_String;
            int i;

            for (i = 0; i <= No_of_Fields; i++)
            {
                // get type string 
                Field_Type_String = RetFieldTypeString(Fields_Type[i]);
                
                // query section start 
                Str = Str + " " + Fields_Name[i] + " " + Field_Type_String + " " ;
                if (Fields_Size[i] > 0)
                {
                    if (Field_Type_String == "nvarchar" || Field_Type_String == "text" || Field_Type_String == "ntext")
                        Str = Str + "(" + Fields_Size[i].ToString() + ")";

                }
                try
                {
                    // The default and AutoNumber clauses are only written for not-null columns; a
                    // nullable column gets " null" and nothing more.
                    if (Fields_Allow_Zero_Length[i] == true)
                    {
                        Str = Str + " not null";

                        // A default wins over AutoNumber. The value is appended through ToString
                        // with no quoting, so a text default must already carry its quotes, and a
                        // null value leaves "DEFAULT " with nothing after it.
                        if (Fields_Default_TF[i] == true)
                        {
                            Str = Str + " DEFAULT " + Fields_Default_Val[i]?.ToString();
                        }
                        else if (Fields_Type[i] == "dbbigint" || Fields_Type[i] == "dbLong" || Fields_Type[i] == "dbInteger")
                        {

                            if (Fields_Type_As_AutoNumber[i] == true)
                            {
                               // MySQL requires an AUTO_INCREMENT column to be a key, so a PRIMARY
                               // KEY clause for this column joins the column list. SQL Server uses
                               // IDENTITY starting at 1 with step 1; for example, dbLong "Id"
                               // gives " Id int  not null IDENTITY(1,1)".
                               if(BackEnd=="MYSQL")
                               {
                                   Str = Str + " AUTO_INCREMENT";
                               Str = Str + " ,PRIMARY KEY ("+Fields_Name[i]+")";
                               }
                               else
                                   Str = Str + " IDENTITY(1,1)";

                               
                            }


                        }

                    }
                    else
                    {
                        Str = Str + " null";
                    }
                }
                catch
                {
                    // An exception from the array reads in the try block, such as a flag array
                    // shorter than the field list, is absorbed here by appending " null" to the
                    // column text.
                    Str = Str + " null";
                }
                // A comma follows every field but the last. For example, No_of_Fields 1 gives " Id
                // int  not null IDENTITY(1,1), Name nvarchar (20) null".
                if (i != No_of_Fields)
                {
                    Str = Str + ",";
                }
             }
            // Substring(0, 2) throws for names shorter than two characters. The two-letter prefix
            // is removed before creating, so "TTOrders" becomes a temporary table or table type
            // called Orders.
            if (Table_Name.Substring(0, 2) == "TT") // for Temporary Table
            {
                if (BackEnd == "MYSQL")
                {
                    Table_Name =  Table_Name.Substring(2);
             
                       // An existing temporary table of that name is dropped first so the CREATE
                       // that follows does not fail.
                       strsql = "SELECT * from information_schema.tables where TABLE_NAME =@name";
                       bool temptableExist =  ExecuteRead(strsql, Table_Name);
                       if (temptableExist == true ) 
                       {
                           strsql = "Drop Temporary Table " + Table_Name;
                           ExecuteNon(strsql);
                       }
                       Str = "CREATE Temporary Table " + Table_Name + "   ( " + Str + " )";
                       ExecuteNon(Str);
                }
                else
                {
                    Table_Name =  Table_Name.Substring(2);
             
                    // On SQL Server the temporary table is a user-defined table type. A type of
                    // the same name in sys.types is dropped, and the type is recreated under the
                    // dbo schema.
                    strsql = "select * from sys.types where name=@name";
                    bool temptableExist =  ExecuteRead(strsql, Table_Name);
                    if (temptableExist == true) 
                    {
                        strsql = "Drop Type " + Table_Name;
                        ExecuteNon(strsql);
                    }
                    Str = "CREATE Type [dbo].[" + Table_Name + "] AS Table  ( " + Str + " )";
                    ExecuteNon(Str);
                    
                }
                
            }
            else // for Normal Table
            {
                Str = "CREATE TABLE " + Table_Name + " ( " + Str + " )";
                ExecuteNon(Str);
            }
            
        }
     
        /// <summary>
        /// Replaces sqlconn with a new, closed connection. A previous connection object is only
        /// dropped from the field, not closed here.
        /// </summary>
        public void my_conn(string strconn)
        {
            sqlconn = new System.Data.SqlClient.SqlConnection(strconn);
            
        }

        /// <summary>
        /// Opens only a closed connection, so a second call does nothing, and a connection in any
        /// other state is left as it is.
        /// </summary>
        public void procConnOpen()
        {
           if( sqlconn.State==ConnectionState.Closed) 
                sqlconn.Open();
            
        }


        /// <summary>
        /// Closes only when the state is Open, so the finally blocks can call it after an earlier
        /// explicit close.
        /// </summary>
        public void procConnClosed()
        {
            if (sqlconn.State == ConnectionState.Open)
                sqlconn.Close();
            
        }

        /// <summary>
        /// Appends one line to UpdateErrorLog.txt, a relative path resolved against the process's
        /// current directory. Any I/O error is swallowed, so logging never breaks the caller.
        /// </summary>
        void writelog(string error)
        {
            try
            {
                StreamWriter sw = new StreamWriter("UpdateErrorLog.txt", true);
                sw.WriteLine(error);
                sw.Close();
            }
            catch
            {
              //do nothing
            }
        }
               
        /// <summary>
        /// Runs one statement on a fresh connection and returns ExecuteNonQuery's count, which is
        /// -1 for DDL such as CREATE or ALTER. On failure it logs the time and message and returns
        /// 0, and the connection is closed in every case.
        /// </summary>
        public int ExecuteNon(string strsql)
        {
            try
            {
                my_conn(this.connectionstring);
                procConnOpen();
                System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand(strsql, this.sqlconn);

                return sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                writelog(System.DateTime.Now.ToString() + ex.Message);
                return 0;
            }
            finally
            {
               this.procConnClosed();
            }
        }
        public bool ExecuteRead(string strsql)
        {
            return ExecuteRead(strsql, null);
        }
        private bool ExecuteRead(string strsql, string name)
        {
            Boolean BVal = false;

            try
            {
                my_conn(connectionstring);
                procConnOpen();
                SqlCommand sqlcmd = new SqlCommand(strsql, sqlconn);
                // Only a non-null name binds @name; the query text itself is left untouched.
                if (name != null)
                    sqlcmd.Parameters.AddWithValue("@name", name);
                System.Data.SqlClient.SqlDataReader sdr = sqlcmd.ExecuteReader();

                // Only the first row is read, and any row at all means true. The exception path
                // also returns false.
                if (sdr.Read())
                {
                    BVal = true;

                }
                sdr.Dispose();
                sqlcmd.Dispose();
                return BVal;
            }
            catch (Exception)
            {
                return BVal;
            }
            finally
            {
                procConnClosed();
            }
        }
        /// <summary>
        /// Fills a new DataSet from the query on a fresh connection. On any error the DataSet is
        /// returned as it stood, usually with no tables, which is why callers check Tables.Count.
        /// </summary>
        public System.Data.DataSet GetDataSet(string strsql)
        {
            System.Data.DataSet Ds = new DataSet();

            try
            {
                my_conn(this.connectionstring);
                procConnOpen();

                System.Data.SqlClient.SqlDataAdapter sqlda = new System.Data.SqlClient.SqlDataAdapter(strsql,sqlconn);

                sqlda.Fill(Ds);

                return Ds;
            }
            catch (Exception)
            {
                return Ds;
            }
            finally
            {
                this.procConnClosed();
            }
        }

        /// <summary>
        /// Maps the callers' field type codes to SQL column types, with MySQL variants for dbMemo,
        /// dbCurrency and dbLongBinary. Matching is case-sensitive. An unknown code returns null,
        /// which string concatenation turns into an empty type in the column definition.
        /// </summary>
        public string  RetFieldTypeString (string F_TYPE)
        {
             string SRetFieldTypeString = null;
            
            switch (F_TYPE)
            {
                case "dbDate":
                    SRetFieldTypeString = "datetime";
                    break;
                // Varchar and dbText both map to nvarchar.
                case "Varchar":
                    SRetFieldTypeString = "nvarchar";
                    break;
                case "dbText":
                    SRetFieldTypeString = "nvarchar";
                    break;
                case "dbMemo":
                    if (BackEnd == "MYSQL") SRetFieldTypeString = "longtext";
                    else SRetFieldTypeString = "ntext";
                    break;
                case "dbDouble":
                    SRetFieldTypeString = "float";
                    break;
                case "dbSingle":
                    SRetFieldTypeString = "real";
                    break;
                case "dbCurrency":
                    if (BackEnd == "MYSQL") SRetFieldTypeString = "float";
                    else SRetFieldTypeString = "money";
                    break;
                case "dbInteger":
                    SRetFieldTypeString = "smallint";
                    break;
                case "dbLong":
                    SRetFieldTypeString = "int";
                    break;
                case "dbBoolean":
                    SRetFieldTypeString = "bit";
                    break;
                case "dbLongBinary":
                    if (BackEnd == "MYSQL") SRetFieldTypeString = "BLOB";
                    else 
                    SRetFieldTypeString = "image";
                    break;
                case "dbByte":
                    SRetFieldTypeString = "tinyint";
                    break;
                case "dbntext":
                    SRetFieldTypeString = "ntext";
                    break;
                case "dbbigint":
                    SRetFieldTypeString = "bigint";
                    break;
            }
            return SRetFieldTypeString;
        }
     
        /// <summary>
        /// Drops a stored procedure of the given name if one exists, then runs query to create it.
        /// Every error is ignored.
        /// </summary>
        private void CreateProcedure(string procedurename , string query)
        {
            
            try 
            {
              
                Boolean IsExist = false;
                this.my_conn(this.connectionstring);
                procConnOpen();

                // The name is bound as @name and wrapped in brackets inside object_id. Any row
                // from sysobjects counts as the object existing.
                strsql = "(select name  from sysobjects where id = object_id(N'.[' + @name + N']') )";
                SqlCommand sqlcmd1 = new SqlCommand(strsql, sqlconn);
                sqlcmd1.Parameters.AddWithValue("@name", procedurename);
                System.Data.SqlClient.SqlDataReader sdr = sqlcmd1.ExecuteReader();

                while (sdr.Read())
                {
                    IsExist = true;
                }
                sdr.Close();
                // The lookup connection is closed before ExecuteNon, because ExecuteNon replaces
                // sqlconn with a new connection and the old one would otherwise stay open.
                procConnClosed();
                if (IsExist == true)
                {

                    strsql = "drop Procedure " + procedurename;
                    ExecuteNon(strsql);
                }
                //execute query
                ExecuteNon(query);
                

            }
           
            catch
            {       

                // ignore exception 
                
            }
            finally
            {
                this.procConnClosed();
            }
 
        }

        /// <summary>
        /// Follows the same drop-then-run sequence as CreateProcedure for a trigger, and also
        /// disposes the lookup command.
        /// </summary>
        private void CreateTrigger(string triggername, string query)
        {

            try
            {

                Boolean IsExist = false;
                this.my_conn(this.connectionstring);
                procConnOpen();

                strsql = "(select name  from sysobjects where id = object_id(N'.[' + @name + N']') )";
                SqlCommand sqlcmd1 = new SqlCommand(strsql, sqlconn);
                sqlcmd1.Parameters.AddWithValue("@name", triggername);
                System.Data.SqlClient.SqlDataReader sdr = sqlcmd1.ExecuteReader();

                while (sdr.Read())
                {
                    IsExist = true;
                }
                sdr.Close();
                sqlcmd1.Dispose();
                procConnClosed();
                if (IsExist == true)
                {

                    strsql = "drop Trigger " + triggername;
                    ExecuteNon(strsql);
                }
                //execute query
                ExecuteNon(query);


            }

            catch
            {

                // ignore exception 

            }
            finally
            {
                this.procConnClosed();
            }

        }

        /// <summary>
        /// On MySQL nothing runs, neither the drop nor the query. On SQL Server an existing view is
        /// dropped and then the query is executed.
        /// </summary>
        private void ViewCreate(string viewname, string query)
        {

            try
            {

                Boolean IsExist = false;
                if (BackEnd == "MYSQL")
                {
                }
                else
                {
                    this.my_conn(this.connectionstring);
                    procConnOpen();

                   
                    strsql = "(select name  from sysobjects where id = object_id(N'.[' + @name + N']') )";
                    SqlCommand sqlcmd1 = new SqlCommand(strsql, sqlconn);
                    sqlcmd1.Parameters.AddWithValue("@name", viewname);
                    System.Data.SqlClient.SqlDataReader sdr = sqlcmd1.ExecuteReader();

                    while (sdr.Read())
                    {
                        IsExist = true;
                    }
                    sdr.Close();
                    procConnClosed();
                    if (IsExist == true)
                    {

                        strsql = "drop View " + viewname;
                        ExecuteNon(strsql);
                    }
                    //execute query
                    ExecuteNon(query);
                }

            }

            catch
            {

                // ignore exception 

            }
            finally
            {
                this.procConnClosed();
            }

        }
        /// <summary>
        /// On MySQL the connection is opened and closed but the lookup is skipped, so IsExist stays
        /// false and the query runs without a drop. On SQL Server an existing function is dropped
        /// first.
        /// </summary>
        private void CreateFunction(string functionname, string query)
        {

            try
            {

                Boolean IsExist = false;
                this.my_conn(this.connectionstring);
                procConnOpen();
                if (BackEnd == "MYSQL")
                {
                }
                else
                {
                    strsql = "(select name  from sysobjects where id = object_id(N'.[' + @name + N']') )";
                    SqlCommand sqlcmd1 = new SqlCommand(strsql, sqlconn);
                    sqlcmd1.Parameters.AddWithValue("@name", functionname);
                    System.Data.SqlClient.SqlDataReader sdr = sqlcmd1.ExecuteReader();

                    while (sdr.Read())
                    {
                        IsExist = true;
                    }
                    sdr.Close();
                }
                procConnClosed();
                if (IsExist == true)
                {
                   
                        // This drop only runs after the lookup found the name, and the lookup runs
                        // only on the SQL Server path.
                        strsql = "drop function "+functionname;
                        ExecuteNon(strsql);
                }
                //execute query
                ExecuteNon(query);


            }

            catch
            {

                // ignore exception 

            }
            finally
            {
                this.procConnClosed();
            }

        }
    }
        
    
}

/*
 * Integration tests that start a TDS server for each test, point ErpDll at it, and run
 * UpdateDatabase for a module or one of the trigger installers. They then read sysobjects,
 * sys.types, information_schema and result-set columns back through ErpDll itself. xUnit builds a
 * new instance for each test, so each test gets its own server and ErpDll, and Dispose stops that
 * server. A run counts as free of errors when the error log's length does not change.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using NetErpDll;
using SqlServerStandIn;
using Xunit;

namespace NetErpDll.Tests
{
    /// <summary>
    /// Each test runs ErpDll as a caller does against a fresh SQL Server stand-in on a free
    /// loopback port, then reads what the database holds through ErpDll's own ExecuteRead and
    /// GetDataSet.
    /// </summary>
    public class ModuleTests : IDisposable
    {
        /// <summary>
        /// Created with port 0, and the real port is read from server.Port only after Start in the
        /// constructor.
        /// </summary>
        readonly TdsServer server = new TdsServer(0);
        readonly ErpDll erp = new ErpDll();
        /// <summary>
        /// Connection string used by every call in the class, built once the port is known.
        /// </summary>
        readonly string prov;

        public ModuleTests()
        {
            server.Start();
            prov = "Data Source=127.0.0.1," + server.Port + ";Initial Catalog=erp;User ID=sa;Password=x";
        }

        public void Dispose()
        {
            server.Stop();
        }

        static long LogLength()
        {
            return File.Exists("UpdateErrorLog.txt") ? new FileInfo("UpdateErrorLog.txt").Length : 0;
        }

        /// <summary>Runs one module on the SQL backend and checks that no statement failed.</summary>
        void UpdateWithoutErrors(string module)
        {
            // Every failed statement appends to the log, so an equal length before and after means
            // none failed, and the call must also return true.
            long before = LogLength();
            Assert.True(erp.UpdateDatabase(prov, module, "SQL"));
            Assert.Equal(before, LogLength());
        }

        /// <summary>The first column of every row that a query gives.</summary>
        string[] Values(string sql)
        {
            // Assumes the query gives at least one table. ToString turns DBNull into an empty
            // string.
            return erp.GetDataSet(sql).Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        bool Exists(string name)
        {
            // Case-insensitive, so a differently cased name in sysobjects still counts as present.
            return Values("select name from sysobjects").Contains(name, StringComparer.OrdinalIgnoreCase);
        }

        bool TypeExists(string name)
        {
            return Values("select name from sys.types").Contains(name, StringComparer.OrdinalIgnoreCase);
        }

        string[] Columns(string table)
        {
            // The filter "1=2" returns no rows but keeps the column schema, so only the names are
            // read.
            DataSet ds = erp.GetDataSet("select * from " + table + " where 1=2");
            return ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
        }

        int Count(string xtype)
        {
            // Exact match on xtype, for example "PK", "UQ" or "TR", used to count constraints or
            // triggers.
            return Values("select xtype from sysobjects").Count(x => x == xtype);
        }

        /// <summary>Checks that each pair names the table's primary key and then a unique constraint.</summary>
        void KeyedAndUnique(params string[] names)
        {
            // Names at even positions must be PK and those at odd positions UQ. For example
            // ("A_INDX", "A_UNQ") needs A_INDX to be a primary key and A_UNQ a unique constraint.
            // Single throws if a name is missing or appears twice, which fails the test.
            DataTable rows = erp.GetDataSet("select name, xtype from sysobjects").Tables[0];
            for (int i = 0; i < names.Length; i++)
                Assert.Equal(i % 2 == 0 ? "PK" : "UQ", rows.Rows.Cast<DataRow>().Single(r => (string)r["name"] == names[i])["xtype"]);
        }

        string Nullable(string table, string column)
        {
            DataTable rows = erp.GetDataSet("select TABLE_NAME, COLUMN_NAME, IS_NULLABLE from information_schema.columns").Tables[0];
            // Gives "YES" or "NO". Single fails the test if the table and column pair is absent.
            return rows.Rows.Cast<DataRow>().Single(r => (string)r["TABLE_NAME"] == table && (string)r["COLUMN_NAME"] == column)["IS_NULLABLE"].ToString();
        }

        [Fact]
        public void CommonCreatesTheSharedTablesTypesAndRoutines()
        {
            UpdateWithoutErrors("COMMON");
            // The table's full definition has 17 columns.
            Assert.Equal(17, Columns("FO_Company_Master").Length);
            Assert.True(Exists("FO_Company_Master_INDX"));
            Assert.True(Exists("FO_Company_Master_UNQ_INDX"));
            KeyedAndUnique("POS_ONLINE_MST_Indx", "POS_ONLINE_MST_UNQ_INDX", "POS_TAXCODE_INDX", "POS_TAXCODE_UNQ_INDX");
            Assert.True(TypeExists("POS_TMP_ITEM_Type"));
            // A definition named with a leading "TT" becomes a user-defined table type without
            // those two letters, not an object under its own name.
            Assert.False(Exists("TTPOS_TMP_ITEM_Type"));
            Assert.True(Exists("OrderNo"));
            Assert.True(Exists("EXPSAVE"));
        }

        [Fact]
        public void SalesCreatesThePointOfSaleAndInventoryTablesAndProcedures()
        {
            UpdateWithoutErrors("SALES");
            Assert.True(Exists("POS_BILL_TRN"));
            Assert.True(Exists("POS_INV_ITEM_MST"));
            Assert.True(Exists("POSAVENEW"));
            Assert.Contains("ITEM_TAX3", Columns("POS_ITEM_TRN_BOOK"));
            Assert.Equal("NO", Nullable("POS_REC_TRN", "Amount"));
        }

        [Fact]
        public void PayrollCreatesOnlyItsOwnTables()
        {
            UpdateWithoutErrors("PAYROLL");
            Assert.True(Exists("POS_EMPLOYEE_MASTER"));
            // PAYROLL does not create the shared COMMON tables.
            Assert.False(Exists("FO_Company_Master"));
        }

        [Fact]
        public void InventoryCreatesTheStoreTablesAndProcedures()
        {
            UpdateWithoutErrors("INVENTORY");
            // INVENTORY does create the shared company table, unlike PAYROLL and BANQUET.
            Assert.True(Exists("FO_Company_Master"));
            Assert.True(Exists("POS_STORE_MST"));
            Assert.True(Exists("GRSAVENEW"));
            KeyedAndUnique("POS_STORE_MST_INDX", "POS_STORE_MST_UNQ_INDX", "POS_INV_DEPT_MST_INDX", "POS_INV_DEPT_UNQ_INDX",
                "POS_INV_CAT_MST_INDX", "POS_INV_CAT_MST_UNQ_INDX", "POS_INV_ITEM_MST_INDX", "POS_INV_ITEM_MST_UNQ_INDX");
        }

        [Fact]
        public void BanquetCreatesItsTablesAndProceduresWithoutCommon()
        {
            UpdateWithoutErrors("BANQUET");
            Assert.True(Exists("POS_BNQ_VENUE_MST"));
            Assert.True(Exists("InsertFP"));
            Assert.False(Exists("FO_Company_Master"));
        }

        [Fact]
        public void FrontOfficeCreatesItsTablesAndProcedures()
        {
            UpdateWithoutErrors("FO");
            Assert.True(Exists("FO_ROOM_MST"));
            Assert.True(Exists("Checkin"));
            KeyedAndUnique("FO_ROOM_TYPE_INDX", "FO_ROOM_TYPE_UNQ_INDX", "FO_TRANSACTION_HEAD_MST_INDX", "FO_TRANSACTION_UNQ_HEAD_MST_INDX",
                "FO_Agent_MST_INDX", "FO_Agent_MST_UNQ_INDX");
        }

        [Fact]
        public void MySqlBackEndMakesTablesAndTemporaryTablesWithoutIndexes()
        {
            erp.UpdateDatabase(prov, "NONE", "MYSQL");
            // A two-column POS_CONFIG is made first, so the later check for more than two columns
            // shows that existing tables gain their missing columns.
            erp.ExecuteNon("CREATE TABLE POS_CONFIG ( Currency nvarchar (6) null, SYS_DATE datetime null )");
            Assert.True(erp.UpdateDatabase(prov, "COMMON", "MYSQL"));

            string[] tables = Values("select TABLE_NAME from information_schema.tables");
            Assert.Contains("FO_Company_Master", tables);
            Assert.Contains("POS_TMP_ITEM_Type", tables);
            // On MYSQL the TT definition becomes a plain table instead of a type.
            Assert.False(TypeExists("POS_TMP_ITEM_Type"));
            Assert.True(Columns("POS_CONFIG").Length > 2);
            // No primary key or unique constraint is made on this back end.
            Assert.Equal(0, Count("PK"));
            Assert.Equal(0, Count("UQ"));
        }

        [Fact]
        public void SecondRunAddsAndAltersColumnsAndRebuildsIndexes()
        {
            erp.UpdateDatabase(prov, "NONE", "SQL");
            // A partial table with two nullable columns exists before the update.
            erp.ExecuteNon("CREATE TABLE FO_Company_Master ( PropertyID smallint null, ID smallint null )");
            erp.UpdateDatabase(prov, "COMMON", "SQL");
            // The update adds the other 15 columns and makes ID not null.
            Assert.Equal(17, Columns("FO_Company_Master").Length);
            Assert.Equal("NO", Nullable("FO_Company_Master", "ID"));

            // Every index exists now, so the second run drops and makes each one without an error.
            UpdateWithoutErrors("COMMON");
            Assert.True(Exists("FO_Company_Master_INDX"));
            Assert.True(Exists("FO_Company_Master_UNQ_INDX"));
            Assert.True(TypeExists("POS_TMP_SETT_Type"));
        }

        [Fact]
        public void MasterTriggersAreInstalledOnTheSalesTables()
        {
            erp.UpdateDatabase(prov, "SALES", "SQL");
            Assert.True(erp.UpdateCreateTriggerMaster(prov, "SQL"));
            // Nine master triggers exist once the SALES tables are present.
            Assert.Equal(9, Count("TR"));
            Assert.True(Exists("posmasterinsert"));

            // A table's triggers go with it, so this shows which table each trigger is on.
            erp.ExecuteNon("DROP TABLE POS_CAT_MST");
            Assert.False(Exists("categorymasterinsert"));
            Assert.True(Exists("groupmasterinsert"));
        }

        [Fact]
        public void TransactionTriggersAreInstalledOnTheSalesTables()
        {
            erp.UpdateDatabase(prov, "SALES", "SQL");
            Assert.True(erp.UpdateCreateTriggerTransaction(prov, "SQL"));
            Assert.Equal(4, Count("TR"));
            Assert.True(Exists("billtrnsync"));
        }

        [Fact]
        public void TriggersNeedTheirTables()
        {
            // With no tables the installers still return true but create no trigger.
            Assert.True(erp.UpdateCreateTriggerMaster(prov, "SQL"));
            Assert.True(erp.UpdateCreateTriggerTransaction(prov, "SQL"));
            Assert.Equal(0, Count("TR"));
        }

        [Fact]
        public void BuildingBlocksMakeTypesAndIndexesAndDropThem()
        {
            erp.UpdateDatabase(prov, "NONE", "SQL");
            // Parallel arrays indexed by field: names, type names, sizes and flags. The index
            // arrays are likewise parallel, one entry per index.
            string[] names = { "ID", "Code" }, types = { "dbLong", "dbText" };
            int[] sizes = { 8, 10 };
            bool[] notNull = { true, true }, none = { false, false };
            object[] defaults = { null, null };
            string[] indexNames = { "T_PK", "T_UQ", "T_IX" }, indexFields = { "ID", "Code", "ID,Code" };
            // T_PK is a primary key on ID, T_UQ is unique on Code, and T_IX is a plain index on ID
            // and Code.
            bool[] primary = { true, false, false }, unique = { true, true, false };

            // An index count of 0 builds only the table type, and the "TT" prefix is dropped from
            // the name.
            erp.updateFile("TTT_Type", 1, names, types, sizes, notNull, none, none, defaults, 0, indexNames, indexFields, primary, unique);
            Assert.True(TypeExists("T_Type"));

            long before = LogLength();
            // An index count of 3 makes all three indexes on the new table.
            erp.updateFile("T_Item", 1, names, types, sizes, notNull, none, none, defaults, 3, indexNames, indexFields, primary, unique);
            Assert.True(Exists("T_PK"));
            Assert.True(Exists("T_UQ"));
            // T_UQ is a unique constraint, which SQL Server refuses to drop with DROP INDEX.
            erp.dropindex("T_Item", 3, indexFields, indexNames, primary, unique);
            Assert.False(Exists("T_PK"));
            Assert.False(Exists("T_UQ"));
            // The plain index was dropped too, so making it again does not fail.
            erp.createindex("T_Item", 3, indexFields, indexNames, primary, unique);
            // The create, drop and re-create all passed without a logged error.
            Assert.Equal(before, LogLength());
        }

        [Fact]
        public void UnknownModuleLeavesTheDatabaseEmpty()
        {
            // Module names are matched by case, so "sales" runs nothing yet still returns true.
            Assert.True(erp.UpdateDatabase(prov, "sales", "SQL"));
            // False here means the query found no objects.
            Assert.False(erp.ExecuteRead("select * from sysobjects"));
        }
    }
}

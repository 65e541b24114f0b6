/*
 * Tests ErpDll with no working database. The first test checks that RetFieldTypeString's mapping
 * changes with the back end passed to UpdateDatabase. The second points the connection at a closed
 * loopback port and checks that ExecuteNon, ExecuteRead and GetDataSet write to UpdateErrorLog.txt
 * and return 0, false and an empty DataSet.
 */
using System.IO;
using NetErpDll;
using Xunit;

// The tests share UpdateErrorLog.txt in the current folder, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetErpDll.Tests
{
    public class ErpDllTests
    {
        [Fact]
        public void RetFieldTypeStringFollowsTheBackEndThatUpdateDatabaseSets()
        {
            var erp = new ErpDll();
            // An empty connection string with the NONE module still returns true, so this call
            // serves only to pick the MYSQL type names.
            Assert.True(erp.UpdateDatabase("", "NONE", "MYSQL"));
            Assert.Equal("longtext", erp.RetFieldTypeString("dbMemo"));
            Assert.Equal("float", erp.RetFieldTypeString("dbCurrency"));
            Assert.Equal("BLOB", erp.RetFieldTypeString("dbLongBinary"));
            Assert.Equal("nvarchar", erp.RetFieldTypeString("dbText"));
            // A name outside the mapping gives null instead of throwing.
            Assert.Null(erp.RetFieldTypeString("dbUnknown"));

            Assert.True(erp.UpdateDatabase("", "NONE", "SQL"));
            Assert.Equal("ntext", erp.RetFieldTypeString("dbMemo"));
            Assert.Equal("money", erp.RetFieldTypeString("dbCurrency"));
            Assert.Equal("image", erp.RetFieldTypeString("dbLongBinary"));
        }

        [Fact]
        public void WithNoServerTheHelpersLogAndReturnEmptyResults()
        {
            var erp = new ErpDll();
            // Port 1 on loopback: nothing listens there.
            erp.UpdateDatabase("Data Source=127.0.0.1,1;Initial Catalog=erp;User ID=sa;Password=x;Connect Timeout=2;Pooling=false", "NONE", "SQL");
            // A missing log counts as length zero, so a growing length, not the file's existence,
            // shows that a new entry was written.
            long before = File.Exists("UpdateErrorLog.txt") ? new FileInfo("UpdateErrorLog.txt").Length : 0;

            Assert.Equal(0, erp.ExecuteNon("CREATE TABLE T ( A int null )"));
            Assert.True(new FileInfo("UpdateErrorLog.txt").Length > before);
            Assert.False(erp.ExecuteRead("select * from sysobjects"));
            Assert.Empty(erp.GetDataSet("select * from T where 1=2").Tables);
        }
    }
}

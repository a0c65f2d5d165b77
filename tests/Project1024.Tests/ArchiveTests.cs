/*
 * Checks, through project services on a fresh database, how saving writes archive rows and how
 * deleting logs them. A save with a TransactionID adds an Archive row holding the entity's name,
 * key, transaction, comment and serialized data. A delete writes the entity and its archive rows
 * to logs under the Deleted folder and removes those rows. The tests also require that a service
 * given the caller's connection handle leaves commit and rollback to the caller, and that a
 * failing collection delete keeps every row.
 */
using System.Linq;
using Microsoft.Data.Sqlite;
using Project1024.Business.Entities;
using Project1024.Business.Service;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
using Xunit;

namespace Project1024.Tests
{
    public class ArchiveTests : CTestDatabase
    {
        [Fact]
        public void SaveArchivesAndDeleteLogsTheEntityAndItsArchives()
        {
            CSCountry1024 service = new CSCountry1024();
            CECountry1024 country = service.Save(AuthUserID, AppSettings, new CECountry1024 { Name = "Peru", CurrencyID = 1, TransactionID = 41 }, "created");

            // The first country in the empty table gets key 1. Its archive row must carry
            // EntityKey '1', TransactionID 41, the comment given, and Data containing the name.
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM Archive WHERE EntityName = 'CECountry1024' AND EntityKey = '1' AND TransactionID = 41 AND Comment = 'created' AND Data LIKE '%Peru%'"));

            service.Delete(AuthUserID, AppSettings, country);
            // The delete logs the entity itself as exactly one line of CECountry1024.log, with its
            // Name in the JSON.
            Assert.Contains("\"Name\":\"Peru\"", LogLines("CECountry1024.log").Single());
            // Archive.log must hold two lines even though the save wrote one row, and no archive
            // row may remain afterwards.
            Assert.Equal(2, LogLines("Archive.log").Length);
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Archive"));
            Assert.Null(service.GetByPrimaryKey(AuthUserID, country.CountryID));
        }

        [Fact]
        public void ArchiveRowsFollowTheTransactionID()
        {
            CSModelScreen1024 screens = new CSModelScreen1024();
            screens.Save(AuthUserID, AppSettings, new CEModelScreen1024 { Name = "Plain" }, "no id");
            // A save without a TransactionID writes no archive row.
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Archive"));

            new CSUserDetail1024().Save(AuthUserID, AppSettings, new CEUserDetail1024 { UserID = 5, TransactionID = "batch" }, "text id");
            // For a text TransactionID this query must give 0. That holds if the row stores 0, and
            // also if no row exists, since Scalar reads a null result as 0.
            Assert.Equal(0, Scalar("SELECT TransactionID FROM Archive WHERE EntityName = 'CEUserDetail1024' AND EntityKey = '5'"));
        }

        [Fact]
        public void DeleteMovesTheEntitysArchiveRowsIntoTheArchiveLog()
        {
            CSAccountStatus1024 service = new CSAccountStatus1024();
            CEAccountStatus1024 status = service.Save(AuthUserID, AppSettings, new CEAccountStatus1024 { Name = "Trial", TransactionID = 1 }, "first");
            service.Save(AuthUserID, AppSettings, new CEAccountStatus1024 { Name = "Other", TransactionID = 2 }, "other");
            // With the TransactionID cleared, this resave writes no archive row, and the delete
            // below, done with it still cleared, adds none either.
            status.TransactionID = null;
            service.Save(AuthUserID, AppSettings, status, "unarchived");

            service.Delete(AuthUserID, AppSettings, status);
            // Only the row keyed 1, saved with the comment "first", is logged and removed. The
            // other entity's row, keyed 2, stays as the only row in the table.
            Assert.Contains("first", LogLines("Archive.log").Single());
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM Archive WHERE EntityKey = '2'"));
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM Archive"));
        }

        [Fact]
        public void AServiceJoinsTheCallersTransaction()
        {
            // The caller opens the handle and passes it to both calls, so the save and the custom
            // query run in one transaction, and the query sees Yen before anything is committed.
            CConnectionTx cnnTx = CConnectionTx.GetConnectionTx(null);
            new CSCurrency1024().Save(AuthUserID, AppSettings, new CECurrency1024 { Name = "Yen", TransactionID = 3 }, "in tx", cnnTx);
            Assert.Equal("Yen", ((CECurrency1024)new CSCurrency1024().PerformActionSingleCustom(AuthUserID, AppSettings,
                new CServiceAction { CommandText = "SELECT * FROM Currency1024" }, cnnTx)).Name);
            // Rolling back the caller's transaction must remove both the currency row and its
            // archive row, which shows the service did not commit on its own.
            cnnTx.Rollback();
            cnnTx.Close();

            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Currency1024"));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Archive"));
        }

        [Fact]
        public void AFailedStepOfACollectionDeleteLeavesEveryRowInPlace()
        {
            CSModelScreen1024 service = new CSModelScreen1024();
            CEModelScreen1024 first = service.Save(AuthUserID, AppSettings, new CEModelScreen1024 { Name = "First", TransactionID = 1 }, "new");
            CEModelScreen1024 locked = service.Save(AuthUserID, AppSettings, new CEModelScreen1024 { Name = "Locked" }, "new");
            // The trigger aborts any delete of the Locked row, so the second step of the
            // collection delete fails with a SqliteException.
            Execute("CREATE TRIGGER KeepLocked BEFORE DELETE ON ModelScreen1024 WHEN old.Name = 'Locked' BEGIN SELECT RAISE(ABORT, 'locked'); END");

            Assert.Throws<SqliteException>(() => service.Delete(AuthUserID, AppSettings, new CEModelScreen1024s { first, locked }));
            // Both screens remain, and only First's archive row from its save exists. Whatever the
            // delete did before the failure must therefore have been rolled back.
            Assert.Equal(2, service.GetAll(AuthUserID).Count);
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM Archive"));
        }
    }
}

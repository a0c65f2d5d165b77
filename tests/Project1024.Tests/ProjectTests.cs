/*
 * Exercises CSProject1024 and the project services: the host-facing Save that stores a scenario's
 * detail and screens or a user's detail, offline sync, one default scenario per country, and the
 * filtered, sorted and paged listings of users, scenarios and scenario details. Helpers create
 * scenarios through the Base scenario service, optionally with a detail row, and read back the
 * stored screen IDs.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Project1024.Business.Entities;
using Project1024.Business.Service;
using Xunit;

namespace Project1024.Tests
{
    public class ProjectTests : CTestDatabase
    {
        /// <summary>
        /// The Base service fills in ScenarioID, so scenarios made in a fresh database get IDs 1,
        /// 2, 3 and so on, in order. A countryID of 0 writes no detail row.
        /// </summary>
        private CModelScenario1024 NewScenario(int userID, int shareTypeID, string name, int countryID, bool isDefault)
        {
            // Every scenario uses model M1, which the M2 filter below relies on.
            CModelScenario1024 scenario = new CModelScenario1024 { UserID = userID, ShareTypeID = shareTypeID, ModelID = "M1", Name = name };
            new CSModelScenario().Save(AuthUserID, AppSettings, scenario, "new", null, false);
            if (countryID != 0)
            {
                // The detail row is keyed by the scenario's ID, which is why GetByPrimaryKey on
                // details takes a ScenarioID.
                new CSModelScenarioDetail1024().Save(AuthUserID, AppSettings, new CEModelScenarioDetail1024 { ScenarioID = scenario.ScenarioID, CountryID = countryID, IsDefault = isDefault }, "new");
            }
            return scenario;
        }

        private int[] StoredScreens(int scenarioID)
        {
            // Returns the ScreenIDs stored for one scenario, in the order the service gives them.
            return new CSModelScenarioScreen1024().GetByForeignKey(AuthUserID, scenarioID, 0).Select(x => x.ScreenID).ToArray();
        }

        private CModelScenario1024 WithScreens(CModelScenario1024 scenario, params int[] screenIDs)
        {
            // This replaces ModelScreens rather than appending to it. Passing no IDs gives an
            // empty array, not null.
            scenario.ModelScreens = screenIDs.Select(id => new CEModelScenarioScreen1024 { ScreenID = id }).ToArray();
            return scenario;
        }

        [Fact]
        public void HandlerSaveStoresTheScenarioDetailScreensAndUserDetail()
        {
            CModelScenario1024 scenario = WithScreens(NewScenario(1, 0, "A", 0, false), 4, 5);
            // The detail is given without a ScenarioID. The save must link it to the scenario, as
            // the lookup by the scenario's ID below shows.
            scenario.ModelDetail = new CEModelScenarioDetail1024 { CountryID = 3 };
            CUserItem1024 user = new CUserItem1024 { UserID = 9, UserDetail = new CEUserDetail1024 { CountryID = 3 } };
            CSProject1024 handler = new CSProject1024();

            // The handler must return the very item it was given. The user detail has no UserID
            // set but must still be stored under user 9.
            Assert.Same(scenario, handler.Save(AuthUserID, AppSettings, true, scenario, "host", null, true));
            handler.Save(AuthUserID, AppSettings, true, user, "host", null, true);

            Assert.Equal(3, new CSModelScenarioDetail1024().GetByPrimaryKey(AuthUserID, scenario.ScenarioID).CountryID);
            // The screens come back as 4, 5, in the order they were given.
            Assert.Equal(new[] { 4, 5 }, StoredScreens(scenario.ScenarioID));
            Assert.Equal(3, new CSUserDetail1024().GetByPrimaryKey(AuthUserID, 9).CountryID);
        }

        [Fact]
        public void HandlerSaveReplacesOnlyTheScreensOfAStoredScenario()
        {
            CSProject1024 handler = new CSProject1024();
            CModelScenario1024 scenario = NewScenario(1, 0, "A", 0, false);
            handler.Save(AuthUserID, AppSettings, true, WithScreens(scenario, 1, 2), "host", null, true);

            // With IsAddNew false, the stored screens 1, 2 are replaced by 2, 3.
            handler.Save(AuthUserID, AppSettings, false, WithScreens(scenario, 2, 3), "host", null, true);
            Assert.Equal(new[] { 2, 3 }, StoredScreens(scenario.ScenarioID));

            // With IsAddNew true, screen 4 is added to those already stored, giving 2, 3, 4.
            handler.Save(AuthUserID, AppSettings, true, WithScreens(scenario, 4), "host", null, true);
            Assert.Equal(new[] { 2, 3, 4 }, StoredScreens(scenario.ScenarioID));

            scenario.ModelDetail = new CEModelScenarioDetail1024 { CountryID = 1 };
            // With DeepSave false, neither the empty screen list nor the new detail may be stored.
            handler.Save(AuthUserID, AppSettings, false, WithScreens(scenario), "host", null, false);
            Assert.Equal(new[] { 2, 3, 4 }, StoredScreens(scenario.ScenarioID));
            Assert.Null(new CSModelScenarioDetail1024().GetByPrimaryKey(AuthUserID, scenario.ScenarioID));
        }

        [Fact]
        public void SyncDeletesAndSavesInOneTransaction()
        {
            CModelScenario1024 gone = NewScenario(1, 0, "Gone", 0, false);
            CModelScenario1024 kept = NewScenario(1, 0, "Kept", 0, false);
            // The name changes only in memory, so the sync must be what stores it.
            kept.Name = "Kept offline";

            // The first list is saved and the second deleted. ScenarioID 99 does not exist, yet it
            // must not stop the sync from deleting Gone and saving Kept's new name.
            new CSProject1024().SyncOfflineModelScenarios(AuthUserID, AppSettings, new CEModelScenarios { kept },
                new CEModelScenarios { new CEModelScenario { ScenarioID = 99 }, gone }, null, false);
            Assert.Null(new CSModelScenario().GetByPrimaryKey(AuthUserID, gone.ScenarioID, false));
            Assert.Equal("Kept offline", new CSModelScenario().GetByPrimaryKey(AuthUserID, kept.ScenarioID, false).Name);

            // A null item in the save list makes the call throw. Kept, listed for deletion in the
            // same call, must still exist, so the deletions and the saves share one transaction
            // that is rolled back.
            Assert.Throws<NullReferenceException>(() => new CSProject1024().SyncOfflineModelScenarios(AuthUserID, AppSettings,
                new CEModelScenarios { null }, new CEModelScenarios { kept }, null, false));
            Assert.NotNull(new CSModelScenario().GetByPrimaryKey(AuthUserID, kept.ScenarioID, false));
        }

        [Fact]
        public void SetDefaultLeavesOneDefaultPerCountry()
        {
            CModelScenario1024 first = NewScenario(1, 0, "First", 1, true);
            CModelScenario1024 second = NewScenario(1, 0, "Second", 1, false);
            CModelScenario1024 abroad = NewScenario(1, 0, "Abroad", 2, true);
            CSProject1024 project = new CSProject1024();

            // The call returns the scenario it made the default.
            Assert.Equal("Second", project.SetDefaultModelScenario(AuthUserID, AppSettings, second.ScenarioID, true, "default", null).Name);
            // With these arguments the detail query must give Second and Abroad: First is no
            // longer returned, and Abroad, in another country, is left as it was.
            Assert.Equal(new[] { second.ScenarioID, abroad.ScenarioID },
                new CSModelScenarioDetail1024().GetByForeignKey(AuthUserID, 0, 0, 1).Select(x => x.ScenarioID));
            // An unknown scenario ID gives null rather than an exception.
            Assert.Null(project.SetDefaultModelScenario(AuthUserID, AppSettings, 99, true, "unknown", null));
        }

        [Fact]
        public void SetDefaultFailsWithoutADetailAndClearingTouchesNoOtherRow()
        {
            CModelScenario1024 first = NewScenario(1, 0, "First", 1, true);
            CModelScenario1024 second = NewScenario(1, 0, "Second", 1, true);
            CModelScenario1024 bare = NewScenario(1, 0, "Bare", 0, false);
            CSProject1024 project = new CSProject1024();

            // A scenario with no detail row must throw an Exception of exactly the base type,
            // since Assert.Throws does not accept derived types.
            Assert.Throws<Exception>(() => project.SetDefaultModelScenario(AuthUserID, AppSettings, bare.ScenarioID, true, "default", null));
            // Clearing First's default must not touch Second, which the query below expects as its
            // only row.
            project.SetDefaultModelScenario(AuthUserID, AppSettings, first.ScenarioID, false, "clear", null);

            Assert.Equal(second.ScenarioID, new CSModelScenarioDetail1024().GetByForeignKey(AuthUserID, 0, 1, 1).Single().ScenarioID);
        }

        [Fact]
        public void UserListingFiltersSortsAndCarriesTheDetail()
        {
            // Of the three users, only bob is marked deleted and only cid has no detail row.
            Execute("INSERT INTO Users (UserID, Username, Email, IsDeleted) VALUES (1, 'ann', 'ann@example.org', 0), (2, 'bob', 'bob@example.org', 1), (3, 'cid', 'cid@example.net', 0)");
            CSUserDetail1024 details = new CSUserDetail1024();
            details.Save(AuthUserID, AppSettings, new CEUserDetail1024 { UserID = 1, CountryID = 1, AccountStatusID = 1, IsRequestAccessEmail = true }, "new");
            details.Save(AuthUserID, AppSettings, new CEUserDetail1024 { UserID = 2, CountryID = 2, AccountStatusID = 1 }, "new");
            CSProject1024 project = new CSProject1024();

            // Sorting by Username with the flag false must give cid, bob, ann, the reverse of
            // alphabetical order.
            CUserItem1024s all = project.UserGetByForeignKeyFilter(AuthUserID, 0, null, null, 0, null, 0, 0, enColCUserItem1024.Username, false, 0, 0);
            Assert.Equal(new[] { "cid", "bob", "ann" }, all.Select(x => x.Username));
            // cid has no detail row, so its UserDetail is null, while bob's carries country 2.
            Assert.Null(all[0].UserDetail);
            Assert.Equal(2, all[1].UserDetail.CountryID);
            // With 1 as the second argument, only bob, the deleted user, comes back.
            Assert.Equal("bob", project.UserGetByForeignKeyFilter(AuthUserID, 1, null, null, 0, null, 0, 0, enColCUserItem1024.Nothing, true, 0, 0).Single().Username);
            // Each filtered call must return a single user: ann is the only one with country 1 and
            // the request-access email set, bob the only user in the first email domain with
            // country 2, and cid the only match on both username and email.
            Assert.Equal("ann", project.UserGetByForeignKeyFilter(AuthUserID, 0, null, null, 1, null, 0, 1, enColCUserItem1024.Nothing, true, 0, 0).Single().Username);
            Assert.Equal("bob", project.UserGetByForeignKeyFilter(AuthUserID, 0, null, null, 0, "example.org", 2, 0, enColCUserItem1024.Nothing, true, 0, 0).Single().Username);
            Assert.Equal("cid", project.UserGetByForeignKeyFilter(AuthUserID, 0, "cid", "cid@example.net", 0, null, 0, 0, enColCUserItem1024.Nothing, true, 0, 0).Single().Username);
        }

        [Fact]
        public void ScenarioListingFiltersAndCarriesTheDetail()
        {
            // User 1 owns Own (private) and Own shared. User 2 owns Shared (shared) and Private.
            CModelScenario1024 own = NewScenario(1, 0, "Own", 1, true);
            NewScenario(1, 1, "Own shared", 2, false);
            CModelScenario1024 shared = NewScenario(2, 1, "Shared", 1, false);
            NewScenario(2, 0, "Private", 1, false);
            CSProject1024 project = new CSProject1024();

            // User 1's two scenarios are listed. With 1 as the sixth argument, the second call
            // also lists user 2's shared scenario, but never the private one.
            Assert.Equal(new[] { "Own", "Own shared" }, project.ModelScenarioGetByForeignKey(AuthUserID, 0, 1, 0, null, 0, 0, enColModelScenario1024.Nothing, true, 0, 0).Select(x => x.Name));
            Assert.Equal(new[] { "Own", "Own shared", "Shared" }, project.ModelScenarioGetByForeignKey(AuthUserID, 0, 1, 0, null, 1, 0, enColModelScenario1024.Nothing, true, 0, 0).Select(x => x.Name));
            // Among user 1's scenarios, only Own has country 1 and is the default, so the single
            // result carries a ModelDetail with IsDefault set.
            CModelScenario1024 result = project.ModelScenarioGetByForeignKey(AuthUserID, 0, 1, 1, "M1", 0, 1, enColModelScenario1024.Nothing, true, 0, 0).Single();
            Assert.True(result.ModelDetail.IsDefault);
            Assert.Equal(shared.ScenarioID, project.ModelScenarioGetByForeignKey(AuthUserID, 1, 2, 0, null, 0, 0, enColModelScenario1024.Nothing, true, 0, 0).Single().ScenarioID);
            // Every scenario here uses model M1, so asking for M2 gives an empty list.
            Assert.Empty(project.ModelScenarioGetByForeignKey(AuthUserID, 0, 0, 0, "M2", 0, 0, enColModelScenario1024.Nothing, true, 0, 0));
        }

        [Fact]
        public void ListingsPageSortDescendingAndLimitTheTop()
        {
            // The five scenarios get IDs 1 to 5 and all share country 1 with no default.
            for (int i = 1; i <= 5; i++)
            {
                NewScenario(1, 0, "S" + i, 1, false);
            }
            CSProject1024 project = new CSProject1024();
            CSModelScenarioDetail1024 details = new CSModelScenarioDetail1024();

            // Sorted by name in descending order, the five run S5 down to S1, and this call must
            // return the last two. All three paged calls fit reading the last two numbers as page
            // size and page number: size 3 page 2, size 2 page 2, and size 2 page 1.
            Assert.Equal(new[] { "S2", "S1" }, project.ModelScenarioGetByForeignKey(AuthUserID, 0, 0, 0, null, 0, 0, enColModelScenario1024.Name, false, 3, 2).Select(x => x.Name));
            // In ascending order, the second page of two holds scenarios 3 and 4.
            Assert.Equal(new[] { 3, 4 }, details.GetByForeignKey(AuthUserID, 0, 1, 0, enColModelScenarioDetail1024.Nothing, true, 2, 2).Select(x => x.ScenarioID));
            // Sorted by ScenarioID in descending order, the first page of two holds 5 and 4.
            Assert.Equal(new[] { 5, 4 }, details.GetSearchByForeignKey(AuthUserID, 0, 0, 0, "", 2, 1, enColModelScenarioDetail1024.ScenarioID, false).Select(x => x.ScenarioID));
            // An empty search text still returns rows, capped at the top count of 3 out of the
            // five.
            Assert.Equal(3, details.GetSearchTop(AuthUserID, "", 3).Count);
        }

        [Fact]
        public void ModelScenarioSaveStoresTheScenarioAndItsContents()
        {
            CModelScenario1024 scenario = new CModelScenario1024 { UserID = 1, Name = "New", ModelScenarioContents = new CEModelScenarioContents
            {
                new CEModelScenarioContent { Content = "inputs" }, new CEModelScenarioContent { Content = "outputs" }
            } };

            // With deep save on, the scenario and both of its contents are stored, and the
            // returned scenario carries its new ScenarioID.
            CModelScenario1024 saved = new CSProject1024().ModelScenarioSave(AuthUserID, AppSettings, scenario, "save", true, null);
            CEModelScenario stored = new CSModelScenario().GetByPrimaryKey(AuthUserID, saved.ScenarioID, true);
            Assert.Equal("New", stored.Name);
            Assert.Equal(new[] { "inputs", "outputs" }, stored.ModelScenarioContents.Select(x => x.Content));
            // Exactly two content rows may exist, so each content was written once.
            Assert.Equal(2, Scalar("SELECT COUNT(*) FROM ModelScenarioContent"));
        }
    }
}

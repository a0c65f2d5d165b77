/*
 * Exercises the generated 1024 service classes against the test database inherited from
 * CTestDatabase, one fact per entity. Each fact saves records through a fresh service with the
 * inherited AuthUserID and AppSettings, saves one of them again with a changed value, then checks
 * primary-key lookup, foreign-key listing, text search and deletion. The asserted IDs and list
 * orders assume each fact starts from an empty table whose identity values begin at 1. The last
 * fact runs raw SQL through CServiceAction and checks both the typed and untyped result paths.
 */
using System.Linq;
using Project1024.Business.Entities;
using Project1024.Business.Service;
using Welravia.Library.Entities;
using Xunit;

namespace Project1024.Tests
{
    public class ServiceTests : CTestDatabase
    {
        [Fact]
        public void AccountStatusSavesFindsListsSearchesAndDeletes()
        {
            CSAccountStatus1024 service = new CSAccountStatus1024();
            // The last Save argument differs between first saves ("new") and later saves ("typo",
            // "rename"), but the assertions never depend on it.
            CEAccountStatus1024 active = service.Save(AuthUserID, AppSettings, new CEAccountStatus1024 { Name = "Active" }, "new");
            CEAccountStatus1024 locked = service.Save(AuthUserID, AppSettings, new CEAccountStatus1024 { Name = "Lokced" }, "new");
            // The misspelled name is saved first so that the asserts can show the second Save
            // updated the same row instead of adding a third.
            locked.Name = "Locked";
            service.Save(AuthUserID, AppSettings, locked, "typo");

            // The second insert into an empty table gets identity 2, so looking up 3 must return
            // null.
            Assert.Equal(2, locked.AccountStatusID);
            Assert.Equal("Locked", service.GetByPrimaryKey(AuthUserID, 2).Name);
            Assert.Null(service.GetByPrimaryKey(AuthUserID, 3));
            // Without a key, GetByForeignKey returns both rows in insertion order.
            Assert.Equal(new[] { "Active", "Locked" }, service.GetByForeignKey(AuthUserID).Select(x => x.Name));
            // Each search term is a fragment that occurs inside exactly one name, "tiv" in Active
            // and "ock" in Locked, so Single() also proves the other row was filtered out.
            Assert.Equal("Active", service.GetSearchByForeignKey(AuthUserID, "tiv", 0, 0, enColAccountStatus1024.Name, true).Single().Name);
            Assert.Equal("Locked", service.GetSearch(AuthUserID, "ock", 0, 0).Single().Name);
            // An empty search term matches both rows, and the limit of 5 exceeds the row count, so
            // the result is 2.
            Assert.Equal(2, service.GetSearchTop(AuthUserID, "", 5).Count);

            // Delete is called with a single entity and then with a collection, covering both
            // overloads.
            service.Delete(AuthUserID, AppSettings, active);
            service.Delete(AuthUserID, AppSettings, new CEAccountStatus1024s { locked });
            Assert.Empty(service.GetAll(AuthUserID));
        }

        [Fact]
        public void CountrySavesAndListsByCurrencyAndLanguage()
        {
            CSCountry1024 service = new CSCountry1024();
            CECountry1024 france = service.Save(AuthUserID, AppSettings, new CECountry1024 { Name = "France", CurrencyID = 1, LanguageID = 1 }, "new");
            service.Save(AuthUserID, AppSettings, new CECountry1024 { Name = "Belgium", CurrencyID = 1, LanguageID = 2 }, "new");
            // Canada gets no LanguageID, which stays null; as the third insert it gets ID 3, which
            // the null check below relies on.
            service.Save(AuthUserID, AppSettings, new CECountry1024 { Name = "Canada", CurrencyID = 2 }, "new");
            france.Name = "French Republic";
            service.Save(AuthUserID, AppSettings, france, "rename");

            Assert.Equal("French Republic", service.GetByPrimaryKey(AuthUserID, france.CountryID).Name);
            Assert.Null(service.GetByPrimaryKey(AuthUserID, 3).LanguageID);
            // A null language acts as no filter: currency 1 matches France (renamed) and Belgium
            // in insertion order, while Canada (currency 2) is excluded.
            Assert.Equal(new[] { "French Republic", "Belgium" }, service.GetByForeignKey(AuthUserID, 1, null).Select(x => x.Name));
            Assert.Equal("Belgium", service.GetByForeignKey(AuthUserID, 1, 2).Single().Name);
            // A currency of 0 acts as no filter here, so "ana" finds Canada alone.
            Assert.Equal("Canada", service.GetSearchByForeignKey(AuthUserID, 0, null, "ana", 0, 0, enColCountry1024.Nothing, true).Single().Name);
            // France has currency 1, so filtering on currency 2 with "French" must come back
            // empty.
            Assert.Empty(service.GetSearchByForeignKey(AuthUserID, 2, null, "French", 0, 0, enColCountry1024.Nothing, true));

            service.Delete(AuthUserID, AppSettings, france);
            // With currency 0 and a null language the listing returns the two remaining countries,
            // which are deleted together.
            service.Delete(AuthUserID, AppSettings, service.GetByForeignKey(AuthUserID, 0, null));
            Assert.Empty(service.GetAll(AuthUserID));
        }

        [Fact]
        public void CurrencySavesFindsSearchesAndDeletes()
        {
            CSCurrency1024 service = new CSCurrency1024();
            CECurrency1024 euro = service.Save(AuthUserID, AppSettings, new CECurrency1024 { Name = "Eur" }, "new");
            CECurrency1024 dollar = service.Save(AuthUserID, AppSettings, new CECurrency1024 { Name = "Dollar" }, "new");
            euro.Name = "Euro";
            service.Save(AuthUserID, AppSettings, euro, "rename");

            Assert.Equal("Euro", service.GetByPrimaryKey(AuthUserID, euro.CurrencyID, true).Name);
            // Euro was inserted first, so the Dollar-then-Euro order comes only from sorting
            // ascending on Name.
            Assert.Equal(new[] { "Dollar", "Euro" }, service.GetByForeignKey(AuthUserID, enColCurrency1024.Name, true, 0, 0).Select(x => x.Name));
            Assert.Equal("Dollar", service.GetSearch(AuthUserID, "oll", 0, 0).Single().Name);

            service.Delete(AuthUserID, AppSettings, euro);
            // After the single delete only Dollar remains, which is checked before the collection
            // overload removes it.
            Assert.Equal("Dollar", service.GetAll(AuthUserID).Single().Name);
            service.Delete(AuthUserID, AppSettings, new CECurrency1024s { dollar });
            Assert.Empty(service.GetAll(AuthUserID));
        }

        [Fact]
        public void LanguageSavesFindsSearchesAndDeletes()
        {
            CSLanguage1024 service = new CSLanguage1024();
            CELanguage1024 english = service.Save(AuthUserID, AppSettings, new CELanguage1024 { Name = "Englsh" }, "new");
            CELanguage1024 german = service.Save(AuthUserID, AppSettings, new CELanguage1024 { Name = "German" }, "new");
            english.Name = "English";
            service.Save(AuthUserID, AppSettings, english, "typo");

            Assert.Equal("English", service.GetByPrimaryKey(AuthUserID, english.LanguageID).Name);
            Assert.Equal(new[] { "English", "German" }, service.GetByForeignKey(AuthUserID).Select(x => x.Name));
            // "erm" matches German only; the limit of 1 would also cut any wider result to one
            // row.
            Assert.Equal("German", service.GetSearchTop(AuthUserID, "erm", 1).Single().Name);

            service.Delete(AuthUserID, AppSettings, new CELanguage1024s { english, german });
            Assert.Empty(service.GetAll(AuthUserID));
        }

        [Fact]
        public void ModelScenarioDetailIsKeyedByScenarioAndListsByCountryAndDefault()
        {
            CSModelScenarioDetail1024 service = new CSModelScenarioDetail1024();
            // ScenarioID is supplied by the caller rather than generated, so it serves as the key.
            service.Save(AuthUserID, AppSettings, new CEModelScenarioDetail1024 { ScenarioID = 10, CountryID = 1 }, "new");
            service.Save(AuthUserID, AppSettings, new CEModelScenarioDetail1024 { ScenarioID = 11, CountryID = 1, IsDefault = true }, "new");
            service.Save(AuthUserID, AppSettings, new CEModelScenarioDetail1024 { ScenarioID = 12, CountryID = 2 }, "new");
            // Saving ScenarioID 12 again updates the existing row from country 2 to country 1
            // instead of adding a row.
            service.Save(AuthUserID, AppSettings, new CEModelScenarioDetail1024 { ScenarioID = 12, CountryID = 1 }, "move");

            Assert.Equal(1, service.GetByPrimaryKey(AuthUserID, 12).CountryID);
            // With country 1 all three scenarios match, which confirms that scenario 12 moved.
            Assert.Equal(new[] { 10, 11, 12 }, service.GetByForeignKey(AuthUserID, 0, 1, 0).Select(x => x.ScenarioID));
            // A third argument of 1 keeps only IsDefault rows, leaving scenario 11.
            Assert.Equal(11, service.GetByForeignKey(AuthUserID, 0, 1, 1).Single().ScenarioID);
            Assert.Equal(10, service.GetByForeignKey(AuthUserID, 10, 0, 0).Single().ScenarioID);

            service.Delete(AuthUserID, AppSettings, service.GetByPrimaryKey(AuthUserID, 10));
            Assert.Equal(2, service.GetAll(AuthUserID).Count);
        }

        [Fact]
        public void ModelScenarioScreenHasATwoPartKeyAndListsByScenarioAndScreen()
        {
            CSModelScenarioScreen1024 service = new CSModelScenarioScreen1024();
            // The key is the ScenarioID and ScreenID pair, so the same screen can belong to
            // several scenarios.
            service.Save(AuthUserID, AppSettings, new CEModelScenarioScreen1024 { ScenarioID = 1, ScreenID = 5 }, "new");
            service.Save(AuthUserID, AppSettings, new CEModelScenarioScreen1024 { ScenarioID = 1, ScreenID = 6 }, "new");
            service.Save(AuthUserID, AppSettings, new CEModelScenarioScreen1024 { ScenarioID = 2, ScreenID = 5 }, "new");
            // Saving (2, 5) a second time must not create a duplicate; the listing by screen 5
            // below returns scenarios 1 and 2 only once each.
            service.Save(AuthUserID, AppSettings, new CEModelScenarioScreen1024 { ScenarioID = 2, ScreenID = 5 }, "again");

            Assert.Equal(6, service.GetByPrimaryKey(AuthUserID, 1, 6).ScreenID);
            Assert.Null(service.GetByPrimaryKey(AuthUserID, 2, 6));
            Assert.Equal(new[] { 5, 6 }, service.GetByForeignKey(AuthUserID, 1, 0).Select(x => x.ScreenID));
            Assert.Equal(new[] { 1, 2 }, service.GetByForeignKey(AuthUserID, 0, 5).Select(x => x.ScenarioID));

            service.Delete(AuthUserID, AppSettings, service.GetByPrimaryKey(AuthUserID, 1, 5));
            // After (1, 5) is deleted, the remaining rows (1, 6) and (2, 5) come back in insertion
            // order, giving screens 6 then 5.
            Assert.Equal(new[] { 6, 5 }, service.GetAll(AuthUserID).Select(x => x.ScreenID));
        }

        [Fact]
        public void ModelScreenListsByParentScreen()
        {
            CSModelScreen1024 service = new CSModelScreen1024();
            CEModelScreen1024 root = service.Save(AuthUserID, AppSettings, new CEModelScreen1024 { Name = "Root" }, "new");
            service.Save(AuthUserID, AppSettings, new CEModelScreen1024 { Name = "Inputs", ParentScreenID = root.ScreenID }, "new");
            CEModelScreen1024 results = service.Save(AuthUserID, AppSettings, new CEModelScreen1024 { Name = "Result", ParentScreenID = root.ScreenID }, "new");
            results.Name = "Results";
            service.Save(AuthUserID, AppSettings, results, "rename");

            // Sorting on Name with false gives descending order, so Results comes before Inputs.
            Assert.Equal(new[] { "Results", "Inputs" }, service.GetByForeignKey(AuthUserID, root.ScreenID, enColModelScreen1024.Name, false, 0, 0).Select(x => x.Name));
            Assert.Equal("Inputs", service.GetSearchByForeignKey(AuthUserID, root.ScreenID, "put", 0, 0, enColModelScreen1024.Nothing, true).Single().Name);

            // Only the two children have Root as parent, so deleting that listing leaves Root
            // alone.
            service.Delete(AuthUserID, AppSettings, service.GetByForeignKey(AuthUserID, root.ScreenID));
            Assert.Equal("Root", service.GetAll(AuthUserID).Single().Name);
        }

        [Fact]
        public void UserDetailIsKeyedByUserAndListsByStatusCountryAndLanguage()
        {
            CSUserDetail1024 service = new CSUserDetail1024();
            service.Save(AuthUserID, AppSettings, new CEUserDetail1024 { UserID = 7, AccountStatusID = 1, CountryID = 1, LanguageID = 1 }, "new");
            service.Save(AuthUserID, AppSettings, new CEUserDetail1024 { UserID = 8, AccountStatusID = 2, CountryID = 1, LanguageID = 2 }, "new");
            // Saving UserID 8 again changes its language from 2 to 1 and sets
            // IsRequestAccessEmail, updating the row in place.
            service.Save(AuthUserID, AppSettings, new CEUserDetail1024 { UserID = 8, AccountStatusID = 2, CountryID = 1, LanguageID = 1, IsRequestAccessEmail = true }, "update");

            Assert.True(service.GetByPrimaryKey(AuthUserID, 8).IsRequestAccessEmail);
            // Country 1 and language 1 match user 7 and, after the update, user 8, so this list
            // also proves the update.
            Assert.Equal(new[] { 7, 8 }, service.GetByForeignKey(AuthUserID, 0, null, 1, 1).Select(x => x.UserID));
            // Status 2 belongs only to user 8; the nulls and the 0 leave the other filters off.
            Assert.Equal(8, service.GetByForeignKey(AuthUserID, 0, 2, null, null).Single().UserID);
            Assert.Equal(7, service.GetByForeignKey(AuthUserID, 7, null, null, null).Single().UserID);

            service.Delete(AuthUserID, AppSettings, service.GetByPrimaryKey(AuthUserID, 7));
            Assert.Equal(8, service.GetAll(AuthUserID).Single().UserID);
        }

        [Fact]
        public void CustomActionsFillTheTablesEntities()
        {
            CSLanguage1024 service = new CSLanguage1024();
            service.Save(AuthUserID, AppSettings, new CELanguage1024 { Name = "English" }, "new");
            service.Save(AuthUserID, AppSettings, new CELanguage1024 { Name = "Estonian" }, "new");
            service.Save(AuthUserID, AppSettings, new CELanguage1024 { Name = "German" }, "new");
            // Raw SQL runs in place of a generated query; "E%" matches English (ID 1) and Estonian
            // (ID 2), and the descending order puts Estonian first.
            CServiceAction action = new CServiceAction { CommandText = "SELECT * FROM Language1024 WHERE Name LIKE @Name ORDER BY LanguageID DESC" };
            action.Parameters["@Name"] = "E%";

            // The single-result call is expected to return the first row of the ordered result,
            // which is Estonian.
            Assert.Equal("Estonian", service.PerformActionSingle(AuthUserID, AppSettings, action).Name);
            Assert.Equal(new[] { 2, 1 }, service.PerformActionMultiple(AuthUserID, AppSettings, action).Select(x => x.LanguageID));
            // The custom variants return untyped results, so the test casts or filters them back
            // to CELanguage1024 before checking.
            Assert.Equal("Estonian", ((CELanguage1024)service.PerformActionSingleCustom(AuthUserID, AppSettings, action)).Name);
            Assert.Equal(2, service.PerformActionMultipleCustom(AuthUserID, AppSettings, action).OfType<CELanguage1024>().Count());
        }
    }
}

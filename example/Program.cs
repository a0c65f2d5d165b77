/*
 * Builds a fresh SQLite database in the temp folder and runs one example through the services. It
 * saves a currency, a language and a country that refers to both. It then saves a model scenario,
 * attaches a country detail and two screen links, saves the project data, marks the scenario as
 * default and prints the scenarios found for that model and country. Each step uses IDs from the
 * objects of the step before, so the calls must run in this order.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Base.Business.Entities;
using Base.Business.Service;
using Project1024.Business.Entities;
using Project1024.Business.Service;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

string folder = Path.Combine(Path.GetTempPath(), "Project1024Example");
string database = Path.Combine(folder, "Project1024.db");
Directory.CreateDirectory(folder);
// File.Delete does nothing when the file is absent, so each run starts from an empty database.
File.Delete(database);
// Set before any service call, so all later database work goes to this file.
CConnectionTx.ConnectionString = "Data Source=" + database;
using (SqliteConnection connection = new SqliteConnection(CConnectionTx.ConnectionString))
{
    connection.Open();
    // The project schema runs before the base schema. Each file is read from the program's output
    // folder and executed as a single command.
    foreach (string script in new[] { "Database/Project1024.sql", "Base.sql" })
    {
        SqliteCommand command = connection.CreateCommand();
        command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, script));
        command.ExecuteNonQuery();
    }
}
CEAppSettings appSettings = new CEAppSettings { LogPath = Path.Combine(folder, "Logs") };
const int authUserID = 1;

CECurrency1024 currency = new CSCurrency1024().Save(authUserID, appSettings, new CECurrency1024 { Name = "Euro" }, "example");
CELanguage1024 language = new CSLanguage1024().Save(authUserID, appSettings, new CELanguage1024 { Name = "French" }, "example");
// The country takes the IDs of the currency and language saved above, so it has to be saved after
// them.
CECountry1024 country = new CSCountry1024().Save(authUserID, appSettings,
    new CECountry1024 { Name = "France", CurrencyID = currency.CurrencyID, LanguageID = language.LanguageID, TransactionID = 7 }, "example");
Console.WriteLine($"Country {country.CountryID} {country.Name}: currency {currency.CurrencyID} {currency.Name}, language {language.LanguageID} {language.Name}");

CModelScenario1024 scenario = new CModelScenario1024 { UserID = authUserID, ShareTypeID = 1, ModelID = "M1", Name = "Base case" };
new CSModelScenario().Save(authUserID, appSettings, scenario, "example", null, false);
// The detail and the screen links are attached to the same scenario object saved above, and the
// later calls read its ScenarioID.
scenario.ModelDetail = new CEModelScenarioDetail1024 { CountryID = country.CountryID };
scenario.ModelScreens = new[] { new CEModelScenarioScreen1024 { ScreenID = 1 }, new CEModelScenarioScreen1024 { ScreenID = 2 } };
CSProject1024 project = new CSProject1024();
project.Save(authUserID, appSettings, true, scenario, "example", null, true);
project.SetDefaultModelScenario(authUserID, appSettings, scenario.ScenarioID, true, "example", null);

// ShareTypeID 0 and IsDefault 0 add no filter, and IsUserViewSharedScenarios 0 keeps only user 1's
// own scenarios. Rows must also have model M1 and a detail row for this country, so ModelDetail is
// filled for each row printed. Page size 0 returns every match.
foreach (CModelScenario1024 item in project.ModelScenarioGetByForeignKey(authUserID, 0, authUserID, 0, "M1", 0, country.CountryID, enColModelScenario1024.Nothing, true, 0, 0))
{
    Console.WriteLine($"Scenario {item.ScenarioID} {item.Name}: country {item.ModelDetail.CountryID}, default {item.ModelDetail.IsDefault}, screens {new CSModelScenarioScreen1024().GetByForeignKey(authUserID, item.ScenarioID, 0).Count}");
}

/*
 * Gives each test instance a new temporary folder holding a SQLite file built from the project and
 * Base scripts, points CConnectionTx at it, and deletes the folder on Dispose. Helpers run single
 * statements on their own connections and read the log files under the Deleted folder.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Welravia.Library.Entities;
using Welravia.Web.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Project1024.Tests
{
    /// <summary>
    /// A fresh SQLite file made from the two scripts for each test, and a log folder beside it.
    /// </summary>
    public abstract class CTestDatabase : IDisposable
    {
        protected const int AuthUserID = 1;
        protected readonly CEAppSettings AppSettings;
        private readonly string _folder;

        protected CTestDatabase()
        {
            _folder = Path.Combine(Path.GetTempPath(), "Project1024Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            // The connection string is static and shared by every test, which is why the assembly
            // turns off parallel test runs.
            CConnectionTx.ConnectionString = "Data Source=" + Path.Combine(_folder, "test.db");
            // The project script runs first and Base.sql second, both read from the build output
            // folder.
            Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database", "Project1024.sql")));
            Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Base.sql")));
            AppSettings = new CEAppSettings { LogPath = Path.Combine(_folder, "Logs") };
        }

        protected long Scalar(string sql)
        {
            // Convert.ToInt64 turns a null result, as from a query matching no row, into 0.
            return Convert.ToInt64(Run(sql, command => command.ExecuteScalar()));
        }

        protected void Execute(string sql)
        {
            Run(sql, command => command.ExecuteNonQuery());
        }

        private static object Run(string sql, Func<SqliteCommand, object> run)
        {
            using (SqliteConnection connection = new SqliteConnection(CConnectionTx.ConnectionString))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                return run(command);
            }
        }

        protected string[] LogLines(string file)
        {
            // Only the Deleted subfolder of the log path is read, the folder the delete paths
            // write to in these tests.
            return File.ReadAllLines(Path.Combine(AppSettings.LogPath, "Deleted", file));
        }

        public void Dispose()
        {
            // Clearing the pools closes the pooled connections that keep test.db open, so the
            // folder can be deleted.
            SqliteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }
    }
}

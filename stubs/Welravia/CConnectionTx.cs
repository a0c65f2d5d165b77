// Stand-in for the Welravia web library's CConnectionTx: a SQLite connection and transaction
// that a chain of calls shares; only the handle that opened them commits, rolls back and closes.
using Microsoft.Data.Sqlite;

namespace Welravia.Web.Utils
{
    public class CConnectionTx
    {
        public static string ConnectionString { get; set; }

        public SqliteConnection Connection { get; private set; }
        public SqliteTransaction Transaction { get; private set; }
        private bool _owner;

        public static CConnectionTx GetConnectionTx(CConnectionTx cnnTx)
        {
            if (cnnTx != null)
            {
                return new CConnectionTx { Connection = cnnTx.Connection, Transaction = cnnTx.Transaction };
            }
            SqliteConnection connection = new SqliteConnection(ConnectionString);
            connection.Open();
            return new CConnectionTx { Connection = connection, Transaction = connection.BeginTransaction(true), _owner = true };
        }

        public SqliteCommand CreateCommand(string commandText)
        {
            SqliteCommand command = Connection.CreateCommand();
            command.Transaction = Transaction;
            command.CommandText = commandText;
            return command;
        }

        public void Commit()
        {
            if (_owner)
            {
                Transaction.Commit();
            }
        }

        public void Rollback()
        {
            if (_owner && Transaction.Connection != null)
            {
                Transaction.Rollback();
            }
        }

        public void Close()
        {
            if (_owner)
            {
                Transaction.Dispose();
                Connection.Close();
            }
        }
    }
}

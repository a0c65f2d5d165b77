// Stand-in for the Welravia web library's CConnectionTx: a SQLite connection and transaction
// that a chain of calls shares; only the handle that opened them commits, rolls back and closes.
using Microsoft.Data.Sqlite;

namespace Welravia.Web.Utils
{
    public class CConnectionTx
    {
        public static string ConnectionString { get; set; }

        private SqliteConnection _connection;
        private SqliteTransaction _transaction;
        private bool _owner;

        public static CConnectionTx GetConnectionTx(CConnectionTx cnnTx)
        {
            if (cnnTx != null)
            {
                return new CConnectionTx { _connection = cnnTx._connection, _transaction = cnnTx._transaction };
            }
            SqliteConnection connection = new SqliteConnection(ConnectionString);
            connection.Open();
            return new CConnectionTx { _connection = connection, _transaction = connection.BeginTransaction(true), _owner = true };
        }

        public SqliteCommand CreateCommand(string commandText)
        {
            SqliteCommand command = _connection.CreateCommand();
            command.Transaction = _transaction;
            command.CommandText = commandText;
            return command;
        }

        public void Commit()
        {
            if (_owner)
            {
                _transaction.Commit();
            }
        }

        public void Rollback()
        {
            if (_owner)
            {
                _transaction.Rollback();
            }
        }

        public void Close()
        {
            if (_owner)
            {
                _transaction.Dispose();
                _connection.Close();
            }
        }
    }
}

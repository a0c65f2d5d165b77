/*
 * Builds parameterised SQLite statements from entity types by reflection. The non-generic class
 * holds the shared filter, sort and paging clauses, and a reader that maps result columns onto
 * properties with the same name. The generic class uses these for one table, taking the entity's
 * own public properties as its column list. Select, GetByKey and the action methods go through
 * Query, which gets its connection from CConnectionTx. Save and Delete run on the connection
 * passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Project1024.Data.DataAccess.Generated
{
    /// <summary>
    /// SQL shared by the project's data access classes: filters, sorting, paging and reading rows
    /// into entities by column name.
    /// </summary>
    public abstract class CDABase1024
    {
        #region Protected Methods

        protected static void Filter(List<string> where, IDictionary<string, object> values, string column, string name, object value)
        {
            if (value == null || value.Equals(0) || value.Equals(string.Empty))
            {
                return;
            }
            where.Add(column + " = @" + name);
            values["@" + name] = value;
        }

        protected static string Where(List<string> where)
        {
            // With no conditions it returns an empty string, so the query gets no WHERE clause.
            return where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", where);
        }

        /// <summary>
        /// Every sort column gets the same direction. Paging applies only when pageSize is
        /// positive.
        /// </summary>
        protected static string OrderPage(IEnumerable<string> columns, bool sortAscending, int pageSize, int pageNum, IDictionary<string, object> values)
        {
            string sql = " ORDER BY " + string.Join(", ", columns.Select(c => c + (sortAscending ? " ASC" : " DESC")));
            if (pageSize > 0)
            {
                sql += " LIMIT @PageSize OFFSET @Offset";
                values["@PageSize"] = pageSize;
                // Pages are 1-based and a page below 1 counts as page 1: pageSize 10 and pageNum 3
                // give OFFSET 20.
                values["@Offset"] = Math.Max(pageNum - 1, 0) * pageSize;
            }
            return sql;
        }

        /// <summary>
        /// Runs a query and builds one T per row by matching result column names to property names
        /// of T.
        /// </summary>
        protected static TList Query<T, TList>(string sql, IEnumerable<KeyValuePair<string, object>> values, CConnectionTx cnnTx)
            where T : new()
            where TList : List<T>, new()
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                SqliteCommand command = cnnTx.CreateCommand(sql);
                foreach (KeyValuePair<string, object> value in values)
                {
                    // A null value is bound as DBNull so that the parameter still exists in the
                    // command.
                    command.Parameters.AddWithValue(value.Key, value.Value ?? DBNull.Value);
                }
                TList list = new TList();
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    // Looked up once per query. A result column with no property of that name maps
                    // to null and is skipped on every row.
                    PropertyInfo[] properties = Enumerable.Range(0, reader.FieldCount).Select(i => typeof(T).GetProperty(reader.GetName(i))).ToArray();
                    while (reader.Read())
                    {
                        T item = new T();
                        for (int i = 0; i < properties.Length; i++)
                        {
                            PropertyInfo property = properties[i];
                            if (property != null && !reader.IsDBNull(i))
                            {
                                // Nullable properties are converted to their underlying type, and
                                // the value is converted from SQLite's storage type. So an integer
                                // 3 read as a long sets an int? to 3, and 1 sets a bool to true.
                                // NULL cells leave the property at its default.
                                property.SetValue(item, Convert.ChangeType(reader.GetValue(i), Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType));
                            }
                        }
                        list.Add(item);
                    }
                }
                return list;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        #endregion
    }

    /// <summary>
    /// Save, delete, lookups, searches and actions on one table, whose columns are the entity's own
    /// properties.
    /// </summary>
    public abstract class CDABase1024<T, TList, TCol> : CDABase1024
        where T : CEntityBase, new()
        where TList : List<T>, new()
        where TCol : struct, Enum
    {
        #region Fields

        private readonly string _table;
        private readonly string[] _keys;
        /// <summary>
        /// Only public instance properties declared on T itself, so inherited members and explicit
        /// interface members such as ArchiveKey are left out. These names form the column list for
        /// updates, inserts and keyword searches.
        /// </summary>
        private readonly PropertyInfo[] _columns;

        #endregion

        #region Initialization

        protected CDABase1024(string table, params string[] keys)
        {
            _table = table;
            _keys = keys;
            _columns = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Tries an UPDATE of every column matched by key, and falls back to an INSERT when no row
        /// matched. It calls cnnTx directly, so a connection must be passed in.
        /// </summary>
        public virtual T Save(int AuthUserID, T entity, CConnectionTx cnnTx)
        {
            SqliteCommand command = cnnTx.CreateCommand("UPDATE " + _table + " SET " + string.Join(", ", _columns.Select(c => c.Name + " = @" + c.Name)) + KeyWhere());
            foreach (PropertyInfo column in _columns)
            {
                command.Parameters.AddWithValue("@" + column.Name, column.GetValue(entity) ?? DBNull.Value);
            }
            if (command.ExecuteNonQuery() == 0)
            {
                PropertyInfo key = typeof(T).GetProperty(_keys[0]);
                // The database assigns the key only when the key is a single column whose value is
                // 0. With a composite or non-zero key, every column is inserted as given. Example:
                // a new country with CountryID 0 updates nothing, inserts its other columns, and
                // the new row ID becomes its CountryID.
                PropertyInfo newKey = _keys.Length == 1 && Equals(key.GetValue(entity), 0) ? key : null;
                string[] names = _columns.Where(c => c != newKey).Select(c => c.Name).ToArray();
                // The command is reused, so the parameters bound for the UPDATE also serve the
                // INSERT.
                command.CommandText = "INSERT INTO " + _table + " (" + string.Join(", ", names) + ") VALUES (@" + string.Join(", @", names) + "); SELECT last_insert_rowid();";
                long rowID = (long)command.ExecuteScalar();
                newKey?.SetValue(entity, (int)rowID);
            }
            return entity;
        }

        public virtual void Delete(int AuthUserID, T entity, CConnectionTx cnnTx)
        {
            SqliteCommand command = cnnTx.CreateCommand("DELETE FROM " + _table + KeyWhere());
            foreach (string key in _keys)
            {
                command.Parameters.AddWithValue("@" + key, typeof(T).GetProperty(key).GetValue(entity));
            }
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs one DELETE per entity on the same connection. An empty list runs nothing.
        /// </summary>
        public virtual void Delete(int AuthUserID, TList entities, CConnectionTx cnnTx)
        {
            foreach (T entity in entities)
            {
                Delete(AuthUserID, entity, cnnTx);
            }
        }

        public virtual TList GetAll(int AuthUserID)
        {
            // In every shown enum, default(TCol) is Nothing, so the rows come back ordered by key
            // and unpaged.
            return Select(null, default(TCol), true, 0, 0);
        }

        public virtual TList GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            return Select(Keyword, default(TCol), true, PageSize, PageNum);
        }

        public virtual TList GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            // TopNum becomes the page size of page 1, so 0 or less returns all matches.
            return Select(Keyword, default(TCol), true, TopNum, 1);
        }

        public virtual T PerformActionSingle(int AuthUserID, IServiceAction action)
        {
            // Runs the action's own SQL and parameters and returns the first row, or null when
            // there is none.
            return Query<T, TList>(action.CommandText, action.Parameters, null).FirstOrDefault();
        }

        public virtual TList PerformActionMultiple(int AuthUserID, IServiceAction action)
        {
            return Query<T, TList>(action.CommandText, action.Parameters, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, IServiceAction action, CConnectionTx cnnTx = null)
        {
            return Query<T, TList>(action.CommandText, action.Parameters, cnnTx).FirstOrDefault();
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, IServiceAction action, CConnectionTx cnnTx = null)
        {
            CEntityArrayReturn result = new CEntityArrayReturn();
            result.AddRange(Query<T, TList>(action.CommandText, action.Parameters, cnnTx));
            return result;
        }

        #endregion

        #region Protected Methods

        protected T GetByKey(params object[] keys)
        {
            // Key values are matched to _keys by position, so callers pass them in constructor
            // order.
            return Query<T, TList>("SELECT * FROM " + _table + KeyWhere(), _keys.Select((k, i) => new KeyValuePair<string, object>("@" + k, keys[i])), null).FirstOrDefault();
        }

        /// <summary>
        /// Each filter gives a name used both as the column and as the parameter, and goes through
        /// Filter, so 0, null and empty values are ignored.
        /// </summary>
        protected TList Select(string keyword, TCol sortColumn, bool sortAscending, int pageSize, int pageNum, params (string Column, object Value)[] filters)
        {
            List<string> where = new List<string>();
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach ((string column, object value) in filters)
            {
                Filter(where, values, column, column, value);
            }
            // The keyword is matched with LIKE against every column of the entity, joined with OR.
            if (!string.IsNullOrEmpty(keyword))
            {
                where.Add("(" + string.Join(" OR ", _columns.Select(c => c.Name + " LIKE @Keyword")) + ")");
                values["@Keyword"] = "%" + keyword + "%";
            }
            // The enum member's name is used as the column name, followed by the keys so that rows
            // with equal sort values keep a stable order.
            IEnumerable<string> order = sortColumn.Equals(default(TCol)) ? _keys : new[] { sortColumn.ToString() }.Concat(_keys);
            return Query<T, TList>("SELECT * FROM " + _table + Where(where) + OrderPage(order, sortAscending, pageSize, pageNum, values), values, null);
        }

        #endregion

        #region Private Methods

        private string KeyWhere()
        {
            // Key conditions are joined with AND, for example "WHERE ScenarioID = @ScenarioID AND
            // ScreenID = @ScreenID" for the scenario screen table.
            return " WHERE " + string.Join(" AND ", _keys.Select(k => k + " = @" + k));
        }

        #endregion
    }
}

// Stand-in for the Base platform's model scenario services: scenarios and their contents.
using System;
using Microsoft.Data.Sqlite;
using Base.Business.Entities;
using Base.Data.DataAccess;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSModelScenario
    {
        public CEModelScenario Save(int AuthUserID, CEAppSettings appSettings, CEModelScenario item, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                new CDAModelScenario().Save(AuthUserID, item, cnnTx);
                if (deepSave && item.ModelScenarioContents != null)
                {
                    new CSModelScenarioContent().SaveAll(AuthUserID, appSettings, item.ModelScenarioContents, item.ScenarioID, saveComment, cnnTx, deepSave);
                }
                cnnTx.Commit();
                return item;
            }
            catch (Exception)
            {
                cnnTx.Rollback();
                throw;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        public void Delete(int AuthUserID, CEAppSettings appSettings, CEModelScenario item, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                SqliteCommand command = cnnTx.CreateCommand("DELETE FROM ModelScenarioContent WHERE ScenarioID = @ScenarioID");
                command.Parameters.AddWithValue("@ScenarioID", item.ScenarioID);
                command.ExecuteNonQuery();
                command.CommandText = "DELETE FROM ModelScenario WHERE ScenarioID = @ScenarioID";
                if (command.ExecuteNonQuery() == 0)
                {
                    throw new InvalidOperationException("Model scenario not found | ScenarioID = " + item.ScenarioID);
                }
                cnnTx.Commit();
            }
            catch (Exception)
            {
                cnnTx.Rollback();
                throw;
            }
            finally
            {
                cnnTx.Close();
            }
        }

        public CEModelScenario GetByPrimaryKey(int AuthUserID, int ScenarioID, bool deepLoad)
        {
            CEModelScenario item = new CDAModelScenario().GetByPrimaryKey(AuthUserID, ScenarioID);
            if (item == null || !deepLoad)
            {
                return item;
            }
            CConnectionTx cnnTx = CConnectionTx.GetConnectionTx(null);
            try
            {
                SqliteCommand command = cnnTx.CreateCommand("SELECT ContentID, Content FROM ModelScenarioContent WHERE ScenarioID = @ScenarioID ORDER BY ContentID");
                command.Parameters.AddWithValue("@ScenarioID", ScenarioID);
                item.ModelScenarioContents = new CEModelScenarioContents();
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        item.ModelScenarioContents.Add(new CEModelScenarioContent { ContentID = reader.GetInt32(0), ScenarioID = ScenarioID, Content = reader.IsDBNull(1) ? null : reader.GetString(1) });
                    }
                }
                return item;
            }
            finally
            {
                cnnTx.Close();
            }
        }
    }

    [Serializable()]
    public class CSModelScenarioContent
    {
        public CEModelScenarioContents SaveAll(int AuthUserID, CEAppSettings appSettings, CEModelScenarioContents contents, int ScenarioID, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                foreach (CEModelScenarioContent content in contents)
                {
                    content.ScenarioID = ScenarioID;
                    SqliteCommand command = cnnTx.CreateCommand("UPDATE ModelScenarioContent SET ScenarioID = @ScenarioID, Content = @Content WHERE ContentID = @ContentID");
                    command.Parameters.AddWithValue("@ContentID", content.ContentID);
                    command.Parameters.AddWithValue("@ScenarioID", content.ScenarioID);
                    command.Parameters.AddWithValue("@Content", (object)content.Content ?? DBNull.Value);
                    if (content.ContentID == 0 || command.ExecuteNonQuery() == 0)
                    {
                        command.CommandText = "INSERT INTO ModelScenarioContent (ScenarioID, Content) VALUES (@ScenarioID, @Content); SELECT last_insert_rowid();";
                        content.ContentID = Convert.ToInt32(command.ExecuteScalar());
                    }
                }
                cnnTx.Commit();
                return contents;
            }
            catch (Exception)
            {
                cnnTx.Rollback();
                throw;
            }
            finally
            {
                cnnTx.Close();
            }
        }
    }
}

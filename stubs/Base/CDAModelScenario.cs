// Stand-in for the Base platform's model scenario data access, over the ModelScenario table.
using System;
using Microsoft.Data.Sqlite;
using Base.Business.Entities;
using Welravia.Web.Utils;

namespace Base.Data.DataAccess
{
    public class CDAModelScenario
    {
        public CEModelScenario GetByPrimaryKey(int AuthUserID, int ScenarioID)
        {
            CConnectionTx cnnTx = CConnectionTx.GetConnectionTx(null);
            try
            {
                SqliteCommand command = cnnTx.CreateCommand("SELECT ScenarioID, UserID, ShareTypeID, ModelID, Name FROM ModelScenario WHERE ScenarioID = @ScenarioID");
                command.Parameters.AddWithValue("@ScenarioID", ScenarioID);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                    {
                        return null;
                    }
                    return new CEModelScenario
                    {
                        ScenarioID = reader.GetInt32(0),
                        UserID = reader.GetInt32(1),
                        ShareTypeID = reader.GetInt32(2),
                        ModelID = reader.IsDBNull(3) ? null : reader.GetString(3),
                        Name = reader.IsDBNull(4) ? null : reader.GetString(4)
                    };
                }
            }
            finally
            {
                cnnTx.Close();
            }
        }

        public CEModelScenario Save(int AuthUserID, CEModelScenario item, CConnectionTx cnnTx)
        {
            SqliteCommand command = cnnTx.CreateCommand(
                "UPDATE ModelScenario SET UserID = @UserID, ShareTypeID = @ShareTypeID, ModelID = @ModelID, Name = @Name WHERE ScenarioID = @ScenarioID");
            command.Parameters.AddWithValue("@ScenarioID", item.ScenarioID);
            command.Parameters.AddWithValue("@UserID", item.UserID);
            command.Parameters.AddWithValue("@ShareTypeID", item.ShareTypeID);
            command.Parameters.AddWithValue("@ModelID", (object)item.ModelID ?? DBNull.Value);
            command.Parameters.AddWithValue("@Name", (object)item.Name ?? DBNull.Value);
            if (item.ScenarioID == 0 || command.ExecuteNonQuery() == 0)
            {
                command.CommandText = "INSERT INTO ModelScenario (UserID, ShareTypeID, ModelID, Name) VALUES (@UserID, @ShareTypeID, @ModelID, @Name); SELECT last_insert_rowid();";
                item.ScenarioID = Convert.ToInt32(command.ExecuteScalar());
            }
            return item;
        }
    }
}

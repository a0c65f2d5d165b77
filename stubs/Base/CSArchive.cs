// Stand-in for the Base platform's archive service: archive rows in the Archive table, and their log.
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using Base.Business.Entities;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSArchive
    {
        public CEArchive Save(int AuthUserID, CEArchive archive, string saveComment, CConnectionTx cnnTx)
        {
            SqliteCommand command = cnnTx.CreateCommand(
                "INSERT INTO Archive (EntityName, EntityKey, TransactionID, Comment, Data, UserID, ArchiveDate) " +
                "VALUES (@EntityName, @EntityKey, @TransactionID, @Comment, @Data, @UserID, @ArchiveDate); SELECT last_insert_rowid();");
            command.Parameters.AddWithValue("@EntityName", archive.EntityName);
            command.Parameters.AddWithValue("@EntityKey", archive.EntityKey);
            command.Parameters.AddWithValue("@TransactionID", archive.TransactionID);
            command.Parameters.AddWithValue("@Comment", (object)archive.Comment ?? DBNull.Value);
            command.Parameters.AddWithValue("@Data", archive.Data);
            command.Parameters.AddWithValue("@UserID", AuthUserID);
            command.Parameters.AddWithValue("@ArchiveDate", DateTime.UtcNow.ToString("o"));
            archive.ArchiveID = Convert.ToInt32(command.ExecuteScalar());
            return archive;
        }

        public void LogArchives(int AuthUserID, CEAppSettings appSettings, IArchiveable entity, string folder, bool remove, CConnectionTx cnnTx)
        {
            SqliteCommand command = cnnTx.CreateCommand(
                "SELECT ArchiveID, TransactionID, Comment, Data, UserID, ArchiveDate FROM Archive WHERE EntityName = @EntityName AND EntityKey = @EntityKey ORDER BY ArchiveID");
            command.Parameters.AddWithValue("@EntityName", entity.GetType().Name);
            command.Parameters.AddWithValue("@EntityKey", entity.ArchiveKey);
            List<string> lines = new List<string>();
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    lines.Add(entity.GetType().Name + "\t" + entity.ArchiveKey + "\t" + string.Join("\t", values));
                }
            }
            foreach (string line in lines)
            {
                CLibraryUtils.Append(appSettings, folder, "Archive", line);
            }
            if (remove)
            {
                command.CommandText = "DELETE FROM Archive WHERE EntityName = @EntityName AND EntityKey = @EntityKey";
                command.ExecuteNonQuery();
            }
        }
    }
}

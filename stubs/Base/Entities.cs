// Stand-in for the Base platform's entities: archive rows, model scenarios and their contents, users.
using System;
using System.Collections.Generic;
using System.Text.Json;
using Welravia.Library.Entities;

namespace Base.Business.Entities
{
    [Serializable()]
    public class CEArchive
    {
        public int ArchiveID { get; set; }
        public string EntityName { get; set; }
        public string EntityKey { get; set; }
        public int TransactionID { get; set; }
        public string Comment { get; set; }
        public string Data { get; set; }

        public CEArchive(IArchiveable entity, int transactionId, string comment)
        {
            EntityName = entity.GetType().Name;
            EntityKey = entity.ArchiveKey;
            TransactionID = transactionId;
            Comment = comment;
            Data = JsonSerializer.Serialize(entity, entity.GetType());
        }
    }

    [Serializable()]
    public class CEModelScenario : CEntityBase
    {
        public int ScenarioID { get; set; }
        public int UserID { get; set; }
        public int ShareTypeID { get; set; }
        public string ModelID { get; set; }
        public string Name { get; set; }
        public CEModelScenarioContents ModelScenarioContents { get; set; }
    }

    [Serializable()]
    public class CEModelScenarios : List<CEModelScenario>
    {
    }

    [Serializable()]
    public class CEModelScenarioContent : CEntityBase
    {
        public int ContentID { get; set; }
        public int ScenarioID { get; set; }
        public string Content { get; set; }
    }

    [Serializable()]
    public class CEModelScenarioContents : List<CEModelScenarioContent>
    {
    }

    [Serializable()]
    public class CEUser : CEntityBase
    {
        public int UserID { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public bool IsDeleted { get; set; }
    }
}

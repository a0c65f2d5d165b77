// Stand-in for the Welravia library's settings and entity base types: the members this project calls.
using System;
using System.Collections.Generic;

namespace Welravia.Library
{
    [Serializable()]
    public class CAppSettings
    {
        public string LogPath { get; set; }
    }
}

namespace Welravia.Library.Entities
{
    [Serializable()]
    public class CEAppSettings : CAppSettings
    {
    }

    [Serializable()]
    public class CValidationResult
    {
    }

    public interface IArchiveable
    {
        string ArchiveKey { get; }
    }

    [Serializable()]
    public class CEntityBase
    {
        public object TransactionID { get; set; }

        public virtual bool ShouldArchive()
        {
            return TransactionID != null;
        }
    }

    [Serializable()]
    public class CEntityArrayReturn : List<CEntityBase>
    {
    }

    public interface IServiceAction
    {
        string CommandText { get; }
        IDictionary<string, object> Parameters { get; }
    }

    [Serializable()]
    public class CServiceAction : IServiceAction
    {
        public string CommandText { get; set; }
        public IDictionary<string, object> Parameters { get; } = new Dictionary<string, object>();
    }
}

// Stand-in for the platform host's handler interface: the host calls Save after saving an item.
using System;
using Welravia.Web.Utils;

namespace WebApplication.Base
{
    public interface ICustomEntityLayerHandler
    {
        Action<string> ClearCacheByKey { get; set; }

        object Save(int AuthUserID, object AppSettings, bool IsAddNew, object Item, string SaveComment, CConnectionTx CnnTx, bool DeepSave);

        void PopulateGetByPrimaryKey(int AuthUserID, object AppSettings, object Item, bool DeepLoad);
    }
}

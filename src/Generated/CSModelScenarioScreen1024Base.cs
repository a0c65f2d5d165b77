using System.Data.SqlClient;
using Project1024.Business.Entities;
using Project1024.Business.Entities.Service;
using Project1024.Data.DataAccess;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Library;
using Welravia.Web.Utils;

namespace Project1024.Business.Service.Generated
{
    /// <summary>
    /// Base for the model scenario screen service; it declares no members of its own.
    /// </summary>
    public partial class CSModelScenarioScreen1024Base
    {
    }
}

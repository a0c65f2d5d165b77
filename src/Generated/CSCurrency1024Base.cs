using System;
using System.Data.SqlClient;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Library;
using Welravia.Web.Utils;

namespace Project1024.Business.Service.Generated
{
    /// <summary>
    /// Currency save, delete, lookup and action calls. Writes run in one transaction that also
    /// holds the archive rows.
    /// </summary>
    public partial class CSCurrency1024Base
    {
    }
}

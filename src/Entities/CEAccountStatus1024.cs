/*
 * Holds one AccountStatus1024 row, a list type for query results and the column enum used for
 * sorting.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;

namespace Project1024.Business.Entities
{
    /// <summary>
    /// A row of the AccountStatus1024 table: an account status.
    /// </summary>
    [Serializable()]
    public class CEAccountStatus1024 : CEntityBase, IArchiveable
    {
        #region Properties

        /// <summary>
        /// The only key. The data access fills it from the new row when a status with 0 is saved.
        /// </summary>
        public int AccountStatusID { get; set; }
        public string Name { get; set; }

        #endregion

        string IArchiveable.ArchiveKey
        {
            get { return AccountStatusID.ToString(); }
        }
    }

    [Serializable()]
    public class CEAccountStatus1024s : List<CEAccountStatus1024>
    {
    }

    /// <summary>
    /// Nothing (0) is the default and sorts by key alone. Other member names are used as ORDER BY
    /// column names, so they must match the columns.
    /// </summary>
    public enum enColAccountStatus1024
    {
        Nothing = 0,
        AccountStatusID,
        Name
    }
}

/*
 * Reads and writes the AccountStatus1024 table through the generic base, with AccountStatusID as
 * its only key. There are no foreign keys, so the two listings differ only by the keyword.
 */
using System;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess.Generated;

namespace Project1024.Data.DataAccess
{
    /// <summary>
    /// Data access for the AccountStatus1024 table.
    /// </summary>
    public class CDAAccountStatus1024 : CDABase1024<CEAccountStatus1024, CEAccountStatus1024s, enColAccountStatus1024>
    {
        #region Initialization

        /// <summary>
        /// With a single key, a Save with AccountStatusID 0 inserts the row and takes the new ID
        /// from the row ID.
        /// </summary>
        public CDAAccountStatus1024() : base("AccountStatus1024", "AccountStatusID") { }

        #endregion

        #region Public Methods

        public virtual CEAccountStatus1024 GetByPrimaryKey(int AuthUserID, Int32 AccountStatus_ID)
        {
            return GetByKey(AccountStatus_ID);
        }

        /// <summary>
        /// With no filters, this returns every status, sorted and paged.
        /// </summary>
        public virtual CEAccountStatus1024s GetByForeignKey(int AuthUserID, enColAccountStatus1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Select(null, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Same query as GetByForeignKey plus a LIKE match on every column. Here the paging
        /// arguments come before the sort arguments.
        /// </summary>
        public virtual CEAccountStatus1024s GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColAccountStatus1024 SortColumn, bool SortAscending)
        {
            return Select(Keyword, SortColumn, SortAscending, PageSize, PageNum);
        }

        #endregion
    }
}

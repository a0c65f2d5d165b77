/*
 * Reads and writes the UserDetail1024 table, keyed by UserID, with status, country and language as
 * optional filters.
 */
using System;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess.Generated;

namespace Project1024.Data.DataAccess
{
    /// <summary>
    /// Data access for the UserDetail1024 table.
    /// </summary>
    public class CDAUserDetail1024 : CDABase1024<CEUserDetail1024, CEUserDetail1024s, enColUserDetail1024>
    {
        #region Initialization

        /// <summary>
        /// UserID is the single key, so Save inserts a non-zero UserID as given; with 0, the key
        /// would come from the new row.
        /// </summary>
        public CDAUserDetail1024() : base("UserDetail1024", "UserID") { }

        #endregion

        #region Public Methods

        public virtual CEUserDetail1024 GetByPrimaryKey(int AuthUserID, int User_ID)
        {
            return GetByKey(User_ID);
        }

        public virtual CEUserDetail1024s GetByForeignKey(int AuthUserID, int User_ID, Int32? AccountStatus_ID, Int32? Country_ID, Int32? Language_ID, enColUserDetail1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // User_ID 0 leaves that column unfiltered, as does a null or 0 status, country or
            // language. The values that are set are joined with AND.
            return Select(null, SortColumn, SortAscending, PageSize, PageNum, ("UserID", User_ID), ("AccountStatusID", AccountStatus_ID), ("CountryID", Country_ID), ("LanguageID", Language_ID));
        }

        public virtual CEUserDetail1024s GetSearchByForeignKey(int AuthUserID, int User_ID, Int32? AccountStatus_ID, Int32? Country_ID, Int32? Language_ID, string Keyword, int PageSize, int PageNum, enColUserDetail1024 SortColumn, bool SortAscending)
        {
            // Same filters as GetByForeignKey plus a LIKE match across all columns. The keyword
            // and paging come before the sort arguments.
            return Select(Keyword, SortColumn, SortAscending, PageSize, PageNum, ("UserID", User_ID), ("AccountStatusID", AccountStatus_ID), ("CountryID", Country_ID), ("LanguageID", Language_ID));
        }

        #endregion
    }
}

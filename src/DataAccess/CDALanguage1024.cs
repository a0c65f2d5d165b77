/*
 * Reads and writes the Language1024 table through the generic base, with LanguageID as its only
 * key.
 */
using System;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess.Generated;

namespace Project1024.Data.DataAccess
{
    /// <summary>
    /// Data access for the Language1024 table.
    /// </summary>
    public class CDALanguage1024 : CDABase1024<CELanguage1024, CELanguage1024s, enColLanguage1024>
    {
        #region Initialization

        /// <summary>
        /// A language saved with LanguageID 0 is inserted and gets the new row ID as its key.
        /// </summary>
        public CDALanguage1024() : base("Language1024", "LanguageID") { }

        #endregion

        #region Public Methods

        public virtual CELanguage1024 GetByPrimaryKey(int AuthUserID, int Language_ID)
        {
            return GetByKey(Language_ID);
        }

        public virtual CELanguage1024s GetByForeignKey(int AuthUserID, enColLanguage1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Unfiltered listing of all languages, ordered by the sort column and then by
            // LanguageID.
            return Select(null, SortColumn, SortAscending, PageSize, PageNum);
        }

        public virtual CELanguage1024s GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColLanguage1024 SortColumn, bool SortAscending)
        {
            // The keyword is matched with LIKE against each column.
            return Select(Keyword, SortColumn, SortAscending, PageSize, PageNum);
        }

        #endregion
    }
}

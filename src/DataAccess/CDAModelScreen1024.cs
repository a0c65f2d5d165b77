/*
 * Reads and writes the ModelScreen1024 table, keyed by ScreenID, with the parent screen as its
 * only filter.
 */
using System;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess.Generated;

namespace Project1024.Data.DataAccess
{
    /// <summary>
    /// Data access for the ModelScreen1024 table.
    /// </summary>
    public class CDAModelScreen1024 : CDABase1024<CEModelScreen1024, CEModelScreen1024s, enColModelScreen1024>
    {
        #region Initialization

        /// <summary>
        /// A screen saved with ScreenID 0 is inserted, and the new row ID becomes its ScreenID.
        /// </summary>
        public CDAModelScreen1024() : base("ModelScreen1024", "ScreenID") { }

        #endregion

        #region Public Methods

        public virtual CEModelScreen1024 GetByPrimaryKey(int AuthUserID, Int32 Screen_ID)
        {
            return GetByKey(Screen_ID);
        }

        public virtual CEModelScreen1024s GetByForeignKey(int AuthUserID, int? Parent_Screen_ID, enColModelScreen1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // A null or 0 Parent_Screen_ID leaves the parent unfiltered, so the result spans all
            // screens.
            return Select(null, SortColumn, SortAscending, PageSize, PageNum, ("ParentScreenID", Parent_Screen_ID));
        }

        public virtual CEModelScreen1024s GetSearchByForeignKey(int AuthUserID, int? Parent_Screen_ID, string Keyword, int PageSize, int PageNum, enColModelScreen1024 SortColumn, bool SortAscending)
        {
            return Select(Keyword, SortColumn, SortAscending, PageSize, PageNum, ("ParentScreenID", Parent_Screen_ID));
        }

        #endregion
    }
}

/*
 * Reads and writes the Currency1024 table through the generic base, keyed only by CurrencyID.
 */
using System;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess.Generated;

namespace Project1024.Data.DataAccess
{
    /// <summary>
    /// Data access for the Currency1024 table.
    /// </summary>
    public class CDACurrency1024 : CDABase1024<CECurrency1024, CECurrency1024s, enColCurrency1024>
    {
        #region Initialization

        /// <summary>
        /// A currency saved with CurrencyID 0 is inserted and receives the new row ID.
        /// </summary>
        public CDACurrency1024() : base("Currency1024", "CurrencyID") { }

        #endregion

        #region Public Methods

        public virtual CECurrency1024 GetByPrimaryKey(int AuthUserID, int Currency_ID)
        {
            return GetByKey(Currency_ID);
        }

        public virtual CECurrency1024s GetByForeignKey(int AuthUserID, enColCurrency1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // With no filters, this lists all currencies, sorted by the chosen column and then by
            // key.
            return Select(null, SortColumn, SortAscending, PageSize, PageNum);
        }

        public virtual CECurrency1024s GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColCurrency1024 SortColumn, bool SortAscending)
        {
            // Adds a LIKE match over every column. Paging comes before sorting in this signature.
            return Select(Keyword, SortColumn, SortAscending, PageSize, PageNum);
        }

        #endregion
    }
}

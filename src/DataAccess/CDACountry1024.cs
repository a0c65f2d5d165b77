/*
 * Reads and writes the Country1024 table through the generic base. It is keyed by CountryID, with
 * currency and language as optional filters.
 */
using System;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess.Generated;

namespace Project1024.Data.DataAccess
{
    /// <summary>
    /// Data access for the Country1024 table.
    /// </summary>
    public class CDACountry1024 : CDABase1024<CECountry1024, CECountry1024s, enColCountry1024>
    {
        #region Initialization

        /// <summary>
        /// With a single key, a country saved with CountryID 0 is inserted and gets its ID from the
        /// new row.
        /// </summary>
        public CDACountry1024() : base("Country1024", "CountryID") { }

        #endregion

        #region Public Methods

        public virtual CECountry1024 GetByPrimaryKey(int AuthUserID, int Country_ID)
        {
            return GetByKey(Country_ID);
        }

        /// <summary>
        /// Currency_ID 0 leaves that column unfiltered, as does a null or 0 Language_ID. When both
        /// are set, both must match.
        /// </summary>
        public virtual CECountry1024s GetByForeignKey(int AuthUserID, int Currency_ID, Nullable<Int32> Language_ID, enColCountry1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return Select(null, SortColumn, SortAscending, PageSize, PageNum, ("CurrencyID", Currency_ID), ("LanguageID", Language_ID));
        }

        public virtual CECountry1024s GetSearchByForeignKey(int AuthUserID, int Currency_ID, Nullable<Int32> Language_ID, string Keyword, int PageSize, int PageNum, enColCountry1024 SortColumn, bool SortAscending)
        {
            return Select(Keyword, SortColumn, SortAscending, PageSize, PageNum, ("CurrencyID", Currency_ID), ("LanguageID", Language_ID));
        }

        #endregion
    }
}

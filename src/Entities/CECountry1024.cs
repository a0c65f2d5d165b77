/*
 * Holds one Country1024 row, its list type and its sort-column enum.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;

namespace Project1024.Business.Entities
{
    /// <summary>
    /// A row of the Country1024 table: a country.
    /// </summary>
    [Serializable()]
    public class CECountry1024 : CEntityBase, IArchiveable
    {
        #region Properties

        public int CountryID { get; set; }
        public int CurrencyID { get; set; }
        /// <summary>
        /// Nullable: null is written as NULL, and as a filter it adds no condition.
        /// </summary>
        public int? LanguageID { get; set; }
        public string Name { get; set; }

        #endregion

        /// <summary>
        /// Explicit interface members are not public, so the data access column list leaves
        /// ArchiveKey out.
        /// </summary>
        string IArchiveable.ArchiveKey
        {
            get { return CountryID.ToString(); }
        }
    }

    [Serializable()]
    public class CECountry1024s : List<CECountry1024>
    {
    }

    /// <summary>
    /// Each member name except Nothing is used directly as a column name when sorting.
    /// </summary>
    public enum enColCountry1024
    {
        Nothing = 0,
        CountryID,
        CurrencyID,
        LanguageID,
        Name
    }
}

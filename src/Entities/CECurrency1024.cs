/*
 * Holds one Currency1024 row, its list type and the enum naming its sortable columns.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;

namespace Project1024.Business.Entities
{
    /// <summary>
    /// A row of the Currency1024 table: a currency.
    /// </summary>
    [Serializable()]
    public class CECurrency1024 : CEntityBase, IArchiveable
    {
        #region Properties

        public int CurrencyID { get; set; }
        public string Name { get; set; }

        #endregion

        /// <summary>
        /// The key as text. It is not a table column, because explicit members are skipped by the
        /// data access.
        /// </summary>
        string IArchiveable.ArchiveKey
        {
            get { return CurrencyID.ToString(); }
        }
    }

    [Serializable()]
    public class CECurrency1024s : List<CECurrency1024>
    {
    }

    /// <summary>
    /// Nothing is the default value and means sort by CurrencyID only.
    /// </summary>
    public enum enColCurrency1024
    {
        Nothing = 0,
        CurrencyID,
        Name
    }
}

/*
 * Holds one Language1024 row, the list type used for results and its sort-column enum.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;

namespace Project1024.Business.Entities
{
    /// <summary>
    /// A row of the Language1024 table: a language.
    /// </summary>
    [Serializable()]
    public class CELanguage1024 : CEntityBase, IArchiveable
    {
        #region Properties

        /// <summary>
        /// Key column. A value of 0 on save lets the database assign it.
        /// </summary>
        public int LanguageID { get; set; }
        public string Name { get; set; }

        #endregion

        string IArchiveable.ArchiveKey
        {
            get { return LanguageID.ToString(); }
        }
    }

    [Serializable()]
    public class CELanguage1024s : List<CELanguage1024>
    {
    }

    /// <summary>
    /// Member names double as ORDER BY column names, and Nothing means key order.
    /// </summary>
    public enum enColLanguage1024
    {
        Nothing = 0,
        LanguageID,
        Name
    }
}

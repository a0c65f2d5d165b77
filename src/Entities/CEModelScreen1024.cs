/*
 * Holds one ModelScreen1024 row, its list type and the enum naming its sortable columns.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;

namespace Project1024.Business.Entities
{
    /// <summary>
    /// A row of the ModelScreen1024 table: a model screen.
    /// </summary>
    [Serializable()]
    public class CEModelScreen1024 : CEntityBase, IArchiveable
    {
        #region Properties

        public int ScreenID { get; set; }
        /// <summary>
        /// Nullable: NULL in the table reads back as null, and a null filter value adds no
        /// condition.
        /// </summary>
        public int? ParentScreenID { get; set; }
        public string Name { get; set; }

        #endregion

        string IArchiveable.ArchiveKey
        {
            get { return ScreenID.ToString(); }
        }
    }

    [Serializable()]
    public class CEModelScreen1024s : List<CEModelScreen1024>
    {
    }

    /// <summary>
    /// Nothing (0) is the default and orders by ScreenID. Other member names must match column
    /// names.
    /// </summary>
    public enum enColModelScreen1024
    {
        Nothing = 0,
        ScreenID,
        ParentScreenID,
        Name
    }
}

/*
 * Holds one ModelScenarioDetail1024 row, which shares its key with a model scenario, together with
 * its list type and sort-column enum.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;

namespace Project1024.Business.Entities
{
    /// <summary>
    /// A row of the ModelScenarioDetail1024 table: a model scenario detail, keyed by its scenario.
    /// </summary>
    [Serializable()]
    public class CEModelScenarioDetail1024 : CEntityBase, IArchiveable
    {
        #region Properties

        /// <summary>
        /// Both the key and the link to the scenario, so it must equal the owning scenario's ID
        /// before saving.
        /// </summary>
        public int ScenarioID { get; set; }
        public int CountryID { get; set; }
        /// <summary>
        /// Read back from an SQLite integer and converted to bool, so 1 reads as true.
        /// </summary>
        public bool IsDefault { get; set; }

        #endregion

        string IArchiveable.ArchiveKey
        {
            get { return ScenarioID.ToString(); }
        }
    }

    [Serializable()]
    public class CEModelScenarioDetail1024s : List<CEModelScenarioDetail1024>
    {
    }

    /// <summary>
    /// Nothing sorts by ScenarioID. The other names are used as column names.
    /// </summary>
    public enum enColModelScenarioDetail1024
    {
        Nothing = 0,
        ScenarioID,
        CountryID,
        IsDefault
    }
}

/*
 * Reads and writes the ModelScenarioDetail1024 table, holding one row per scenario keyed by
 * ScenarioID.
 */
using System;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess.Generated;

namespace Project1024.Data.DataAccess
{
    /// <summary>
    /// Data access for the ModelScenarioDetail1024 table.
    /// </summary>
    public class CDAModelScenarioDetail1024 : CDABase1024<CEModelScenarioDetail1024, CEModelScenarioDetail1024s, enColModelScenarioDetail1024>
    {
        #region Initialization

        /// <summary>
        /// Because ScenarioID is the single key, Save inserts the given ScenarioID when it is
        /// non-zero. So a detail must carry its scenario's ID before saving; with 0, its ID would
        /// come from the new row instead.
        /// </summary>
        public CDAModelScenarioDetail1024() : base("ModelScenarioDetail1024", "ScenarioID") { }

        #endregion

        #region Public Methods

        public virtual CEModelScenarioDetail1024 GetByPrimaryKey(int AuthUserID, int Scenario_ID)
        {
            return GetByKey(Scenario_ID);
        }

        public virtual CEModelScenarioDetail1024s GetByForeignKey(int AuthUserID, int Scenario_ID, int Country_ID, int IsDefault, enColModelScenarioDetail1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // IsDefault is an int here: 1 selects default rows, and 0 adds no filter, so the
            // result holds default and other rows alike. Scenario_ID and Country_ID likewise count
            // 0 as unfiltered.
            return Select(null, SortColumn, SortAscending, PageSize, PageNum, ("ScenarioID", Scenario_ID), ("CountryID", Country_ID), ("IsDefault", IsDefault));
        }

        public virtual CEModelScenarioDetail1024s GetSearchByForeignKey(int AuthUserID, int Scenario_ID, int Country_ID, int IsDefault, string Keyword, int PageSize, int PageNum, enColModelScenarioDetail1024 SortColumn, bool SortAscending)
        {
            return Select(Keyword, SortColumn, SortAscending, PageSize, PageNum, ("ScenarioID", Scenario_ID), ("CountryID", Country_ID), ("IsDefault", IsDefault));
        }

        #endregion
    }
}

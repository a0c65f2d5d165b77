/*
 * Reads and writes the link rows between scenarios and screens, keyed by the pair of ScenarioID
 * and ScreenID.
 */
using System;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess.Generated;

namespace Project1024.Data.DataAccess
{
    /// <summary>
    /// Data access for the ModelScenarioScreen1024 table.
    /// </summary>
    public class CDAModelScenarioScreen1024 : CDABase1024<CEModelScenarioScreen1024, CEModelScenarioScreen1024s, enColModelScenarioScreen1024>
    {
        #region Initialization

        /// <summary>
        /// With two key columns, Save never takes an ID from the new row: an unmatched UPDATE
        /// inserts both IDs as given. GetByKey expects the keys in this order.
        /// </summary>
        public CDAModelScenarioScreen1024() : base("ModelScenarioScreen1024", "ScenarioID", "ScreenID") { }

        #endregion

        #region Public Methods

        public virtual CEModelScenarioScreen1024 GetByPrimaryKey(int AuthUserID, Int32 Scenario_ID, Int32 Screen_ID)
        {
            return GetByKey(Scenario_ID, Screen_ID);
        }

        public virtual CEModelScenarioScreen1024s GetByForeignKey(int AuthUserID, int Scenario_ID, int Screen_ID, enColModelScenarioScreen1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Either ID may be 0 to leave it unfiltered. Passing a scenario ID with Screen_ID 0
            // lists all of that scenario's screens.
            return Select(null, SortColumn, SortAscending, PageSize, PageNum, ("ScenarioID", Scenario_ID), ("ScreenID", Screen_ID));
        }

        public virtual CEModelScenarioScreen1024s GetSearchByForeignKey(int AuthUserID, int Scenario_ID, int Screen_ID, string Keyword, int PageSize, int PageNum, enColModelScenarioScreen1024 SortColumn, bool SortAscending)
        {
            return Select(Keyword, SortColumn, SortAscending, PageSize, PageNum, ("ScenarioID", Scenario_ID), ("ScreenID", Screen_ID));
        }

        #endregion
    }
}

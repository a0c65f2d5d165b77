using System;
using System.Collections.Generic;
using Base.Business.Entities;

namespace Project1024.Business.Entities
{
    /// <summary>
    /// A platform model scenario with the project's detail row and included screens.
    /// </summary>
    [Serializable()]
    public class CModelScenario1024 : CEModelScenario
    {
        #region Properties

        public CEModelScenarioDetail1024 ModelDetail { get; set; }
        public CEModelScenarioScreen1024[] ModelScreens { get; set; }

        #endregion
    }

    [Serializable()]
    public class CModelScenario1024s : List<CModelScenario1024>
    {
    }

    public enum enColModelScenario1024
    {
        Nothing = 0,
        ScenarioID,
        UserID,
        ShareTypeID,
        ModelID,
        Name
    }
}

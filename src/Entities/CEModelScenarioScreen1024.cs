using System;
using System.Collections.Generic;
using Welravia.Library.Entities;

namespace Project1024.Business.Entities
{
    /// <summary>
    /// A row of the ModelScenarioScreen1024 table: a link between a model scenario and a screen.
    /// </summary>
    [Serializable()]
    public class CEModelScenarioScreen1024 : CEntityBase, IArchiveable
    {
        #region Properties

        public int ScenarioID { get; set; }
        public int ScreenID { get; set; }

        #endregion

        string IArchiveable.ArchiveKey
        {
            get { return ScenarioID + "|" + ScreenID; }
        }
    }

    [Serializable()]
    public class CEModelScenarioScreen1024s : List<CEModelScenarioScreen1024>
    {
    }

    public enum enColModelScenarioScreen1024
    {
        Nothing = 0,
        ScenarioID,
        ScreenID
    }
}

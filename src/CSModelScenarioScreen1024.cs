/*
 * Serializable model scenario screen service adding only a parameterless constructor to
 * CSModelScenarioScreen1024Base.
 */
using System;
using Project1024.Business.Service.Generated;

namespace Project1024.Business.Service
{
    [Serializable()]
    public class CSModelScenarioScreen1024 : CSModelScenarioScreen1024Base
    {
        public CSModelScenarioScreen1024() { }
    }
}

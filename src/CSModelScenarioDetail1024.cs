/*
 * Serializable model scenario detail service adding only a parameterless constructor to
 * CSModelScenarioDetail1024Base.
 */
using System;
using Project1024.Business.Service.Generated;

namespace Project1024.Business.Service
{
    [Serializable()]
    public class CSModelScenarioDetail1024 : CSModelScenarioDetail1024Base
    {
        public CSModelScenarioDetail1024() { }
    }
}

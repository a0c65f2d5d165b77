/*
 * Serializable language service adding only a parameterless constructor to CSLanguage1024Base.
 */
using System;
using Project1024.Business.Service.Generated;

namespace Project1024.Business.Service
{
    [Serializable()]
    public class CSLanguage1024 : CSLanguage1024Base
    {
        public CSLanguage1024() { }
    }
}

/*
 * Serializable model screen service adding only a parameterless constructor to
 * CSModelScreen1024Base.
 */
using System;
using Project1024.Business.Service.Generated;

namespace Project1024.Business.Service
{
    [Serializable()]
    public class CSModelScreen1024 : CSModelScreen1024Base
    {
        public CSModelScreen1024() { }
    }
}

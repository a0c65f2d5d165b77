/*
 * Serializable currency service adding only a parameterless constructor to CSCurrency1024Base.
 */
using System;
using Project1024.Business.Service.Generated;

namespace Project1024.Business.Service
{
    [Serializable()]
    public class CSCurrency1024 : CSCurrency1024Base
    {
        public CSCurrency1024() { }
    }
}

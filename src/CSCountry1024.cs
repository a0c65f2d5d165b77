/*
 * Serializable country service; its save, delete and query behavior all comes from
 * CSCountry1024Base.
 */
using System;
using Project1024.Business.Service.Generated;

namespace Project1024.Business.Service
{
    [Serializable()]
    public class CSCountry1024 : CSCountry1024Base
    {
        public CSCountry1024() { }
    }
}

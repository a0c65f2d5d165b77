/*
 * Serializable user detail service adding only a parameterless constructor to
 * CSUserDetail1024Base.
 */
using System;
using Project1024.Business.Service.Generated;

namespace Project1024.Business.Service
{
    [Serializable()]
    public class CSUserDetail1024 : CSUserDetail1024Base
    {
        public CSUserDetail1024() { }
    }
}

/*
 * Serializable account status service that adds only a public parameterless constructor to
 * CSAccountStatus1024Base.
 */
using System;
using Project1024.Business.Service.Generated;

namespace Project1024.Business.Service
{
    [Serializable()]
    public class CSAccountStatus1024 : CSAccountStatus1024Base
    {
        public CSAccountStatus1024() { }
    }
}

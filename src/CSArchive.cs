/*
 * Project-level archive service that keeps all behavior of Base.Business.Service.CSArchive and
 * adds only a public parameterless constructor. The country saves and deletes create this type to
 * write archive records.
 */
using System;

namespace Project1024.Business.Service
{
    [Serializable()]
    public class CSArchive : Base.Business.Service.CSArchive
    {
        #region Fields

        #endregion

        #region Initialization

        public CSArchive() { }

        #endregion

        #region Public Methods

        #endregion

        #region Custom Methods


        #endregion
    }
}

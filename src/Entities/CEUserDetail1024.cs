/*
 * A user detail row with nullable account status, country and language IDs, a list type for such
 * rows, and a column enum whose members follow the row's properties after Nothing at zero.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;

namespace Project1024.Business.Entities
{
    /// <summary>
    /// A row of the UserDetail1024 table: a user detail, keyed by its user.
    /// </summary>
    [Serializable()]
    public class CEUserDetail1024 : CEntityBase, IArchiveable
    {
        #region Properties

        public int UserID { get; set; }
        public int? AccountStatusID { get; set; }
        public int? CountryID { get; set; }
        public int? LanguageID { get; set; }
        public bool IsRequestAccessEmail { get; set; }

        #endregion

        /// <summary>
        /// This key is explicit, so it shows only through IArchiveable. User 5 gives the key "5",
        /// which is what the archive tests match rows on.
        /// </summary>
        string IArchiveable.ArchiveKey
        {
            get { return UserID.ToString(); }
        }
    }

    [Serializable()]
    public class CEUserDetail1024s : List<CEUserDetail1024>
    {
    }

    public enum enColUserDetail1024
    {
        Nothing = 0,
        UserID,
        AccountStatusID,
        CountryID,
        LanguageID,
        IsRequestAccessEmail
    }
}

/*
 * Extends the platform user with one project user detail row, adds a list type, and names the
 * listing's sort columns, with Nothing at zero.
 */
using System;
using System.Collections.Generic;
using Base.Business.Entities;

namespace Project1024.Business.Entities
{
    /// <summary>
    /// A platform user with the project's user detail row.
    /// </summary>
    [Serializable()]
    public class CUserItem1024 : CEUser
    {
        #region Properties

        /// <summary>
        /// This is null for a user without a detail row, and the listing tests expect exactly that.
        /// </summary>
        public CEUserDetail1024 UserDetail { get; set; }

        #endregion
    }

    [Serializable()]
    public class CUserItem1024s : List<CUserItem1024>
    {
    }

    public enum enColCUserItem1024
    {
        Nothing = 0,
        UserID,
        Username,
        Email,
        IsDeleted
    }
}

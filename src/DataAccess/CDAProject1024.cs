/*
 * Lists users and model scenarios by joining the Users and ModelScenario tables to this project's
 * detail tables. Each row's detail entity is then loaded with a separate key lookup. The joins are
 * LEFT JOINs, so rows without a detail still appear unless a detail column is filtered. Both
 * methods use the base Filter, Where and OrderPage helpers, so 0 or empty arguments mean no filter
 * and page size 0 means no paging.
 */
using System.Collections.Generic;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess.Generated;

namespace Project1024.Data.DataAccess
{
    /// <summary>
    /// Listings of the platform's users and model scenarios joined with the project's detail rows.
    /// </summary>
    public class CDAProject1024 : CDABase1024
    {
        #region Public Methods

        public virtual CUserItem1024s UserGetByForeignKeyFilter(int AuthUserID, int IsDeleted, string Username, string Email,
            int IsRequestAccessEmail, string Search, int FilterCountryID, int AccountStatusID, enColCUserItem1024 SortColumn,
            bool SortAscending, int PageSize, int PageNum)
        {
            List<string> where = new List<string>();
            Dictionary<string, object> values = new Dictionary<string, object>();
            // Each call adds a condition only for a non-zero or non-empty argument.
            // FilterCountryID binds to d.CountryID under its own parameter name.
            Filter(where, values, "u.IsDeleted", "IsDeleted", IsDeleted);
            Filter(where, values, "u.Username", "Username", Username);
            Filter(where, values, "u.Email", "Email", Email);
            Filter(where, values, "d.IsRequestAccessEmail", "IsRequestAccessEmail", IsRequestAccessEmail);
            Filter(where, values, "d.CountryID", "FilterCountryID", FilterCountryID);
            Filter(where, values, "d.AccountStatusID", "AccountStatusID", AccountStatusID);
            // Matches part of the username or the email.
            if (!string.IsNullOrEmpty(Search))
            {
                where.Add("(u.Username LIKE @Search OR u.Email LIKE @Search)");
                values["@Search"] = "%" + Search + "%";
            }
            // The enum member's name is prefixed with the users alias, and UserID keeps the order
            // stable.
            string[] order = SortColumn == enColCUserItem1024.Nothing ? new[] { "u.UserID" } : new[] { "u." + SortColumn, "u.UserID" };
            // Only u.* is selected, so the detail columns are read in the loop below.
            CUserItem1024s users = Query<CUserItem1024, CUserItem1024s>("SELECT u.* FROM Users u LEFT JOIN UserDetail1024 d ON d.UserID = u.UserID"
                + Where(where) + OrderPage(order, SortAscending, PageSize, PageNum, values), values, null);
            CDAUserDetail1024 dataAccessDetail = new CDAUserDetail1024();
            foreach (CUserItem1024 user in users)
            {
                // Runs one extra query per user. The detail is null when the user has no detail
                // row.
                user.UserDetail = dataAccessDetail.GetByPrimaryKey(AuthUserID, user.UserID);
            }
            return users;
        }

        public virtual CModelScenario1024s ModelScenarioGetByForeignKey(int AuthUserID, int ShareTypeID, int UserID, int IsDefault,
            string ModelID, int IsUserViewSharedScenarios, int CountryID, enColModelScenario1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            List<string> where = new List<string>();
            Dictionary<string, object> values = new Dictionary<string, object>();
            Filter(where, values, "s.ShareTypeID", "ShareTypeID", ShareTypeID);
            Filter(where, values, "d.IsDefault", "IsDefault", IsDefault);
            Filter(where, values, "s.ModelID", "ModelID", ModelID);
            Filter(where, values, "d.CountryID", "CountryID", CountryID);
            // With a UserID, a scenario matches when the user owns it, or when it is shared
            // (ShareTypeID not 0) and IsUserViewSharedScenarios is 1. UserID 0 drops this
            // condition entirely.
            if (UserID != 0)
            {
                where.Add("(s.UserID = @UserID OR (@IsUserViewSharedScenarios = 1 AND s.ShareTypeID <> 0))");
                values["@UserID"] = UserID;
                values["@IsUserViewSharedScenarios"] = IsUserViewSharedScenarios;
            }
            string[] order = SortColumn == enColModelScenario1024.Nothing ? new[] { "s.ScenarioID" } : new[] { "s." + SortColumn, "s.ScenarioID" };
            CModelScenario1024s scenarios = Query<CModelScenario1024, CModelScenario1024s>("SELECT s.* FROM ModelScenario s LEFT JOIN ModelScenarioDetail1024 d ON d.ScenarioID = s.ScenarioID"
                + Where(where) + OrderPage(order, SortAscending, PageSize, PageNum, values), values, null);
            CDAModelScenarioDetail1024 dataAccessDetail = new CDAModelScenarioDetail1024();
            foreach (CModelScenario1024 scenario in scenarios)
            {
                // As with users, this runs one query per scenario and leaves null when there is no
                // detail row.
                scenario.ModelDetail = dataAccessDetail.GetByPrimaryKey(AuthUserID, scenario.ScenarioID);
            }
            return scenarios;
        }

        #endregion
    }
}

/*
 * Service layer for ModelScenarioDetail1024 records that sits between callers and
 * CDAModelScenarioDetail1024. Each read or action method builds a new data-access object and hands
 * its arguments straight through, so these methods keep no state between calls. Writes follow a
 * fixed path inside one connection transaction: obtain it through CConnectionTx.GetConnectionTx,
 * write the record, save a CEArchive copy when the entity's ShouldArchive returns true, then
 * commit. On any exception the transaction is rolled back and the exception rethrown, and it is
 * closed in every case. Shorter Save and Delete overloads fill in null for the transaction and
 * false for deepSave, then call the longest overload.
 */
namespace Project1024.Business.Service.Generated
{
using System;

using Base.Business.Entities;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess;
using Welravia.Library.Utils;
using Welravia.Library.Entities;
using Welravia;
using Welravia.Web.Utils;

	/// <summary>
	/// CSModelScenarioDetail1024Base handles ModelScenarioDetail1024s Service methods.
	/// </summary>
    public partial class CSModelScenarioDetail1024Base
    {		
		#region GetByPrimaryKey

		/// <summary>
        /// GetByPrimaryKey.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Scenario_ID">Scenario_ID.</param>
        public virtual CEModelScenarioDetail1024 GetByPrimaryKey(int AuthUserID, int Scenario_ID)
		{
			// Lookup by the single key Scenario_ID; whatever the data layer returns, including for
			// a key with no match, is passed back unchanged, since nothing here checks the result.
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			return daModelScenarioDetail1024.GetByPrimaryKey(AuthUserID, Scenario_ID);
		}

        /// <summary>
        /// GetByPrimaryKey.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Scenario_ID">Scenario_ID.</param>
        /// <param name="Deep_Load">Deep Load.</param>
        public virtual CEModelScenarioDetail1024 GetByPrimaryKey(int AuthUserID, int Scenario_ID, bool Deep_Load)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			return daModelScenarioDetail1024.GetByPrimaryKey(AuthUserID, Scenario_ID);
		}

		#endregion

		#region GetByForeignKey

        /// <summary>
        /// GetByForeignKey.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Scenario_ID">Scenario_ID.</param>
        /// <param name="Country_ID">Country_ID.</param>
        /// <param name="IsDefault">IsDefault.</param>
        public virtual CEModelScenarioDetail1024s GetByForeignKey(int AuthUserID, int Scenario_ID, int Country_ID, int IsDefault)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			// Sort column Nothing, ascending order, and page size and page number 0 are passed to the
			// data layer.
			return daModelScenarioDetail1024.GetByForeignKey(AuthUserID, Scenario_ID, Country_ID, IsDefault, enColModelScenarioDetail1024.Nothing, true, 0, 0);
		}


        /// <summary>
        /// GetByForeignKey.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Scenario_ID">Scenario_ID.</param>
        /// <param name="Country_ID">Country_ID.</param>
        /// <param name="IsDefault">IsDefault.</param>
        /// <param name="SortColumn">SortColumn.</param>
        /// <param name="SortAscending">SortAscending.</param>
        /// <param name="PageSize">PageSize.</param>
        /// <param name="PageNum">PageNum.</param>
        public virtual CEModelScenarioDetail1024s GetByForeignKey(int AuthUserID, int Scenario_ID, int Country_ID, int IsDefault, enColModelScenarioDetail1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			// All eight arguments are forwarded in the order the data-access method takes them, so
			// a PageSize and PageNum of 0 here reach the data layer exactly as they do from the
			// shorter overload above.
			return daModelScenarioDetail1024.GetByForeignKey(AuthUserID, Scenario_ID, Country_ID, IsDefault, SortColumn, SortAscending, PageSize, PageNum);
		}

        /// <summary>
        /// GetSearchByForeignKey.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Scenario_ID">Scenario_ID.</param>
        /// <param name="Country_ID">Country_ID.</param>
        /// <param name="IsDefault">IsDefault.</param>
        /// <param name="Keyword">Keyword.</param>
        /// <param name="PageSize">PageSize.</param>
        /// <param name="PageNum">PageNum.</param>
        /// <param name="SortColumn">SortColumn.</param>
        /// <param name="SortAscending">SortAscending.</param>
        public virtual CEModelScenarioDetail1024s GetSearchByForeignKey(int AuthUserID, int Scenario_ID, int Country_ID, int IsDefault, string Keyword, int PageSize, int PageNum, enColModelScenarioDetail1024 SortColumn, bool SortAscending)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			// The argument order differs from GetByForeignKey: Keyword comes first, then PageSize
			// and PageNum, then SortColumn and SortAscending. Swapping two of the int arguments
			// would still compile, so keep callers aligned with this signature.
			return daModelScenarioDetail1024.GetSearchByForeignKey(AuthUserID, Scenario_ID, Country_ID, IsDefault, Keyword, PageSize, PageNum, SortColumn,SortAscending);
		}

		#endregion
		
		#region Get

        /// <summary>
        /// GetAll.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        public virtual CEModelScenarioDetail1024s GetAll(int AuthUserID)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			// Only AuthUserID is passed and there are no paging or sort arguments on this path, so
			// the size and order of the result are set entirely by the data layer.
			return daModelScenarioDetail1024.GetAll(AuthUserID);
		}

        /// <summary>
        /// GetSearch.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Keyword">Keyword.</param>
        /// <param name="PageSize">PageSize.</param>
        /// <param name="PageNum">PageNum.</param>
        public virtual CEModelScenarioDetail1024s GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			// Keyword search with paging but no sort arguments; any ordering within the page comes
			// from the data layer.
			return daModelScenarioDetail1024.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

        /// <summary>
        /// GetSearchTop.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Keyword">Keyword.</param>
        /// <param name="TopNum">TopNum.</param>
        public virtual CEModelScenarioDetail1024s GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			// Keyword search bounded by TopNum instead of a page size and number; TopNum has no
			// range check here, so 0 or a negative value reaches the data layer as is.
			return daModelScenarioDetail1024.GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		#endregion
		
		#region Save

        /// <summary>
        /// Save.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="ModelScenarioDetail1024">ModelScenarioDetail1024.</param>
        /// <param name="saveComment">saveComment.</param>
        public virtual CEModelScenarioDetail1024 Save(int AuthUserID, CEAppSettings appSettings, CEModelScenarioDetail1024 ModelScenarioDetail1024, string saveComment)
		{
			// The overloads are virtual and call the six-argument Save through normal dispatch, so
			// a derived class that overrides only that overload changes the behavior of all four
			// Save entry points.
			return Save(AuthUserID, appSettings, ModelScenarioDetail1024, saveComment, null, false);
		}

        /// <summary>
        /// Save.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="ModelScenarioDetail1024">ModelScenarioDetail1024.</param>
        /// <param name="saveComment">saveComment.</param>
        /// <param name="deepSave">Deep Save.</param>
        public virtual CEModelScenarioDetail1024 Save(int AuthUserID, CEAppSettings appSettings, CEModelScenarioDetail1024 ModelScenarioDetail1024, string saveComment, bool deepSave)
		{
			// Passes null for the transaction, so GetConnectionTx in the six-argument overload
			// receives null.
			return Save(AuthUserID, appSettings, ModelScenarioDetail1024, saveComment, null, deepSave);
		}

        /// <summary>
        /// Save.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="ModelScenarioDetail1024">ModelScenarioDetail1024.</param>
        /// <param name="saveComment">saveComment.</param>
        /// <param name="cnnTx">Connection Transaction.</param>
        public virtual CEModelScenarioDetail1024 Save(int AuthUserID, CEAppSettings appSettings, CEModelScenarioDetail1024 ModelScenarioDetail1024, string saveComment, CConnectionTx cnnTx)
		{
			// The cnnTx given here goes through GetConnectionTx, and whatever comes back is
			// committed or rolled back and then closed by the six-argument overload before it
			// returns.
			return Save(AuthUserID, appSettings, ModelScenarioDetail1024, saveComment, cnnTx, false);
		}

        /// <summary>
        /// Save.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="ModelScenarioDetail1024">ModelScenarioDetail1024.</param>
        /// <param name="saveComment">saveComment.</param>
        /// <param name="cnnTx">Connection Transaction.</param>
        /// <param name="deepSave">Deep Save.</param>
        public virtual CEModelScenarioDetail1024 Save(int AuthUserID, CEAppSettings appSettings, CEModelScenarioDetail1024 ModelScenarioDetail1024, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// Every later call in this method, including the archive save, uses the object
			// returned here, which ties the record write and the archive write to one Commit or
			// Rollback.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);			

			try {
			
				var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
				// The archive below is built from retVal, the entity the data layer hands back
				// after the write, not from the argument, so it reflects the state returned by the
				// save.
				CEModelScenarioDetail1024 retVal = daModelScenarioDetail1024.Save(AuthUserID, ModelScenarioDetail1024, cnnTx);

				// Archiving is decided per entity by ShouldArchive on the saved result; when it
				// returns false, only the record write is committed.
				if(retVal.ShouldArchive())
				{
					// The caller's saveComment becomes the archive comment here, while Delete uses
					// the fixed text "Deleted"; ForceInt receives TransactionID with 0 as its
					// second argument.
					var archive = new CEArchive(retVal, CLibraryUtils.ForceInt(retVal.TransactionID, 0), saveComment);
					CSArchive csArchive = new CSArchive();
					// The archive is written with the same cnnTx, so if this call throws, the
					// catch below rolls back the record write made just before it.
					archive = csArchive.Save(AuthUserID, archive, "", cnnTx);
				}
		
				// The return follows the commit, so a failing Commit lands in the catch instead of
				// returning retVal.
				cnnTx.Commit();

				return retVal;
			}
			catch (Exception exc)  {
				// Rollback is called before the exception is rethrown, so the caller sees the
				// exception only after the transaction has been told to roll back.
				cnnTx.Rollback();
				throw exc;
			}
			finally {
				// Close runs on success and failure alike: after Commit, or after Rollback and the
				// rethrow.
				cnnTx.Close();
			}
		}

		#endregion

		#region Delete

        /// <summary>
        /// Delete.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="ModelScenarioDetail1024">ModelScenarioDetail1024.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelScenarioDetail1024 ModelScenarioDetail1024)
		{
			// Null is passed for cnnTx, so the four-argument overload calls GetConnectionTx(null)
			// and handles the commit or rollback and the close.
			Delete(AuthUserID, appSettings, ModelScenarioDetail1024, null);
		}

        /// <summary>
        /// Delete.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="ModelScenarioDetail1024">ModelScenarioDetail1024.</param>
        /// <param name="cnnTx">Connection Transaction.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelScenarioDetail1024 ModelScenarioDetail1024, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);			

			try {

				// The archive and both log calls run before the data-layer delete and in the same
				// transaction. The record is therefore still present when they read it, and a
				// failure in any of them skips the delete by jumping to the catch.
				if(ModelScenarioDetail1024.ShouldArchive())
				{
					// Unlike Save, the archive is built from the argument itself and carries the
					// fixed comment "Deleted".
					var archive = new CEArchive(ModelScenarioDetail1024, CLibraryUtils.ForceInt(ModelScenarioDetail1024.TransactionID, 0), "Deleted");
					CSArchive csArchive = new CSArchive();
					archive = csArchive.Save(AuthUserID, archive, "", cnnTx);
				}

				// The C# literal "Deleted\\" is the text Deleted followed by one backslash. The
				// same value goes to LogEntity and to LogArchives, and only LogArchives is given
				// cnnTx.
				CLibraryUtils.LogEntity(appSettings, ModelScenarioDetail1024, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, ModelScenarioDetail1024, "Deleted\\", true, cnnTx);

				var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
				// The record is deleted last, after logging; if this call throws, the archive row
				// saved above is rolled back with it.
				daModelScenarioDetail1024.Delete(AuthUserID, ModelScenarioDetail1024, cnnTx);

				cnnTx.Commit();
			}
			catch (Exception exc)  {
				cnnTx.Rollback();
				throw exc;
			}
			finally {
				cnnTx.Close();
			}
		}

        /// <summary>
        /// Delete.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="ModelScenarioDetail1024s">ModelScenarioDetail1024s.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelScenarioDetail1024s ModelScenarioDetail1024s)
		{
			// Same shape as the single-entity overload: null is passed for cnnTx, and the
			// four-argument overload commits or rolls back and closes.
			Delete(AuthUserID, appSettings, ModelScenarioDetail1024s, null);
		}
		
        /// <summary>
        /// Delete.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="ModelScenarioDetail1024s">ModelScenarioDetail1024s.</param>
        /// <param name="cnnTx">Connection Transaction.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CEModelScenarioDetail1024s ModelScenarioDetail1024s, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);			

			try {

				// Each entity is archived and logged in turn inside the transaction. If an
				// exception occurs on, say, the third of five items, the archives of the first two
				// are rolled back and the delete below never runs.
				foreach (CEModelScenarioDetail1024 ModelScenarioDetail1024 in ModelScenarioDetail1024s) {
				
					if(ModelScenarioDetail1024.ShouldArchive())
					{
						var archive = new CEArchive(ModelScenarioDetail1024, CLibraryUtils.ForceInt(ModelScenarioDetail1024.TransactionID, 0), "Deleted");
						CSArchive csArchive = new CSArchive();
						archive = csArchive.Save(AuthUserID, archive, "", cnnTx);
					}

					CLibraryUtils.LogEntity(appSettings, ModelScenarioDetail1024, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, ModelScenarioDetail1024, "Deleted\\", true, cnnTx);
				}

				// The collection is deleted in one data-layer call after the loop, not per item.
				// With an empty collection the loop does nothing, and this call still receives the
				// empty collection before Commit.
				var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
				daModelScenarioDetail1024.Delete(AuthUserID, ModelScenarioDetail1024s, cnnTx);

				// One Commit covers every archive row and the collection delete together.
				cnnTx.Commit();
			}
			catch (Exception exc)  {
				cnnTx.Rollback();
				throw exc;
			}
			finally {
				cnnTx.Close();
			}
		}

		#endregion

		#region Validate

        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="ModelScenarioDetail1024">ModelScenarioDetail1024.</param>
        /// <returns> CValidationResult.</returns>
        public virtual CValidationResult Validate(int AuthUserID, CEModelScenarioDetail1024 ModelScenarioDetail1024)
		{
			return new CValidationResult();
		}

		#endregion

		#region PerformAction

        /// <summary>
        /// PerformActionSingle.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="action">action.</param>
        public virtual CEModelScenarioDetail1024 PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			// PerformActionSingle and PerformActionMultiple take no transaction argument and do
			// not call GetConnectionTx; the action and AuthUserID go straight to the data layer.
			return daModelScenarioDetail1024.PerformActionSingle(AuthUserID, action);
		}

        /// <summary>
        /// PerformActionMultiple.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="action">action.</param>
        public virtual CEModelScenarioDetail1024s PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			return daModelScenarioDetail1024.PerformActionMultiple(AuthUserID, action);
		}

		#endregion

		#region PerformActionCustom

        /// <summary>
        /// PerformActionSingleCustom.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="action">action.</param>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			// Unlike Save and Delete, the overloads without cnnTx pass null directly to the data
			// layer instead of through GetConnectionTx, and nothing here commits or closes.
			return daModelScenarioDetail1024.PerformActionSingleCustom(AuthUserID, action, null);
		}

        /// <summary>
        /// PerformActionMultipleCustom.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="action">action.</param>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			return daModelScenarioDetail1024.PerformActionMultipleCustom(AuthUserID, action, null);
		}

        /// <summary>
        /// PerformActionSingleCustom.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="action">action.</param>
        /// <param name="cnnTx">Connection Transaction.</param>
        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			// The caller's cnnTx is passed through as given; this method itself calls no Commit,
			// Rollback or Close on it.
			return daModelScenarioDetail1024.PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

        /// <summary>
        /// PerformActionMultipleCustom.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="action">action.</param>
        /// <param name="cnnTx">Connection Transaction.</param>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			var daModelScenarioDetail1024 = new CDAModelScenarioDetail1024();
			// Same pass-through as the single overload; the return type is CEntityArrayReturn
			// rather than the typed collection returned by PerformActionMultiple.
			return daModelScenarioDetail1024.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		#endregion
    }
}

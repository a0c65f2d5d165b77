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
	/// CSLanguage1024Base handles Language1024s Service methods.
	/// </summary>
    public partial class CSLanguage1024Base
    {		
		#region GetByPrimaryKey

		/// <summary>
        /// GetByPrimaryKey.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Language_ID">Language_ID.</param>
        public virtual CELanguage1024 GetByPrimaryKey(int AuthUserID, int Language_ID)
		{
			var daLanguage1024 = new CDALanguage1024();
			return daLanguage1024.GetByPrimaryKey(AuthUserID, Language_ID);
		}

        /// <summary>
        /// GetByPrimaryKey.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Language_ID">Language_ID.</param>
        /// <param name="Deep_Load">Deep Load.</param>
        public virtual CELanguage1024 GetByPrimaryKey(int AuthUserID, int Language_ID, bool Deep_Load)
		{
			var daLanguage1024 = new CDALanguage1024();
			return daLanguage1024.GetByPrimaryKey(AuthUserID, Language_ID);
		}

		#endregion

		#region GetByForeignKey

        /// <summary>
        /// GetByForeignKey.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        public virtual CELanguage1024s GetByForeignKey(int AuthUserID)
		{
			var daLanguage1024 = new CDALanguage1024();
			// Sort column Nothing, ascending order, and page size and page number 0 are passed to the
			// data layer.
			return daLanguage1024.GetByForeignKey(AuthUserID, enColLanguage1024.Nothing, true, 0, 0);
		}


        /// <summary>
        /// GetByForeignKey.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="SortColumn">SortColumn.</param>
        /// <param name="SortAscending">SortAscending.</param>
        /// <param name="PageSize">PageSize.</param>
        /// <param name="PageNum">PageNum.</param>
        public virtual CELanguage1024s GetByForeignKey(int AuthUserID, enColLanguage1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			var daLanguage1024 = new CDALanguage1024();
			return daLanguage1024.GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
		}

        /// <summary>
        /// GetSearchByForeignKey.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Keyword">Keyword.</param>
        /// <param name="PageSize">PageSize.</param>
        /// <param name="PageNum">PageNum.</param>
        /// <param name="SortColumn">SortColumn.</param>
        /// <param name="SortAscending">SortAscending.</param>
        public virtual CELanguage1024s GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColLanguage1024 SortColumn, bool SortAscending)
		{
			var daLanguage1024 = new CDALanguage1024();
			// PageSize and PageNum precede SortColumn and SortAscending here, in contrast to
			// GetByForeignKey.
			return daLanguage1024.GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn,SortAscending);
		}

		#endregion
		
		#region Get

        /// <summary>
        /// GetAll.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        public virtual CELanguage1024s GetAll(int AuthUserID)
		{
			var daLanguage1024 = new CDALanguage1024();
			return daLanguage1024.GetAll(AuthUserID);
		}

        /// <summary>
        /// GetSearch.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Keyword">Keyword.</param>
        /// <param name="PageSize">PageSize.</param>
        /// <param name="PageNum">PageNum.</param>
        public virtual CELanguage1024s GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			var daLanguage1024 = new CDALanguage1024();
			return daLanguage1024.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

        /// <summary>
        /// GetSearchTop.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="Keyword">Keyword.</param>
        /// <param name="TopNum">TopNum.</param>
        public virtual CELanguage1024s GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			var daLanguage1024 = new CDALanguage1024();
			return daLanguage1024.GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		#endregion
		
		#region Save

        /// <summary>
        /// Save.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="Language1024">Language1024.</param>
        /// <param name="saveComment">saveComment.</param>
        public virtual CELanguage1024 Save(int AuthUserID, CEAppSettings appSettings, CELanguage1024 Language1024, string saveComment)
		{
			// A null cnnTx lets the full overload own the transaction; deepSave defaults to false.
			return Save(AuthUserID, appSettings, Language1024, saveComment, null, false);
		}

        /// <summary>
        /// Save.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="Language1024">Language1024.</param>
        /// <param name="saveComment">saveComment.</param>
        /// <param name="deepSave">Deep Save.</param>
        public virtual CELanguage1024 Save(int AuthUserID, CEAppSettings appSettings, CELanguage1024 Language1024, string saveComment, bool deepSave)
		{
			return Save(AuthUserID, appSettings, Language1024, saveComment, null, deepSave);
		}

        /// <summary>
        /// Save.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="Language1024">Language1024.</param>
        /// <param name="saveComment">saveComment.</param>
        /// <param name="cnnTx">Connection Transaction.</param>
        public virtual CELanguage1024 Save(int AuthUserID, CEAppSettings appSettings, CELanguage1024 Language1024, string saveComment, CConnectionTx cnnTx)
		{
			// The caller's cnnTx is handed on, and the full overload commits and closes it.
			return Save(AuthUserID, appSettings, Language1024, saveComment, cnnTx, false);
		}

        /// <summary>
        /// Save.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="Language1024">Language1024.</param>
        /// <param name="saveComment">saveComment.</param>
        /// <param name="cnnTx">Connection Transaction.</param>
        /// <param name="deepSave">Deep Save.</param>
        public virtual CELanguage1024 Save(int AuthUserID, CEAppSettings appSettings, CELanguage1024 Language1024, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// The language record and its archive entry share this cnnTx and commit or roll back
			// together.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);			

			try {
			
				var daLanguage1024 = new CDALanguage1024();
				// The archive decision and content below use the entity returned by the data
				// layer.
				CELanguage1024 retVal = daLanguage1024.Save(AuthUserID, Language1024, cnnTx);

				if(retVal.ShouldArchive())
				{
					// TransactionID falls back to 0 when ForceInt cannot read it as an int.
					var archive = new CEArchive(retVal, CLibraryUtils.ForceInt(retVal.TransactionID, 0), saveComment);
					CSArchive csArchive = new CSArchive();
					archive = csArchive.Save(AuthUserID, archive, "", cnnTx);
				}
		
				// Commit follows the archive save, so the record is not committed without the
				// archive when one is required.
				cnnTx.Commit();

				return retVal;
			}
			catch (Exception exc)  {
				// Rollback undoes both the record save and any archive row before rethrowing.
				cnnTx.Rollback();
				throw exc;
			}
			finally {
				// The connection is closed on the success path and the failure path alike.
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
        /// <param name="Language1024">Language1024.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CELanguage1024 Language1024)
		{
			Delete(AuthUserID, appSettings, Language1024, null);
		}

        /// <summary>
        /// Delete.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="Language1024">Language1024.</param>
        /// <param name="cnnTx">Connection Transaction.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CELanguage1024 Language1024, CConnectionTx cnnTx)
		{
			// Archive, archive log and delete run on one cnnTx, so a failure in any of them rolls
			// back all of them.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);			

			try {

				// The archive is written before the delete and carries the fixed comment
				// "Deleted".
				if(Language1024.ShouldArchive())
				{
					var archive = new CEArchive(Language1024, CLibraryUtils.ForceInt(Language1024.TransactionID, 0), "Deleted");
					CSArchive csArchive = new CSArchive();
					archive = csArchive.Save(AuthUserID, archive, "", cnnTx);
				}

				// This logging call gets no cnnTx, so the transaction's rollback does not cover
				// it.
				CLibraryUtils.LogEntity(appSettings, Language1024, "Deleted\\");
				new CSArchive().LogArchives(AuthUserID, appSettings, Language1024, "Deleted\\", true, cnnTx);

				var daLanguage1024 = new CDALanguage1024();
				// The delete runs only if archiving and logging finished without an exception.
				daLanguage1024.Delete(AuthUserID, Language1024, cnnTx);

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
        /// <param name="Language1024s">Language1024s.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CELanguage1024s Language1024s)
		{
			Delete(AuthUserID, appSettings, Language1024s, null);
		}
		
        /// <summary>
        /// Delete.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="Language1024s">Language1024s.</param>
        /// <param name="cnnTx">Connection Transaction.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CELanguage1024s Language1024s, CConnectionTx cnnTx)
		{
			// A single transaction covers every language in the collection, so one failure rolls
			// back all of them.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);			

			try {

				// Each item is archived and logged first; the deletion then happens in one
				// data-layer call.
				foreach (CELanguage1024 Language1024 in Language1024s) {
				
					if(Language1024.ShouldArchive())
					{
						var archive = new CEArchive(Language1024, CLibraryUtils.ForceInt(Language1024.TransactionID, 0), "Deleted");
						CSArchive csArchive = new CSArchive();
						archive = csArchive.Save(AuthUserID, archive, "", cnnTx);
					}

					// Called per item without cnnTx, so this work stays outside the transaction.
					CLibraryUtils.LogEntity(appSettings, Language1024, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, Language1024, "Deleted\\", true, cnnTx);
				}

				var daLanguage1024 = new CDALanguage1024();
				// For an empty collection the loop is skipped, but this delete and the commit are
				// still called.
				daLanguage1024.Delete(AuthUserID, Language1024s, cnnTx);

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
        /// <param name="Language1024">Language1024.</param>
        /// <returns> CValidationResult.</returns>
        public virtual CValidationResult Validate(int AuthUserID, CELanguage1024 Language1024)
		{
			// The result is returned without looking at the language entity.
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
        public virtual CELanguage1024 PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var daLanguage1024 = new CDALanguage1024();
			return daLanguage1024.PerformActionSingle(AuthUserID, action);
		}

        /// <summary>
        /// PerformActionMultiple.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="action">action.</param>
        public virtual CELanguage1024s PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var daLanguage1024 = new CDALanguage1024();
			return daLanguage1024.PerformActionMultiple(AuthUserID, action);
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
			var daLanguage1024 = new CDALanguage1024();
			// A null cnnTx leaves the connection to the data layer.
			return daLanguage1024.PerformActionSingleCustom(AuthUserID, action, null);
		}

        /// <summary>
        /// PerformActionMultipleCustom.
        /// </summary>
        /// <param name="AuthUserID">AuthUserID.</param>
        /// <param name="appSettings">appSettings.</param>
        /// <param name="action">action.</param>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			var daLanguage1024 = new CDALanguage1024();
			return daLanguage1024.PerformActionMultipleCustom(AuthUserID, action, null);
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
			var daLanguage1024 = new CDALanguage1024();
			return daLanguage1024.PerformActionSingleCustom(AuthUserID, action, cnnTx);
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
			var daLanguage1024 = new CDALanguage1024();
			return daLanguage1024.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		#endregion
    }
}

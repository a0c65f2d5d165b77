/*
 * Provides the service-layer operations for model screen records, which are keyed by a single
 * Screen_ID and linked to a parent through a nullable Parent_Screen_ID. Every method creates a new
 * data access object and delegates to it. Save and Delete wrap the data write together with
 * archive and log steps in one connection-transaction from GetConnectionTx. They commit on
 * success, roll back and rethrow on failure, and close the transaction in finally. Lookups,
 * searches and actions pass their arguments straight through, and shorter overloads fill in a null
 * cnnTx and a false deepSave.
 */
#region Using Directives

using System;

using Db = Project1024.Data.DataAccess;
using Be = Project1024.Business.Entities;
using Dt = Welravia.Web.Utils;
using Dl = Project1024.Data.DataAccess.Generated;
using Dx = Project1024.Business.Entities.Generated;

using Base.Business.Service;
using Welravia.Library.Entities;

#endregion

namespace Project1024.Business.Service.Generated {
    #region CSModelScreen1024Base

	public partial class CSModelScreen1024Base {
		#region Save
		
		/// <summary>
		/// Passes a null cnnTx and deepSave false to the full Save.
		/// </summary>
		public virtual Be.CEModelScreen1024 	Save(int AuthUserID, CEAppSettings appSettings, Be.CEModelScreen1024 ModelScreen1024, string saveComment) 
		{
			return Save (AuthUserID, appSettings, ModelScreen1024, saveComment, null, false);
		}

		/// <summary>
		/// Caller picks deepSave; cnnTx is still null.
		/// </summary>
		public virtual Be.CEModelScreen1024 	Save(int AuthUserID, CEAppSettings appSettings, Be.CEModelScreen1024 ModelScreen1024, string saveComment, bool deepSave) 
		{
			return Save (AuthUserID, appSettings, ModelScreen1024, saveComment, null, deepSave);
		}
 
		/// <summary>
		/// Joins the caller's connection-transaction, with deepSave false.
		/// </summary>
		public virtual Be.CEModelScreen1024 	Save(int AuthUserID, CEAppSettings appSettings, Be.CEModelScreen1024 ModelScreen1024, string saveComment, Dt.CConnectionTx cnnTx) 
		{
			return Save (AuthUserID, appSettings, ModelScreen1024, saveComment, cnnTx, false);
		}

		/// <summary>
		/// Archives and returns the entity produced by the data-access Save, so any values the data
		/// layer assigns are what the archive and the caller see.
		/// </summary>
		public virtual Be.CEModelScreen1024 	Save(int AuthUserID, CEAppSettings appSettings, Be.CEModelScreen1024 ModelScreen1024, string saveComment, Dt.CConnectionTx cnnTx, bool deepSave) 
		{
			// The returned object is used for the save, the archive write, and the commit or
			// rollback, so these succeed or fail as one unit.
			cnnTx = Dt.CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				Be.CEModelScreen1024 ReModelScreen1024 = new Db.CDAModelScreen1024().Save(AuthUserID, ModelScreen1024, cnnTx);
				// Archiving depends on ShouldArchive of the saved entity; its TransactionID is
				// passed through ForceInt with 0 as the second argument, and saveComment is stored
				// with the archive.
				if (ReModelScreen1024.ShouldArchive()) {
					Base.Business.Entities.CEArchive aArchive = new Base.Business.Entities.CEArchive(ReModelScreen1024, Welravia.Library.Utils.CLibraryUtils.ForceInt(ReModelScreen1024.TransactionID, 0), saveComment);
					aArchive = new CSArchive().Save(AuthUserID, aArchive, "", cnnTx);
				}
				// Reached only when the save and any archive write did not throw.
				cnnTx.Commit();
				return ReModelScreen1024;
			}
			catch (Exception ex)
			{
				// Undoes the save and any archive write made on cnnTx, then rethrows.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Closes the connection-transaction after either commit or rollback.
				cnnTx.Close();
			}
		}

		#endregion

		#region Delete
		
		/// <summary>
		/// Deletes one entity without a caller transaction.
		/// </summary>
		public virtual void 					Delete(int AuthUserID, CEAppSettings appSettings, Be.CEModelScreen1024 ModelScreen1024) 
		{
			Delete (AuthUserID, appSettings, ModelScreen1024, null);
		}

		/// <summary>
		/// Archiving with the comment "Deleted" and logging happen before the row is deleted, so
		/// they work from the entity as it was passed in.
		/// </summary>
		public virtual void 					Delete(int AuthUserID, CEAppSettings appSettings, Be.CEModelScreen1024 ModelScreen1024, Dt.CConnectionTx cnnTx) 
		{
			cnnTx = Dt.CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				if (ModelScreen1024.ShouldArchive()) {
					Base.Business.Entities.CEArchive aArchive = new Base.Business.Entities.CEArchive(ModelScreen1024, Welravia.Library.Utils.CLibraryUtils.ForceInt(ModelScreen1024.TransactionID, 0), "Deleted");
					aArchive = new CSArchive().Save(AuthUserID, aArchive, "", cnnTx);
				}
				// Only LogArchives is given cnnTx; LogEntity is called with appSettings and the
				// entity alone.
				Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, ModelScreen1024, @"Deleted\");
            	new CSArchive().LogArchives(AuthUserID, appSettings, ModelScreen1024, @"Deleted\", true, cnnTx);
				// If the delete throws, the rollback also removes the archive entry written above
				// on the same cnnTx.
				new Db.CDAModelScreen1024().Delete(AuthUserID, ModelScreen1024, cnnTx);
				cnnTx.Commit();
				return;
			}
			catch (Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}
		
		/// <summary>
		/// Deletes a collection without a caller transaction.
		/// </summary>
		public virtual void 					Delete(int AuthUserID, CEAppSettings appSettings, Be.CEModelScreen1024s ModelScreen1024s) 
		{
			Delete (AuthUserID, appSettings, ModelScreen1024s, null);
		}

		/// <summary>
		/// Each entity is archived and logged in turn, then the collection is deleted in one
		/// data-access call; an empty collection skips the loop but still reaches that call and the
		/// commit.
		/// </summary>
		public virtual void 					Delete(int AuthUserID, CEAppSettings appSettings, Be.CEModelScreen1024s ModelScreen1024s, Dt.CConnectionTx cnnTx) 
		{
			cnnTx = Dt.CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach (Be.CEModelScreen1024 ModelScreen1024 in ModelScreen1024s)
				{
				
				
				
					// ShouldArchive is checked for each entity separately, so only some entities
					// in a batch may get archive entries.
					if (ModelScreen1024.ShouldArchive()) {
						Base.Business.Entities.CEArchive aArchive = new Base.Business.Entities.CEArchive(ModelScreen1024, Welravia.Library.Utils.CLibraryUtils.ForceInt(ModelScreen1024.TransactionID, 0), "Deleted");
						aArchive = new CSArchive().Save(AuthUserID, aArchive, "", cnnTx);
					}
					Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, ModelScreen1024, @"Deleted\");
	            	new CSArchive().LogArchives(AuthUserID, appSettings, ModelScreen1024, @"Deleted\", true, cnnTx);
				}
				// Runs once after the loop; a failure in any earlier iteration skips it and rolls
				// back the archive entries already saved.
				new Db.CDAModelScreen1024().Delete(AuthUserID, ModelScreen1024s, cnnTx);
				cnnTx.Commit();
				return;
			}
			catch (Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}
		
		#endregion
		
		#region GetByPrimaryKey
					
		/// <summary>
		/// Looks up one record by Screen_ID.
		/// </summary>
		public virtual Be.CEModelScreen1024			GetByPrimaryKey(int AuthUserID, Int32 Screen_ID) 
		{
			return new Db.CDAModelScreen1024().GetByPrimaryKey(AuthUserID, Screen_ID);
		}

		public virtual Be.CEModelScreen1024			GetByPrimaryKey(int AuthUserID, Int32 Screen_ID, bool Deep_Load) 
		{
			return new Db.CDAModelScreen1024().GetByPrimaryKey(AuthUserID, Screen_ID);
		}

		#endregion
		
		#region GetByForeignKey
		
		/// <summary>
		/// Parent_Screen_ID is nullable and is passed through as given.
		/// </summary>
		public virtual Be.CEModelScreen1024s		GetByForeignKey(int AuthUserID, int? Parent_Screen_ID)
		{
		  	// Sort column Nothing with ascending order and page size and page number both zero are
		  	// the defaults passed for an unsorted, unpaged call.
		  	return new Db.CDAModelScreen1024().GetByForeignKey(AuthUserID, Parent_Screen_ID, Be.enColModelScreen1024.Nothing, true, 0, 0);
		}
		
		public virtual Be.CEModelScreen1024s		GetByForeignKey(int AuthUserID, int? Parent_Screen_ID, Be.enColModelScreen1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
		  	return new Db.CDAModelScreen1024().GetByForeignKey(AuthUserID, Parent_Screen_ID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Keyword, PageSize and PageNum precede the sort arguments here, unlike GetByForeignKey.
		/// </summary>
		public virtual Be.CEModelScreen1024s		GetSearchByForeignKey(int AuthUserID, int? Parent_Screen_ID, string Keyword, int PageSize, int PageNum, Be.enColModelScreen1024 SortColumn, bool SortAscending)
		{
		  	return new Db.CDAModelScreen1024().GetSearchByForeignKey(AuthUserID, Parent_Screen_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		#endregion
		
		#region GetAll
		
		public virtual Be.CEModelScreen1024s 		GetAll(int AuthUserID) 
		{
			return new Db.CDAModelScreen1024().GetAll(AuthUserID);
		}

		#endregion
		
		#region Search

		/// <summary>
		/// Paged keyword search; GetSearchTop limits results to TopNum records instead.
		/// </summary>
		public virtual  Be.CEModelScreen1024s		GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
		  	return new Db.CDAModelScreen1024().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual  Be.CEModelScreen1024s		GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
		  	return new Db.CDAModelScreen1024().GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		#endregion
		
		#region Validate

		public virtual CValidationResult			Validate(int AuthUserID, Be.CEModelScreen1024 ModelScreen1024)
		{
			return new CValidationResult();
		}

		#endregion


		#region PerformAction

		/// <summary>
		/// These action forms call the data access object without a connection-transaction.
		/// </summary>
		public virtual Be.CEModelScreen1024             PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
		{
			return new Db.CDAModelScreen1024().PerformActionSingle(AuthUserID, action);
		}

		public virtual Be.CEModelScreen1024s            PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
		{
			return new Db.CDAModelScreen1024().PerformActionMultiple(AuthUserID, action);
		}

		public virtual Welravia.Library.Entities.CEntityBase      PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
		{
			return new Db.CDAModelScreen1024().PerformActionSingleCustom(AuthUserID, action);
		}

		public virtual Welravia.Library.Entities.CEntityArrayReturn     PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
		{
			return new Db.CDAModelScreen1024().PerformActionMultipleCustom(AuthUserID, action);
		}

		/// <summary>
		/// The caller's cnnTx is passed through, and no commit, rollback or close happens in this
		/// class, so the caller keeps control of the transaction.
		/// </summary>
		public virtual Welravia.Library.Entities.CEntityBase      PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Dt.CConnectionTx cnnTx)
		{
			return new Db.CDAModelScreen1024().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual Welravia.Library.Entities.CEntityArrayReturn     PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Dt.CConnectionTx cnnTx)
		{
			return new Db.CDAModelScreen1024().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		#endregion
	}
	#endregion
}

/*
 * Provides the service-layer operations for model scenario screen records, which are keyed by a
 * Scenario_ID and Screen_ID pair. Each method creates a new data access object and hands the work
 * to it. Save and Delete wrap the data-access call together with archive and log steps in a
 * connection-transaction obtained from GetConnectionTx. They commit on success, roll back and
 * rethrow on an exception, and close the transaction in a finally block. Reads, searches and
 * actions forward their arguments directly, without any transaction handling of their own. Shorter
 * overloads supply null for cnnTx and false for deepSave, then call the fullest overload.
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
    #region CSModelScenarioScreen1024Base

	public partial class CSModelScenarioScreen1024Base {
		#region Save
		
		/// <summary>
		/// Shortest Save form: passes a null cnnTx and deepSave false to the six-argument Save, so
		/// the work runs on whatever GetConnectionTx returns for null.
		/// </summary>
		public virtual Be.CEModelScenarioScreen1024 	Save(int AuthUserID, CEAppSettings appSettings, Be.CEModelScenarioScreen1024 ModelScenarioScreen1024, string saveComment) 
		{
			return Save (AuthUserID, appSettings, ModelScenarioScreen1024, saveComment, null, false);
		}

		/// <summary>
		/// Lets the caller choose deepSave while still passing a null cnnTx.
		/// </summary>
		public virtual Be.CEModelScenarioScreen1024 	Save(int AuthUserID, CEAppSettings appSettings, Be.CEModelScenarioScreen1024 ModelScenarioScreen1024, string saveComment, bool deepSave) 
		{
			return Save (AuthUserID, appSettings, ModelScenarioScreen1024, saveComment, null, deepSave);
		}
 
		/// <summary>
		/// Lets a caller run the save inside its own connection-transaction, with deepSave passed
		/// as false.
		/// </summary>
		public virtual Be.CEModelScenarioScreen1024 	Save(int AuthUserID, CEAppSettings appSettings, Be.CEModelScenarioScreen1024 ModelScenarioScreen1024, string saveComment, Dt.CConnectionTx cnnTx) 
		{
			return Save (AuthUserID, appSettings, ModelScenarioScreen1024, saveComment, cnnTx, false);
		}

		/// <summary>
		/// The entity returned by the data-access Save, not the one passed in, is the one archived
		/// and returned, so values set by the data layer are the ones recorded.
		/// </summary>
		public virtual Be.CEModelScenarioScreen1024 	Save(int AuthUserID, CEAppSettings appSettings, Be.CEModelScenarioScreen1024 ModelScenarioScreen1024, string saveComment, Dt.CConnectionTx cnnTx, bool deepSave) 
		{
			// Every later step, including the archive save, uses the object returned here, so the
			// data write and the archive entry are committed or rolled back together.
			cnnTx = Dt.CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				Be.CEModelScenarioScreen1024 ReModelScenarioScreen1024 = new Db.CDAModelScenarioScreen1024().Save(AuthUserID, ModelScenarioScreen1024, cnnTx);
				// An archive entry is written only when the saved entity reports it should be; its
				// TransactionID goes through ForceInt with 0 as the second argument, and
				// saveComment becomes the archive comment.
				if (ReModelScenarioScreen1024.ShouldArchive()) {
					Base.Business.Entities.CEArchive aArchive = new Base.Business.Entities.CEArchive(ReModelScenarioScreen1024, Welravia.Library.Utils.CLibraryUtils.ForceInt(ReModelScenarioScreen1024.TransactionID, 0), saveComment);
					aArchive = new CSArchive().Save(AuthUserID, aArchive, "", cnnTx);
				}
				// Commit happens only after the data write and any archive save have both returned
				// without throwing.
				cnnTx.Commit();
				return ReModelScenarioScreen1024;
			}
			catch (Exception ex)
			{
				// Any exception from the data write, the archive save or the commit lands here;
				// the transaction is rolled back and the exception is thrown on to the caller.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Runs after commit or rollback alike, so the connection-transaction is closed on
				// every exit path.
				cnnTx.Close();
			}
		}

		#endregion

		#region Delete
		
		/// <summary>
		/// Single-entity delete with no caller transaction: passes null as cnnTx.
		/// </summary>
		public virtual void 					Delete(int AuthUserID, CEAppSettings appSettings, Be.CEModelScenarioScreen1024 ModelScenarioScreen1024) 
		{
			Delete (AuthUserID, appSettings, ModelScenarioScreen1024, null);
		}

		/// <summary>
		/// Order matters here: the archive entry (comment "Deleted") and both log calls see the
		/// entity as passed in, before its row is removed, and the data steps share cnnTx.
		/// </summary>
		public virtual void 					Delete(int AuthUserID, CEAppSettings appSettings, Be.CEModelScenarioScreen1024 ModelScenarioScreen1024, Dt.CConnectionTx cnnTx) 
		{
			cnnTx = Dt.CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				if (ModelScenarioScreen1024.ShouldArchive()) {
					Base.Business.Entities.CEArchive aArchive = new Base.Business.Entities.CEArchive(ModelScenarioScreen1024, Welravia.Library.Utils.CLibraryUtils.ForceInt(ModelScenarioScreen1024.TransactionID, 0), "Deleted");
					aArchive = new CSArchive().Save(AuthUserID, aArchive, "", cnnTx);
				}
				// LogEntity receives appSettings but not cnnTx, while LogArchives receives both
				// and true as its fifth argument.
				Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, ModelScenarioScreen1024, @"Deleted\");
            	new CSArchive().LogArchives(AuthUserID, appSettings, ModelScenarioScreen1024, @"Deleted\", true, cnnTx);
				// The row is removed only after archiving and logging have succeeded; if this call
				// throws, the rollback below also undoes the archive save made on the same cnnTx.
				new Db.CDAModelScenarioScreen1024().Delete(AuthUserID, ModelScenarioScreen1024, cnnTx);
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
		/// Collection delete with no caller transaction: passes null as cnnTx.
		/// </summary>
		public virtual void 					Delete(int AuthUserID, CEAppSettings appSettings, Be.CEModelScenarioScreen1024s ModelScenarioScreen1024s) 
		{
			Delete (AuthUserID, appSettings, ModelScenarioScreen1024s, null);
		}

		/// <summary>
		/// Archiving and logging happen entity by entity in the loop, then one data-access Delete
		/// receives the whole collection; with an empty collection the loop does nothing and that
		/// Delete still runs before commit.
		/// </summary>
		public virtual void 					Delete(int AuthUserID, CEAppSettings appSettings, Be.CEModelScenarioScreen1024s ModelScenarioScreen1024s, Dt.CConnectionTx cnnTx) 
		{
			cnnTx = Dt.CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach (Be.CEModelScenarioScreen1024 ModelScenarioScreen1024 in ModelScenarioScreen1024s)
				{
				
				
				
					// Same archive rule as the single delete, applied to each entity in turn with
					// the comment "Deleted".
					if (ModelScenarioScreen1024.ShouldArchive()) {
						Base.Business.Entities.CEArchive aArchive = new Base.Business.Entities.CEArchive(ModelScenarioScreen1024, Welravia.Library.Utils.CLibraryUtils.ForceInt(ModelScenarioScreen1024.TransactionID, 0), "Deleted");
						aArchive = new CSArchive().Save(AuthUserID, aArchive, "", cnnTx);
					}
					Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, ModelScenarioScreen1024, @"Deleted\");
	            	new CSArchive().LogArchives(AuthUserID, appSettings, ModelScenarioScreen1024, @"Deleted\", true, cnnTx);
				}
				// The collection is deleted in one call only after every entity has been archived
				// and logged, so an exception for any entity rolls back the archive saves already
				// written on cnnTx.
				new Db.CDAModelScenarioScreen1024().Delete(AuthUserID, ModelScenarioScreen1024s, cnnTx);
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
		/// Looks up one record by its two-part key, Scenario_ID together with Screen_ID.
		/// </summary>
		public virtual Be.CEModelScenarioScreen1024			GetByPrimaryKey(int AuthUserID, Int32 Scenario_ID, Int32 Screen_ID) 
		{
			return new Db.CDAModelScenarioScreen1024().GetByPrimaryKey(AuthUserID, Scenario_ID, Screen_ID);
		}

		public virtual Be.CEModelScenarioScreen1024			GetByPrimaryKey(int AuthUserID, Int32 Scenario_ID, Int32 Screen_ID, bool Deep_Load) 
		{
			return new Db.CDAModelScenarioScreen1024().GetByPrimaryKey(AuthUserID, Scenario_ID, Screen_ID);
		}

		#endregion
		
		#region GetByForeignKey
		
		public virtual Be.CEModelScenarioScreen1024s		GetByForeignKey(int AuthUserID, int Scenario_ID, int Screen_ID)
		{
		  	// Default ordering and paging: sort column Nothing, ascending, and a page size and page
		  	// number of 0.
		  	return new Db.CDAModelScenarioScreen1024().GetByForeignKey(AuthUserID, Scenario_ID, Screen_ID, Be.enColModelScenarioScreen1024.Nothing, true, 0, 0);
		}
		
		/// <summary>
		/// Sorted and paged form; every argument is forwarded unchanged to the data access object.
		/// </summary>
		public virtual Be.CEModelScenarioScreen1024s		GetByForeignKey(int AuthUserID, int Scenario_ID, int Screen_ID, Be.enColModelScenarioScreen1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
		  	return new Db.CDAModelScenarioScreen1024().GetByForeignKey(AuthUserID, Scenario_ID, Screen_ID, SortColumn, SortAscending, PageSize, PageNum);
		}

		/// <summary>
		/// Parameter order differs from GetByForeignKey: Keyword, PageSize and PageNum come before
		/// the sort column and direction, and the call keeps that order.
		/// </summary>
		public virtual Be.CEModelScenarioScreen1024s		GetSearchByForeignKey(int AuthUserID, int Scenario_ID, int Screen_ID, string Keyword, int PageSize, int PageNum, Be.enColModelScenarioScreen1024 SortColumn, bool SortAscending)
		{
		  	return new Db.CDAModelScenarioScreen1024().GetSearchByForeignKey(AuthUserID, Scenario_ID, Screen_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		#endregion
		
		#region GetAll
		
		public virtual Be.CEModelScenarioScreen1024s 		GetAll(int AuthUserID) 
		{
			return new Db.CDAModelScenarioScreen1024().GetAll(AuthUserID);
		}

		#endregion
		
		#region Search

		/// <summary>
		/// Keyword search paged by PageSize and PageNum; GetSearchTop below instead limits the
		/// result to TopNum records.
		/// </summary>
		public virtual  Be.CEModelScenarioScreen1024s		GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
		  	return new Db.CDAModelScenarioScreen1024().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}

		public virtual  Be.CEModelScenarioScreen1024s		GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
		  	return new Db.CDAModelScenarioScreen1024().GetSearchTop(AuthUserID, Keyword, TopNum);
		}

		#endregion
		
		#region Validate

		public virtual CValidationResult			Validate(int AuthUserID, Be.CEModelScenarioScreen1024 ModelScenarioScreen1024)
		{
			return new CValidationResult();
		}

		#endregion


		#region PerformAction

		/// <summary>
		/// These action forms call the data access object without a connection-transaction; Single
		/// returns one entity and Multiple a collection.
		/// </summary>
		public virtual Be.CEModelScenarioScreen1024           PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
		{
			return new Db.CDAModelScenarioScreen1024().PerformActionSingle(AuthUserID, action);
		}

		public virtual Be.CEModelScenarioScreen1024s          PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
		{
			return new Db.CDAModelScenarioScreen1024().PerformActionMultiple(AuthUserID, action);
		}

		public virtual Welravia.Library.Entities.CEntityBase      PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
		{
			return new Db.CDAModelScenarioScreen1024().PerformActionSingleCustom(AuthUserID, action);
		}

		public virtual Welravia.Library.Entities.CEntityArrayReturn     PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
		{
			return new Db.CDAModelScenarioScreen1024().PerformActionMultipleCustom(AuthUserID, action);
		}

		/// <summary>
		/// This form and the next hand the caller's cnnTx to the data access object; no commit,
		/// rollback or close happens in this class, so those stay with the caller.
		/// </summary>
		public virtual Welravia.Library.Entities.CEntityBase      PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Dt.CConnectionTx cnnTx)
		{
			return new Db.CDAModelScenarioScreen1024().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		public virtual Welravia.Library.Entities.CEntityArrayReturn     PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Dt.CConnectionTx cnnTx)
		{
			return new Db.CDAModelScenarioScreen1024().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}

		#endregion
	}
	#endregion
}

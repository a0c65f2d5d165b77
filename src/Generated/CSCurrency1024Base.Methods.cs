using System;
using Base.Business.Entities;
using Base.Business.Service;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess;

namespace Project1024.Business.Service.Generated
{
	/// <summary>
	/// This is the service layer between the Web application and the Data Access layer for the CECurrency1024 object.  The inheriting class can override the methods in this class to modify behavior.
	/// </summary>
	public partial class CSCurrency1024Base
	{

#region Default Service Layer methods

		public virtual CECurrency1024 Save(int AuthUserID,CEAppSettings appSettings,
		CECurrency1024 Currency1024,string saveComment)
		{
			return Save(AuthUserID,appSettings,Currency1024,saveComment,null,false);
		}
		
		public virtual CECurrency1024 Save(int AuthUserID,CEAppSettings appSettings,
		CECurrency1024 Currency1024,string saveComment,bool deepSave)
		{
			return Save(AuthUserID,appSettings,Currency1024,saveComment,null,deepSave);
		}
		
		public virtual CECurrency1024 Save(int AuthUserID,CEAppSettings appSettings,
		CECurrency1024 Currency1024,string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID,appSettings,Currency1024,saveComment,cnnTx,false);
		}

		public virtual CECurrency1024 Save(int AuthUserID,CEAppSettings appSettings,
		CECurrency1024 Currency1024,string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// Every later step takes this cnnTx, so the record save and its archive entry commit
			// or roll back together.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				// The archive is built from the returned entity, not the argument, so it reflects
				// what data access gave back after the save.
				CECurrency1024 returnCurrency1024 = new CDACurrency1024().Save(AuthUserID,Currency1024,cnnTx);

				// Only entities that report ShouldArchive get an archive entry. Others are saved
				// with no history row.
				if (returnCurrency1024.ShouldArchive())
				{
					// The transaction ID falls back to 0 when ForceInt cannot read it, so the
					// archive is still written. The caller's saveComment becomes the archive
					// comment.
					CEArchive archive = new CEArchive(returnCurrency1024, CLibraryUtils.ForceInt(returnCurrency1024.TransactionID,0), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Commit comes only after the archive save succeeds. An exception from either the
				// record save or the archive save skips this and goes to Rollback.
				cnnTx.Commit();

                return returnCurrency1024;
			}
			catch(Exception ex)
			{
				// Rollback undoes the record save and any archive entry written on this cnnTx
				// before the exception is rethrown.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Close runs on success and on failure, after Commit or Rollback, so the
				// connection is released on every path.
				cnnTx.Close();
			}
		}

		public virtual void Delete(int AuthUserID,CEAppSettings appSettings,CECurrency1024 Currency1024)
		{
			Delete(AuthUserID,appSettings,Currency1024,null);
		}
		
		public virtual void Delete(int AuthUserID,CEAppSettings appSettings,CECurrency1024 Currency1024,CConnectionTx cnnTx)
		{
			// Archive, log and delete all share this cnnTx, so a failure in any step rolls back
			// the others written through it.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Archiving must come before the delete, while the entity still holds its field
				// values. The comment is fixed as "Deleted".
				if (Currency1024.ShouldArchive())
				{
					//First, create an archive entry
					CEArchive archive = new CEArchive(Currency1024, CLibraryUtils.ForceInt(Currency1024.TransactionID,0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Log the archive string.  Do not use stored procedures, and don't archive again.  This is for efficiency since we
				//  don't have to retrieve all the fields.
				CLibraryUtils.LogEntity(appSettings, Currency1024, "Deleted\\");
				// LogArchives is passed the in-memory entity rather than data reloaded from
				// storage, as the note above says.
				new CSArchive().LogArchives(AuthUserID, appSettings, Currency1024, "Deleted\\", true, cnnTx);
				// The row is removed only after its archive and log steps have finished without
				// throwing.
				new CDACurrency1024().Delete(AuthUserID, Currency1024,cnnTx);

				cnnTx.Commit();
			}
			catch(Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}
			
		public virtual void Delete(int AuthUserID,CEAppSettings appSettings,CECurrency1024s Currency1024s)
		{
			Delete(AuthUserID,appSettings,Currency1024s,null);
		}
		
		public virtual void Delete(int AuthUserID,CEAppSettings appSettings,CECurrency1024s Currency1024s,CConnectionTx cnnTx)
		{
			// One transaction covers the whole collection. A failure on any item rolls back the
			// archives and the delete for all of them.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				//Archive deleted objects if needed.  Do not use stored procs - for efficiency.
				foreach(CECurrency1024 Currency1024 in Currency1024s)
				{
					// Each item decides for itself whether it is archived. The logging below runs
					// for every item either way.
					if (Currency1024.ShouldArchive())
					{
						CEArchive archive = new CEArchive(Currency1024, CLibraryUtils.ForceInt(Currency1024.TransactionID,0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					// Log the archive string.  Do not use stored procedures, and don't archive again.  This is for efficiency since we
					//  don't have to retrieve all the fields.
					CLibraryUtils.LogEntity(appSettings, Currency1024, "Deleted\\");
					new CSArchive().LogArchives(AuthUserID, appSettings, Currency1024, "Deleted\\", true, cnnTx);
				}

				// Delete object(s).
				new CDACurrency1024().Delete(AuthUserID, Currency1024s, cnnTx);

				// An empty collection still reaches Commit, with no archive or log calls made.
				cnnTx.Commit();
			}
			catch(Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}

		public virtual CECurrency1024 GetByPrimaryKey(int AuthUserID,int Currency_ID)
		{
			return new CDACurrency1024().GetByPrimaryKey(AuthUserID,Currency_ID);
		}
		
		public virtual CECurrency1024 GetByPrimaryKey(int AuthUserID,int Currency_ID, bool Deep_Load)
		{
			// Deep_Load is not passed on, so this overload returns the same result as the
			// two-argument one.
			return new CDACurrency1024().GetByPrimaryKey(AuthUserID,Currency_ID);
		}

		public virtual CECurrency1024s GetByForeignKey(int AuthUserID)
		{
			// Uses the default sort column, ascending order, and 0 for both page size and page
			// number.
			return new CDACurrency1024().GetByForeignKey(AuthUserID, default(enColCurrency1024), true, 0, 0);
		}

		public virtual CECurrency1024s GetByForeignKey(int AuthUserID, enColCurrency1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDACurrency1024().GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
		}

        public virtual CECurrency1024s GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, enColCurrency1024 SortColumn, bool SortAscending)
		{
            return new CDACurrency1024().GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CECurrency1024s GetAll(int AuthUserID)
		{
			return new CDACurrency1024().GetAll(AuthUserID);
		}
		
		public virtual CECurrency1024s GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDACurrency1024().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
		public virtual CECurrency1024s GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDACurrency1024().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		#endregion

		#region Custom methods
		
		/// <summary>
		/// Returns an empty result with no checks. Overrides in an inheriting class are where rules
		/// for this entity go.
		/// </summary>
		public virtual CValidationResult Validate(
			int AuthUserID,
			CECurrency1024 Currency1024)
		{
			return new CValidationResult();
		}
		
		/// <summary>
		/// This method performs a given Service Action and returns a single object.
		/// </summary>
		/// <param name="AuthUserID">The Authorized User ID.</param>
		/// <param name="appSettings">Application Settings.</param>
		/// <param name="action">The SaveAction to perform.</param>
		/// <returns>A CEntityBase object, or any child that implements it.</returns>
		public virtual CECurrency1024 PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// appSettings is accepted but not passed to data access.
			return new CDACurrency1024().PerformActionSingle(AuthUserID, action);
		}

		/// <summary>
		/// This method performs a given Service Action and returns a multiple objects.
		/// </summary>
		/// <param name="AuthUserID">The Authorized User ID.</param>
		/// <param name="appSettings">Application Settings.</param>
		/// <param name="action">The SaveAction to perform.</param>
		/// <returns>An Array of CEntityBase objects.</returns>
		public virtual CECurrency1024s PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDACurrency1024().PerformActionMultiple(AuthUserID, action);
		}

		/// <summary>
		/// This method performs a given Service Action and returns a single custom entity.
		/// </summary>
		/// <param name="AuthUserID">The Authorized User ID.</param>
		/// <param name="appSettings">Application Settings.</param>
		/// <param name="action">The SaveAction to perform.</param>
		/// <returns>A CEntityBase object.</returns>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// Passes a null connection, so this call does not take part in a caller's transaction.
			return new CDACurrency1024().PerformActionSingleCustom(AuthUserID, action, null);
		}

		/// <summary>
		/// This method performs a given Service Action and returns multiple custom entities.
		/// </summary>
		/// <param name="AuthUserID">The Authorized User ID.</param>
		/// <param name="appSettings">Application Settings.</param>
		/// <param name="action">The SaveAction to perform.</param>
		/// <returns>An array of CEntityBase objects.</returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDACurrency1024().PerformActionMultipleCustom(AuthUserID, action, null);
		}
	
		/// <summary>
		/// This method performs a given Service Action and returns a single custom entity.
		/// </summary>
		/// <param name="AuthUserID">The Authorized User ID.</param>
		/// <param name="appSettings">Application Settings.</param>
		/// <param name="action">The SaveAction to perform.</param>
		/// <returns>A CEntityBase object.</returns>
		public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			// Passes the caller's cnnTx straight through without committing or closing it here, so
			// the caller owns its lifetime.
			return new CDACurrency1024().PerformActionSingleCustom(AuthUserID, action, cnnTx);
		}

		/// <summary>
		/// This method performs a given Service Action and returns multiple custom entities.
		/// </summary>
		/// <param name="AuthUserID">The Authorized User ID.</param>
		/// <param name="appSettings">Application Settings.</param>
		/// <param name="action">The SaveAction to perform.</param>
		/// <returns>An array of CEntityBase objects.</returns>
		public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
		{
			return new CDACurrency1024().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}		


		#endregion
	} // End of Class CSCurrency1024Base
} // End of namespace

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
	/// This is the service layer between the Web application and the Data Access layer for the CEUserDetail1024 object.  The inheriting class can override the methods in this class to modify behavior.
	/// </summary>
	public partial class CSUserDetail1024Base
	{

#region Default Service Layer methods

		public virtual CEUserDetail1024 Save(int AuthUserID,CEAppSettings appSettings,
		CEUserDetail1024 UserDetail1024,string saveComment)
		{
			return Save(AuthUserID,appSettings,UserDetail1024,saveComment,null,false);
		}
		
		public virtual CEUserDetail1024 Save(int AuthUserID,CEAppSettings appSettings,
		CEUserDetail1024 UserDetail1024,string saveComment,bool deepSave)
		{
			return Save(AuthUserID,appSettings,UserDetail1024,saveComment,null,deepSave);
		}
		
		public virtual CEUserDetail1024 Save(int AuthUserID,CEAppSettings appSettings,
		CEUserDetail1024 UserDetail1024,string saveComment, CConnectionTx cnnTx)
		{
			return Save(AuthUserID,appSettings,UserDetail1024,saveComment,cnnTx,false);
		}

		public virtual CEUserDetail1024 Save(int AuthUserID,CEAppSettings appSettings,
		CEUserDetail1024 UserDetail1024,string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			// The record save and its archive entry both use this cnnTx, so they commit or roll
			// back as one unit.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);

			try
			{
				// The archive is built from the returned entity, so it records the state that data
				// access handed back after the save.
				CEUserDetail1024 returnUserDetail1024 = new CDAUserDetail1024().Save(AuthUserID,UserDetail1024,cnnTx);

				// Only entities whose ShouldArchive returns true get an archive entry. Others are
				// saved without one.
				if (returnUserDetail1024.ShouldArchive())
				{
					// A TransactionID that ForceInt cannot read becomes 0, so the archive is still
					// written. The caller's saveComment is stored with it.
					CEArchive archive = new CEArchive(returnUserDetail1024, CLibraryUtils.ForceInt(returnUserDetail1024.TransactionID,0), saveComment);
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Reached only when both the record save and the archive save succeed. Any
				// exception goes to Rollback instead.
				cnnTx.Commit();

                return returnUserDetail1024;
			}
			catch(Exception ex)
			{
				// Rollback undoes the record save and any archive row written on this cnnTx, then
				// the exception is rethrown to the caller.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				// Runs after both Commit and Rollback, so the connection is closed on every path.
				cnnTx.Close();
			}
		}

		public virtual void Delete(int AuthUserID,CEAppSettings appSettings,CEUserDetail1024 UserDetail1024)
		{
			Delete(AuthUserID,appSettings,UserDetail1024,null);
		}
		
		public virtual void Delete(int AuthUserID,CEAppSettings appSettings,CEUserDetail1024 UserDetail1024,CConnectionTx cnnTx)
		{
			// Archive, log and delete share this cnnTx. A failure in a later step also undoes the
			// archive row already written.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// The archive entry must be made before the delete, while the entity still has its
				// fields. It is always labelled "Deleted".
				if (UserDetail1024.ShouldArchive())
				{
					//First, create an archive entry
					CEArchive archive = new CEArchive(UserDetail1024, CLibraryUtils.ForceInt(UserDetail1024.TransactionID,0), "Deleted");
					archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
				}

				// Log the archive string.  Do not use stored procedures, and don't archive again.  This is for efficiency since we
				//  don't have to retrieve all the fields.
				CLibraryUtils.LogEntity(appSettings, UserDetail1024, "Deleted\\");
				// Works from the in-memory entity, as the note above says, instead of loading the
				// record again.
				new CSArchive().LogArchives(AuthUserID, appSettings, UserDetail1024, "Deleted\\", true, cnnTx);
				// The row is deleted last, after its archive and log calls have finished without
				// throwing.
				new CDAUserDetail1024().Delete(AuthUserID, UserDetail1024,cnnTx);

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
			
		public virtual void Delete(int AuthUserID,CEAppSettings appSettings,CEUserDetail1024s UserDetail1024s)
		{
			Delete(AuthUserID,appSettings,UserDetail1024s,null);
		}
		
		public virtual void Delete(int AuthUserID,CEAppSettings appSettings,CEUserDetail1024s UserDetail1024s,CConnectionTx cnnTx)
		{
			// A single transaction spans every item. An exception on one item rolls back the
			// archives and the delete for the whole collection.
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				//Archive deleted objects if needed.  Do not use stored procs - for efficiency.
				foreach(CEUserDetail1024 UserDetail1024 in UserDetail1024s)
				{
					// ShouldArchive is checked per item. Items that skip the archive entry are
					// still logged.
					if (UserDetail1024.ShouldArchive())
					{
						CEArchive archive = new CEArchive(UserDetail1024, CLibraryUtils.ForceInt(UserDetail1024.TransactionID,0), "Deleted");
						archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
					}
					// Log the archive string.  Do not use stored procedures, and don't archive again.  This is for efficiency since we
					//  don't have to retrieve all the fields.
					CLibraryUtils.LogEntity(appSettings, UserDetail1024, "Deleted\\");
					// Logging happens inside the loop before any row is deleted. The collection is
					// then deleted in one data access call.
					new CSArchive().LogArchives(AuthUserID, appSettings, UserDetail1024, "Deleted\\", true, cnnTx);
				}

				// Delete object(s).
				new CDAUserDetail1024().Delete(AuthUserID, UserDetail1024s, cnnTx);

				// With an empty collection this commits without any archive or log work.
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

		public virtual CEUserDetail1024 GetByPrimaryKey(int AuthUserID,int User_ID)
		{
			return new CDAUserDetail1024().GetByPrimaryKey(AuthUserID,User_ID);
		}
		
		public virtual CEUserDetail1024 GetByPrimaryKey(int AuthUserID,int User_ID, bool Deep_Load)
		{
			// Deep_Load is ignored here, so the result matches the two-argument overload.
			return new CDAUserDetail1024().GetByPrimaryKey(AuthUserID,User_ID);
		}

		/// <summary>
		/// The nullable ID filters are passed through unchanged, along with User_ID.
		/// </summary>
		public virtual CEUserDetail1024s GetByForeignKey(int AuthUserID, int User_ID, Int32? AccountStatus_ID,Int32? Country_ID,Int32? Language_ID)
		{
			// Uses the default sort column, ascending order, and 0 for both page size and page
			// number.
			return new CDAUserDetail1024().GetByForeignKey(AuthUserID, User_ID, AccountStatus_ID, Country_ID, Language_ID, default(enColUserDetail1024), true, 0, 0);
		}

		public virtual CEUserDetail1024s GetByForeignKey(int AuthUserID, int User_ID, Int32? AccountStatus_ID,Int32? Country_ID,Int32? Language_ID, enColUserDetail1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
			return new CDAUserDetail1024().GetByForeignKey(AuthUserID, User_ID, AccountStatus_ID, Country_ID, Language_ID, SortColumn, SortAscending, PageSize, PageNum);
		}

		public virtual CEUserDetail1024s GetSearchByForeignKey(int AuthUserID, int User_ID, Int32? AccountStatus_ID,Int32? Country_ID,Int32? Language_ID, string Keyword, int PageSize, int PageNum, enColUserDetail1024 SortColumn, bool SortAscending)
		{
			return new CDAUserDetail1024().GetSearchByForeignKey(AuthUserID, User_ID, AccountStatus_ID, Country_ID, Language_ID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}

		public virtual CEUserDetail1024s GetAll(int AuthUserID)
		{
			return new CDAUserDetail1024().GetAll(AuthUserID);
		}
		
		public virtual CEUserDetail1024s GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
		{
			return new CDAUserDetail1024().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
		}
		
		public virtual CEUserDetail1024s GetSearchTop(int AuthUserID, string Keyword, int TopNum)
		{
			return new CDAUserDetail1024().GetSearchTop(AuthUserID, Keyword, TopNum);
		}
		#endregion

		#region Custom methods
		
		/// <summary>
		/// Always returns an empty result. An inheriting class overrides this to add checks for the
		/// entity.
		/// </summary>
		public virtual CValidationResult Validate(
			int AuthUserID,
			CEUserDetail1024 UserDetail1024)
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
		public virtual CEUserDetail1024 PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			// appSettings is accepted but not forwarded to data access.
			return new CDAUserDetail1024().PerformActionSingle(AuthUserID, action);
		}

		/// <summary>
		/// This method performs a given Service Action and returns a multiple objects.
		/// </summary>
		/// <param name="AuthUserID">The Authorized User ID.</param>
		/// <param name="appSettings">Application Settings.</param>
		/// <param name="action">The SaveAction to perform.</param>
		/// <returns>An Array of CEntityBase objects.</returns>
		public virtual CEUserDetail1024s PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
		{
			return new CDAUserDetail1024().PerformActionMultiple(AuthUserID, action);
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
			// A null connection is passed, so this runs outside any caller transaction.
			return new CDAUserDetail1024().PerformActionSingleCustom(AuthUserID, action, null);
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
			return new CDAUserDetail1024().PerformActionMultipleCustom(AuthUserID, action, null);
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
			// The caller's cnnTx is passed through untouched. Nothing here commits or closes it,
			// so the caller must do both.
			return new CDAUserDetail1024().PerformActionSingleCustom(AuthUserID, action, cnnTx);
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
			return new CDAUserDetail1024().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
		}		


		#endregion
	} // End of Class CSUserDetail1024Base
} // End of namespace

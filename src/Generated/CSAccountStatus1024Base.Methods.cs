using System;
using Welravia.Library.Entities;

namespace Project1024.Business.Service.Generated
{
    /// <summary>
    /// This object represents the properties and methodss of a AccountStatus1024Service.
    /// </summary>
    public partial class CSAccountStatus1024Base
    {
        /// <summary>
        /// this method Saves the provided information to the database by either updating an existing record or creating a new one.
        /// This method will save provided data, instantiate required sub services, and commit the transaction when the chain is completed.
        /// The save service will attempt to intelligently update rows that have changed, and create rows that are new. It will evaluate
        /// the state of the entity and decide whether to save it or not.
        /// </summary>
        /// <param name="AuthUserID">The user ID to create logs with.</param>
        /// <param name="AccountStatus1024">Information of the Entity to Save.</param>
        /// <param name="saveComment">Comment for reason of save for logging and archiving.</param>
        /// <returns>The Entity that was just saved.</returns>
        public virtual Project1024.Business.Entities.CEAccountStatus1024 Save(int AuthUserID, CEAppSettings appSettings, Project1024.Business.Entities.CEAccountStatus1024 AccountStatus1024, string saveComment)
        {
            // Passing null asks the full overload to obtain its own transaction, which it then
            // commits and closes.
            return this.Save(AuthUserID, appSettings, AccountStatus1024, saveComment, null, false);
        }
        
        /// <summary>
        /// this method Saves the provided information to the database by either updating an existing record or creating a new one.
        /// This method will save provided data, instantiate required sub services, and commit the transaction when the chain is completed.
        /// The save service will attempt to intelligently update rows that have changed, and create rows that are new. It will evaluate
        /// the state of the entity and decide whether to save it or not.
        /// </summary>
        /// <param name="AuthUserID">The user ID to create logs with.</param>
        /// <param name="AccountStatus1024">Information of the Entity to Save.</param>
        /// <param name="saveComment">Comment for reason of save for logging and archiving.</param>
        /// <param name="deepSave">Do you want to deep save the entity.</param>
        /// <returns>The Entity that was just saved.</returns>
        public virtual Project1024.Business.Entities.CEAccountStatus1024 Save(int AuthUserID, CEAppSettings appSettings, Project1024.Business.Entities.CEAccountStatus1024 AccountStatus1024, string saveComment, bool deepSave)
        {
            return this.Save(AuthUserID, appSettings, AccountStatus1024, saveComment, null, deepSave);
        }
        /// <summary>
        /// this method Saves the provided information to the database by either updating an existing record or creating a new one.
        /// This method will save provided data, instantiate required sub services, and commit the transaction when the chain is completed.
        /// The save service will attempt to intelligently update rows that have changed, and create rows that are new. It will evaluate
        /// the state of the entity and decide whether to save it or not.
        /// </summary>
        /// <param name="AuthUserID">The user ID to create logs with.</param>
        /// <param name="AccountStatus1024">Information of the Entity to Save.</param>
        /// <param name="saveComment">Comment for reason of save for logging and archiving.</param>
        /// <param name="cnnTx">Transaction to be used by the service to commit to a database.</param>
        /// <returns>The Entity that was just saved.</returns>
        public virtual Project1024.Business.Entities.CEAccountStatus1024 Save(int AuthUserID, CEAppSettings appSettings, Project1024.Business.Entities.CEAccountStatus1024 AccountStatus1024, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            // The caller's transaction is used for the save, and the full overload commits and
            // closes it.
            return this.Save(AuthUserID, appSettings, AccountStatus1024, saveComment, cnnTx, false);
        }
        /// <summary>
        /// this method Saves the provided information to the database by either updating an existing record or creating a new one.
        /// This method will save provided data, instantiate required sub services, and commit the transaction when the chain is completed.
        /// The save service will attempt to intelligently update rows that have changed, and create rows that are new. It will evaluate
        /// the state of the entity and decide whether to save it or not.
        /// </summary>
        /// <param name="AuthUserID">The user ID to create logs with.</param>
        /// <param name="AccountStatus1024">Information of the Entity to Save.</param>
        /// <param name="saveComment">Comment for reason of save for logging and archiving.</param>
        /// <param name="cnnTx">Transaction to be used by the service to commit to a database.</param>
        /// <param name="deepSave">Do you want to deep save the entity.</param>
        /// <returns>The Entity that was just saved.</returns>
        public virtual Project1024.Business.Entities.CEAccountStatus1024 Save(int AuthUserID, CEAppSettings appSettings, Project1024.Business.Entities.CEAccountStatus1024 AccountStatus1024, string saveComment, Welravia.Web.Utils.CConnectionTx cnnTx, bool deepSave)
        {
            // When cnnTx is null a transaction is obtained here; when the caller passes one, this
            // method still commits and closes it, so a caller that needs more work in the same
            // transaction must finish it before calling.
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
                
                
                // The data access layer decides between insert and update; the entity it returns,
                // not the argument, is the one archived and returned, so keys assigned on insert
                // are present in the archive.
                Project1024.Business.Entities.CEAccountStatus1024 retVal = daAccountStatus1024.Save(AuthUserID, AccountStatus1024, cnnTx);
                
                // Archiving runs only when the saved entity asks for it, and it uses the same
                // transaction, so the archive and the save commit or roll back together.
                if (retVal.ShouldArchive())
                {
                    // Create an Archive Entitiy
					Base.Business.Entities.CEArchive Archive = new Base.Business.Entities.CEArchive(retVal, Welravia.Library.Utils.CLibraryUtils.ForceInt(retVal.TransactionID,0), saveComment);
	                    
	                // Save the Archive
	                Project1024.Business.Service.CSArchive serviceArchive = new CSArchive();
	        		// The archive gets an empty comment of its own; the caller's saveComment is
	        		// carried inside the archive entity instead.
	        		Archive = serviceArchive.Save(AuthUserID, Archive, "", cnnTx);
                }
                
                // Commit happens only after both the save and the optional archive succeed; any
                // exception before this point reaches the rollback below.
                cnnTx.Commit();
                
                return retVal;
            }
            catch (Exception ex)
            {
                // Rollback undoes the save and the archive together, and the exception is then
                // rethrown so the caller still sees the failure.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                // Close runs on success and failure alike, so the transaction cannot be reused
                // after this method returns, even one the caller passed in.
                cnnTx.Close();
            }
        }
        /// <summary>
        /// This method Deletes the provided information from the database.
        /// The Delete method is only supported with a Primary Key and removes a row from the database based on the primary key provided.
        /// if the entitiy is capable of archiving it will create an archive on the record with the comments provided.
        /// This method utilizes the Data Access Service to delete the object from the database.
        /// The method will instantiate sub services and commit all changes automatically, or rollback if fails.
        /// </summary>
        /// <param name="AuthUserID">The user ID to create logs with.</param>
        /// <param name="AccountStatus1024">entitiy to base the logging and archiving on.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Project1024.Business.Entities.CEAccountStatus1024 AccountStatus1024)
        {
            // Passing null lets the full overload obtain a transaction of its own.
            this.Delete(AuthUserID, appSettings, AccountStatus1024, null);
        }
        /// <summary>
        /// This method Deletes the provided information from the database.
        /// The Delete method is only supported with a Primary Key and removes a row from the database based on the primary key provided.
        /// if the entitiy is capable of archiving it will create an archive on the record with the comments provided.
        /// This method utilizes the Data Access Service to delete the object from the database.
        /// The method will instantiate sub services and commit all changes automatically, or rollback if fails.
        /// </summary>
        /// <param name="AuthUserID">The user ID to create logs with.</param>
        /// <param name="AccountStatus1024">entitiy to base the logging and archiving on.</param>
        /// <param name="cnnTx">Transaction to be used by the service to commit to a database.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Project1024.Business.Entities.CEAccountStatus1024 AccountStatus1024, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            // As in Save, a transaction passed in by the caller is committed and closed by this
            // method.
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Deletes are archived with the fixed comment "Deleted" instead of a
                // caller-supplied one.
                if (AccountStatus1024.ShouldArchive())
                {
                    // Create an Archive Entitiy
                    Base.Business.Entities.CEArchive Archive = new Base.Business.Entities.CEArchive(AccountStatus1024, Welravia.Library.Utils.CLibraryUtils.ForceInt(AccountStatus1024.TransactionID,0), "Deleted");
                    
                    // Save the Archive
                    Project1024.Business.Service.CSArchive serviceArchive = new CSArchive();
            		Archive = serviceArchive.Save(AuthUserID, Archive, "", cnnTx);
                }
                
                // Log the Deleted Entity
                Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, AccountStatus1024, @"Deleted\");
                
                // Log any Archived Request
                Project1024.Business.Service.CSArchive svArchive = new CSArchive();
                // The final true and the same cnnTx keep archive logging inside this delete's
                // transaction, so a rollback below also discards what this step wrote to the
                // database.
                svArchive.LogArchives(AuthUserID, appSettings, AccountStatus1024, @"Deleted\", true, cnnTx);
                
                Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
                // Deletion comes last so that the archive row and the logs are written while the
                // record still exists, and all of them share this transaction and are undone
                // together if this call fails.
                daAccountStatus1024.Delete(AuthUserID, AccountStatus1024, cnnTx);
                
                cnnTx.Commit();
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
        /// This method deletes a list of entities from the database based on a collection of primary keys.
        /// This method utilizes the Delete method for each entity which handles the archiving and logging.
        /// This method will automatically instantiate all required sub services and commit all changes, otherwise rolls back changes.
        /// </summary>
        /// <param name="AuthUserID">The user ID to create logs with.</param>
        /// <param name="AccountStatus1024s">The list of entities to base the logging and archiving on.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Project1024.Business.Entities.CEAccountStatus1024s AccountStatus1024s)
        {
            // Passing null lets the full overload obtain one transaction for the whole list.
            this.Delete(AuthUserID, appSettings, AccountStatus1024s, null);
        }
        
        /// <summary>
        /// This method deletes a list of entities from the database based on a collection of primary keys.
        /// This method utilizes the Delete method for each entity which handles the archiving and logging.
        /// This method will automatically instantiate all required sub services and commit all changes, otherwise rolls back changes.
        /// </summary>
        /// <param name="AuthUserID">The user ID to create logs with.</param>
        /// <param name="AccountStatus1024s">The list of entities to base the logging and archiving on.</param>
        /// <param name="cnnTx">Transaction to be used by the service to commit to a database.</param>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, Project1024.Business.Entities.CEAccountStatus1024s AccountStatus1024s, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            // One transaction covers the whole list, so either every entity is archived, logged
            // and deleted, or none are.
            cnnTx = Welravia.Web.Utils.CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // An empty list archives and logs nothing but still reaches the delete call and
                // the commit.
                foreach (Project1024.Business.Entities.CEAccountStatus1024 accountstatus1024 in AccountStatus1024s)
                {
                    // Each entity decides for itself whether it is archived, so a list may mix
                    // archived and unarchived records.
                    if (accountstatus1024.ShouldArchive())
                    {
                        // Create an Archive Entitiy
                        Base.Business.Entities.CEArchive Archive = new Base.Business.Entities.CEArchive(accountstatus1024, Welravia.Library.Utils.CLibraryUtils.ForceInt(accountstatus1024.TransactionID,0), "Deleted");
    
                        // Save the Archive
                        Project1024.Business.Service.CSArchive serviceArchive = new CSArchive();
            			Archive = serviceArchive.Save(AuthUserID, Archive, "", cnnTx);
                    }
                    
                    // Log the Deleted Entity
                    Welravia.Library.Utils.CLibraryUtils.LogEntity(appSettings, accountstatus1024, @"Deleted\");
                    
                    // Log any Archived Request
                    Project1024.Business.Service.CSArchive svArchive = new CSArchive();
                    // Per-entity archive logging uses the shared transaction, so its writes are
                    // undone with the rest on any failure.
                    svArchive.LogArchives(AuthUserID, appSettings, accountstatus1024, @"Deleted\", true, cnnTx);
                }

                Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
                // The rows are removed in one call only after every entity in the list has been
                // archived and logged, so an archive or logging failure on any entry rolls back
                // before anything is deleted.
                daAccountStatus1024.Delete(AuthUserID, AccountStatus1024s, cnnTx);
                cnnTx.Commit();

            }
            catch (Exception ex)
            {
                // A failure on any entity rolls back the archives written for the entries before
                // it as well.
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                cnnTx.Close();
            }
        }
        /// <summary>
        ///  This method returns one entity from the database based on the provided primary key.
        /// </summary>
        /// <param name="AuthUserID">The user id to put in the logs.</param>
        /// <param name="AccountStatus_ID">The primary key to look up the entity for.</param>
        public virtual Project1024.Business.Entities.CEAccountStatus1024 GetByPrimaryKey(int AuthUserID, Int32 AccountStatus_ID)
        {
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            return daAccountStatus1024.GetByPrimaryKey(AuthUserID, AccountStatus_ID);
        }
        
		/// <summary>
		///  This method returns one entity from the database based on the provided primary key.
		/// </summary>
		/// <param name="AuthUserID">The user id to put in the logs.</param>
		/// <param name="AccountStatus_ID">The primary key to look up the entity for.</param>
		/// <param name="Deep_Load">Optional parameter used to instruct the service to instantiate and load related objects.</param>
		public virtual Project1024.Business.Entities.CEAccountStatus1024 GetByPrimaryKey(int AuthUserID, Int32 AccountStatus_ID, bool Deep_Load)
		{
		    Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
		    // Deep_Load is not passed on, so this returns the same result as the two-argument
		    // overload.
		    return daAccountStatus1024.GetByPrimaryKey(AuthUserID, AccountStatus_ID);
		}
        /// <summary>
		///  This method returns a list of entities based on a foreign key provided.
		/// </summary>
		/// <param name="AuthUserID">The user id to put in the logs.</param>
		public virtual Project1024.Business.Entities.CEAccountStatus1024s GetByForeignKey(int AuthUserID)
		{
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            // Sort column Nothing, ascending, with page size 0 and page number 0 are passed as the
            // defaults for an unpaged, unsorted request; how the data layer reads a page size of 0
            // is decided there.
            return daAccountStatus1024.GetByForeignKey(AuthUserID, Project1024.Business.Entities.enColAccountStatus1024.Nothing, true, 0, 0);
		}
		
        /// <summary>
		///  This method returns a list of entities based on a foreign key provided.
		/// </summary>
		/// <param name="AuthUserID">The user id to put in the logs.</param>
		/// <param name="SortColumn">The column to sort on.</param>
		/// <param name="SortAscending">Determines the sorting order ascending or descending.</param>
		/// <param name="PageSize">The arraylist will contain this many entities.</param>
		/// <param name="PageNum">Determines the page of entities, with page size records per page.</param>
		public virtual Project1024.Business.Entities.CEAccountStatus1024s GetByForeignKey(int AuthUserID, Project1024.Business.Entities.enColAccountStatus1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
		{
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            // Sorting and paging are applied by the data access layer; this method only forwards
            // the values.
            return daAccountStatus1024.GetByForeignKey(AuthUserID, SortColumn, SortAscending, PageSize, PageNum);
		}
		/// <summary>
		///  This method retrieves a collection of entities from a database based on the parameters provided.
		/// It's designed to return a subset of entities if the results are large enough,
		/// providing the ability to return page by page results so as to not inundate the system with to much information at once.
		/// </summary>
		/// <param name="AuthUserID">The user id to put in the logs.</param>
		/// <param name="Keyword">The word or phrase to search for in the dataset.</param>
		/// <param name="PageSize">The arraylist will contain this many entities.</param>
		/// <param name="PageNum">Determines the page of entities, with page size records per page.</param>
		/// <param name="SortColumn">The column to sort on.</param>
		/// <param name="SortAscending">Determines the sorting order ascending or descending.</param>
		public virtual Project1024.Business.Entities.CEAccountStatus1024s GetSearchByForeignKey(int AuthUserID, string Keyword, int PageSize, int PageNum, Project1024.Business.Entities.enColAccountStatus1024 SortColumn, bool SortAscending)
		{
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            // The keyword and paging values are forwarded unchanged; empty or null keywords are
            // handled by the data access layer.
            return daAccountStatus1024.GetSearchByForeignKey(AuthUserID, Keyword, PageSize, PageNum, SortColumn, SortAscending);
		}
        /// <summary>
        /// This method returns all the entites from the table.
        /// </summary>
        /// <param name="AuthUserID">The user id, used to provide logging by user.</param>
        public virtual Project1024.Business.Entities.CEAccountStatus1024s GetAll(int AuthUserID)
        {
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            return daAccountStatus1024.GetAll(AuthUserID);
        }
        
        /// <summary>
        /// This method returns a page of the entities matching the keyword.
        /// </summary>
        /// <param name="AuthUserID">The user id, used to provide logging by user.</param>
        public virtual Project1024.Business.Entities.CEAccountStatus1024s GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            // PageSize and PageNum are forwarded as given, with no range check here.
            return daAccountStatus1024.GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }
        
        /// <summary>
        /// This method returns the top entities matching the keyword.
        /// </summary>
        /// <param name="AuthUserID">The user id, used to provide logging by user.</param>
        public virtual Project1024.Business.Entities.CEAccountStatus1024s GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            // TopNum limits the number of rows returned and is forwarded unchanged.
            return daAccountStatus1024.GetSearchTop(AuthUserID, Keyword, TopNum);
        }
        
        /// <summary>
        /// This method is designed to validate that the data in the entity is correct before it is utilized for save or delete. Specifically by the
        /// Save and Delete methods, this method will automatically be called and determine what action should be taken as a result of the validate.
        /// When the validation fails the affected fields can be specified along with an error code to describe why it failed.
        /// </summary>
        /// <param name="AuthUserID">User ID of the person who's calling this method.</param>
        /// <param name="AccountStatus1024">Entities object to validate</param>
        public virtual CValidationResult Validate(int AuthUserID, Project1024.Business.Entities.CEAccountStatus1024 AccountStatus1024)
        {
            // An empty result is returned, so validation never reports a problem unless a derived
            // class overrides this method.
            return new CValidationResult();
        }
        
        /// <summary>
        /// This method performs a custom action that is determined within the Dal class.
        /// The action is created on the entity and passed to the service to be performed.
        /// This method handles only single return values.
        /// </summary>
        /// <param name="AuthUserID">The user id to put in the logs.</param>
        /// <param name="action">The Action to perform on the entity, once performed the entity properties should be filled with the results.</param>
        public virtual Project1024.Business.Entities.CEAccountStatus1024 PerformActionSingle(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            // Unlike the save and delete paths, no transaction is opened here; the data access
            // layer runs the action on its own connection.
            return daAccountStatus1024.PerformActionSingle(AuthUserID, action);
        }
        
        /// <summary>
        /// This method performs a custom action that is determined within the Dal class.
        /// The action is created on the entity and passed to the service to be performed.
        /// This method handles only multiple return values.
        /// </summary>
        /// <param name="AuthUserID">The user id to put in the logs.</param>
        /// <param name="action">The Action to perform on the entity, once performed the entity properties should be filled with the results.</param>
        public virtual Project1024.Business.Entities.CEAccountStatus1024s PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            return daAccountStatus1024.PerformActionMultiple(AuthUserID, action);
        }
        /// <summary>
        /// This method performs a custom action that is determined within the Dal class.
        /// The action is created on the entity and passed to the service to be performed.
        /// This method handles only single return values of the type Welravia.Library.Entities.CEntityBase.
        /// </summary>
        /// <param name="AuthUserID">The user id to put in the logs.</param>
        /// <param name="action">The Action to perform on the entity, once performed the entity properties should be filled with the results.</param>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            // Passing null for the transaction leaves connection handling to the data access
            // layer.
            return daAccountStatus1024.PerformActionSingleCustom(AuthUserID, action, null);
        }
        /// <summary>
        /// This method performs a custom action that is determined within the Dal class.
        /// The action is created on the entity and passed to the service to be performed.
        /// This method handles multiple return values of the type Welravia.Library.Entities.CEntityBase.
        /// </summary>
        /// <param name="AuthUserID">The user id to put in the logs.</param>
        /// <param name="action">The Action to perform on the entity, once performed the entity properties should be filled with the results.</param>
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action)
        {
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            // Passing null for the transaction leaves connection handling to the data access
            // layer.
            return daAccountStatus1024.PerformActionMultipleCustom(AuthUserID, action, null);
        }
        /// <summary>
        /// This method performs a custom action that is determined within the Dal class.
        /// The action is created on the entity and passed to the service to be performed.
        /// This method handles only single return values of the type Welravia.Library.Entities.CEntityBase.
        /// </summary>
        /// <param name="AuthUserID">The user id to put in the logs.</param>
        /// <param name="action">The Action to perform on the entity, once performed the entity properties should be filled with the results.</param>
        /// <param name="cnnTx">Transaction to be used by the service to commit to a database.</param>
        public virtual Welravia.Library.Entities.CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            // The caller's transaction is passed through and is neither committed nor closed here,
            // so the caller keeps ownership of it.
            return daAccountStatus1024.PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }
        /// <summary>
        /// This method performs a custom action that is determined within the Dal class.
        /// The action is created on the entity and passed to the service to be performed.
        /// This method handles multiple return values of the type Welravia.Library.Entities.CEntityBase.
        /// </summary>
        /// <param name="AuthUserID">The user id to put in the logs.</param>
        /// <param name="action">The Action to perform on the entity, once performed the entity properties should be filled with the results.</param>
        /// <param name="cnnTx">Transaction to be used by the service to commit to a database.</param>
        public virtual Welravia.Library.Entities.CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, Welravia.Library.Entities.IServiceAction action, Welravia.Web.Utils.CConnectionTx cnnTx)
        {
            Project1024.Data.DataAccess.CDAAccountStatus1024 daAccountStatus1024 = new Project1024.Data.DataAccess.CDAAccountStatus1024();
            // The caller's transaction is passed through and is neither committed nor closed here,
            // so the caller keeps ownership of it.
            return daAccountStatus1024.PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        
    }
}

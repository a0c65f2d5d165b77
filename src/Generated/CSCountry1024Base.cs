/*
 * Provides the service layer for country records on top of CDACountry1024, adding transaction
 * handling, archive records and delete logging. The shorter Save and Delete overloads forward to a
 * full overload, passing null for any connection they lack and false for deepSave. Each full
 * overload gets its connection from CConnectionTx.GetConnectionTx and does its work on that
 * connection. It then commits, or rolls back and rethrows, and closes it in finally. Archive
 * records go through CSArchive on the same connection whenever the entity's ShouldArchive returns
 * true. The read and PerformAction methods call a fresh CDACountry1024 directly, with no
 * transaction of their own.
 */
using System;
using System.Data.SqlClient;
using Project1024.Business.Entities;
using Project1024.Business.Entities.Service;
using Project1024.Data.DataAccess;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Library;
using Welravia.Web.Utils;
using Base.Business.Entities;

namespace Project1024.Business.Service.Generated
{
    public class CSCountry1024Base
    {

        #region Public Methods

        /// <summary>
        /// This method will save the entity based on whether it is 
        /// a new entity (no primary key) or not
        /// </summary>
        /// <param name="Country1024"></param>
        /// <returns></returns>
        public virtual CECountry1024 Save(int AuthUserID, CEAppSettings appSettings, CECountry1024 Country1024, string saveComment)
        {
            // Passes null for the connection and false for deepSave.
            return Save(AuthUserID, appSettings, Country1024, saveComment, null, false);
        }

        public virtual CECountry1024 Save(int AuthUserID, CEAppSettings appSettings, CECountry1024 Country1024, string saveComment, bool deepSave)
        {
            // Passes null for the connection and keeps the caller's deepSave.
            return Save(AuthUserID, appSettings, Country1024, saveComment, null, deepSave);
        }

        public virtual CECountry1024 Save(int AuthUserID, CEAppSettings appSettings, CECountry1024 Country1024, string saveComment, CConnectionTx cnnTx)
        {
            // Uses the caller's connection and false for deepSave.
            return Save(AuthUserID, appSettings, Country1024, saveComment, cnnTx, false);
        }

        /// <summary>
        /// deepSave is accepted but not passed to data access; only the single entity row is saved.
        /// </summary>
        public virtual CECountry1024 Save(int AuthUserID, CEAppSettings appSettings, CECountry1024 Country1024, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {

                CECountry1024 savedEntity = new CDACountry1024().Save(AuthUserID, Country1024, cnnTx);

                // The archive is built from the saved entity, not the input, so it records what
                // data access returned. The TransactionID is converted with
                // CLibraryUtils.ForceInt, with 0 as the second argument. The archive is written on
                // the same connection, so a failed archive write also undoes the save.
                if (savedEntity.ShouldArchive())
                {
                    CEArchive archive = 
                        new CEArchive(savedEntity, 
                        CLibraryUtils.ForceInt(savedEntity.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
                // The commit comes only after the optional archive write, so the entity row and
                // its archive record are kept or discarded together.
                cnnTx.Commit();
                return savedEntity;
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
        /// This method will delete the data associated with the entity using the primary key
        /// </summary>
        /// <param name="Country1024"></param>
        /// <returns></returns>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CECountry1024 Country1024)
        {
            // Passes null for the connection.
            Delete(AuthUserID, appSettings, Country1024, null);
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CECountry1024 Country1024, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Archiving and both logging calls run before the row is deleted and share its
                // connection. If any of them throws, the delete never runs and the transaction is
                // rolled back.
                if (Country1024.ShouldArchive())
                {
                    CEArchive archive =
                        new CEArchive(Country1024,
                        CLibraryUtils.ForceInt(Country1024.TransactionID, 0), "Deleted");
                    // The archive comment here is the fixed text "Deleted", unlike Save, which
                    // uses the caller's comment.
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // The entity is logged once with CLibraryUtils.LogEntity and once more through
                // CSArchive.LogArchives. Both receive the "Deleted\\" label.
                CLibraryUtils.LogEntity(appSettings, Country1024, "Deleted\\");
                new CSArchive().LogArchives(AuthUserID, appSettings, Country1024, "Deleted\\", true, cnnTx);

                new CDACountry1024().Delete(AuthUserID, Country1024, cnnTx);
                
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

        //Delete multiple at once
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CECountry1024s Country1024s)
        {
            // Passes null for the connection.
            Delete(AuthUserID, appSettings, Country1024s, null);
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CECountry1024s Country1024s, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Each item is archived and logged first, and then one data-access call deletes
                // the whole collection. A null collection makes the foreach throw, which rolls
                // back and rethrows.
                foreach (CECountry1024 item in Country1024s)
                {
                    if (item.ShouldArchive())
                    {
                        CEArchive archive =
                            new CEArchive(item,
                            CLibraryUtils.ForceInt(item.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity(appSettings, item, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, item, "Deleted\\", true, cnnTx);
                }

                // If any item fails to archive or log, the loop stops before this call and nothing
                // is deleted.
                new CDACountry1024().Delete(AuthUserID, Country1024s, cnnTx);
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
        /// This method will return the entity for the given primary key
        /// </summary>
        /// <param name="Country_ID"></param>
        /// <returns></returns>
        public virtual CECountry1024 GetByPrimaryKey(int AuthUserID, int Country_ID)
        {
            // Reads go straight to data access with no connection or transaction handling.
            return new CDACountry1024().GetByPrimaryKey(AuthUserID, Country_ID);
        }

        public virtual CECountry1024 GetByPrimaryKey(int AuthUserID, int Country_ID, bool Deep_Load)
        {
            return new CDACountry1024().GetByPrimaryKey(AuthUserID, Country_ID);
        }

        /// <summary>
        /// This method will return the entity for the given Foriegn Key
        /// </summary>
        /// <param name="Currency_ID"></param>
        /// <returns></returns>
        public virtual CECountry1024s GetByForeignKey(int AuthUserID, int Currency_ID, Nullable<Int32> Language_ID)
        {
            // Uses no sort column, ascending order and 0 for both page size and page number. The
            // overload below lets the caller choose those values instead.
            return new CDACountry1024().GetByForeignKey(AuthUserID, Currency_ID, Language_ID, enColCountry1024.Nothing,
                true, 0, 0);
        }

        /// <summary>
        /// This method will return the entity for the given Foriegn Key
        /// </summary>
        /// <param name="Currency_ID"></param>
        /// <returns></returns>
        public virtual CECountry1024s GetByForeignKey(int AuthUserID, int Currency_ID, Nullable<Int32> Language_ID,
            enColCountry1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            return new CDACountry1024().GetByForeignKey(AuthUserID, Currency_ID, Language_ID, SortColumn,
                SortAscending, PageSize, PageNum);
        }

        public virtual CECountry1024s GetSearchByForeignKey(int AuthUserID, int Currency_ID, Nullable<Int32> Language_ID, string Keyword, int PageSize, int PageNum,
            enColCountry1024 SortColumn, bool SortAscending)
        {
            // Note the argument order: paging comes before sorting here, the reverse of
            // GetByForeignKey.
            return new CDACountry1024().GetSearchByForeignKey(AuthUserID, Currency_ID, Language_ID, Keyword, PageSize, PageNum,
                SortColumn, SortAscending);
        }

        /// <summary>
        /// This method will get all the records for this table and return as a collection
        /// </summary>
        /// <returns></returns>
        public virtual CECountry1024s GetAll(int AuthUserID)
        {
            return new CDACountry1024().GetAll(AuthUserID);
        }

        public virtual CECountry1024s GetSearch(int AuthUserID, string Keyword, int PageSize, int PageNum)
        {
            // Keyword search with paging, forwarded to data access unchanged.
            return new CDACountry1024().GetSearch(AuthUserID, Keyword, PageSize, PageNum);
        }

        public virtual CECountry1024s GetSearchTop(int AuthUserID, string Keyword, int TopNum)
        {
            // TopNum is forwarded unchanged to the data-access top-N search.
            return new CDACountry1024().GetSearchTop(AuthUserID, Keyword, TopNum);
        }


        #endregion

        #region Custom Methods
        /// <summary>
        ///  Checks if the Entity is valid before saving
        /// </summary>
        /// <param name="Country1024"></param>
        /// <returns></returns>
        public virtual CValidationResult Validate(int AuthUserID, CECountry1024 Country1024)
        {
            return new CValidationResult();
        }

        public virtual CECountry1024 PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // The PerformAction methods forward the action to data access; appSettings is not
            // passed on.
            return new CDACountry1024().PerformActionSingle(AuthUserID, action);
        }

        public virtual CECountry1024s PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDACountry1024().PerformActionMultiple(AuthUserID, action);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // The overloads without a connection pass null to data access. The overloads below
            // pass the caller's connection.
            return new CDACountry1024().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDACountry1024().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDACountry1024().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDACountry1024().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion
    }

}

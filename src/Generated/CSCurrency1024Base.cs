using System;
using System.Data.SqlClient;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Library;
using Welravia.Web.Utils;

namespace Project1024.Business.Service.Generated
{
    /// <summary>
    /// Currency save, delete, lookup and action calls. Writes run in one transaction that also
    /// holds the archive rows.
    /// </summary>
    public class CSCurrency1024Base
    {

        #region Public Methods

        /// <summary>
        /// This method will save the entity based on whether it is 
        /// a new entity (no primary key) or not
        /// </summary>
        /// <param name="Currency1024"></param>
        /// <returns></returns>
        public virtual CECurrency1024 Save(int AuthUserID, CEAppSettings appSettings, CECurrency1024 Currency1024, string saveComment)
        {
            return Save(AuthUserID, appSettings, Currency1024, saveComment, null, false);
        }

        public virtual CECurrency1024 Save(int AuthUserID, CEAppSettings appSettings, CECurrency1024 Currency1024, string saveComment, bool deepSave)
        {
            return Save(AuthUserID, appSettings, Currency1024, saveComment, null, deepSave);
        }

        public virtual CECurrency1024 Save(int AuthUserID, CEAppSettings appSettings, CECurrency1024 Currency1024, string saveComment, CConnectionTx cnnTx)
        {
            return Save(AuthUserID, appSettings, Currency1024, saveComment, cnnTx, false);
        }

        /// <summary>
        /// deepSave is not used; the archive row is written in the same transaction as the currency
        /// row, so either both are kept or both roll back.
        /// </summary>
        public virtual CECurrency1024 Save(int AuthUserID, CEAppSettings appSettings, CECurrency1024 Currency1024, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {

                CECurrency1024 savedEntity = new CDACurrency1024().Save(AuthUserID, Currency1024, cnnTx);

                // A TransactionID that ForceInt cannot read is recorded in the archive as 0.
                if (savedEntity.ShouldArchive())
                {
                    CEArchive archive = 
                        new CEArchive((IArchiveable)savedEntity, 
                        CLibraryUtils.ForceInt(savedEntity.TransactionID, 0), saveComment);
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }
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
        /// <param name="Currency1024"></param>
        /// <returns></returns>
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CECurrency1024 Currency1024)
        {
            Delete(AuthUserID, appSettings, Currency1024, null);
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CECurrency1024 Currency1024, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Archiving and logging come before the delete so they capture the entity's values
                // while it still exists.
                if (Currency1024.ShouldArchive())
                {
                    CEArchive archive =
                        new CEArchive((IArchiveable)Currency1024,
                        CLibraryUtils.ForceInt(Currency1024.TransactionID, 0), "Deleted");
                    archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                }

                // This log entry is written outside the transaction and is not rolled back.
                CLibraryUtils.LogEntity((CAppSettings)appSettings, (IArchiveable)Currency1024, "Deleted\\");
                new CSArchive().LogArchives(AuthUserID, appSettings, (IArchiveable)Currency1024, "Deleted\\", true, cnnTx);

                new CDACurrency1024().Delete(AuthUserID, Currency1024, cnnTx);
                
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
        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CECurrency1024s Currency1024s)
        {
            Delete(AuthUserID, appSettings, Currency1024s, null);
        }

        public virtual void Delete(int AuthUserID, CEAppSettings appSettings, CECurrency1024s Currency1024s, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                // Each currency is archived and logged one by one, then all are removed in one
                // data-layer delete. Any failure rolls back the whole batch.
                foreach (CECurrency1024 item in Currency1024s)
                {
                    if (item.ShouldArchive())
                    {
                        CEArchive archive =
                            new CEArchive((IArchiveable)item,
                            CLibraryUtils.ForceInt(item.TransactionID, 0), "Deleted");
                        archive = new CSArchive().Save(AuthUserID, archive, "", cnnTx);
                    }
                    CLibraryUtils.LogEntity((CAppSettings)appSettings, (IArchiveable)item, "Deleted\\");
                    new CSArchive().LogArchives(AuthUserID, appSettings, (IArchiveable)item, "Deleted\\", true, cnnTx);
                }

                new CDACurrency1024().Delete(AuthUserID, Currency1024s, cnnTx);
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
        /// <param name="Currency_ID"></param>
        /// <returns></returns>
        public virtual CECurrency1024 GetByPrimaryKey(int AuthUserID, int Currency_ID)
        {
            return new CDACurrency1024().GetByPrimaryKey(AuthUserID, Currency_ID);
        }

        /// <summary>
        /// Deep_Load is ignored; nothing extra is loaded.
        /// </summary>
        public virtual CECurrency1024 GetByPrimaryKey(int AuthUserID, int Currency_ID, bool Deep_Load)
        {
            return new CDACurrency1024().GetByPrimaryKey(AuthUserID, Currency_ID);
        }

        /// <summary>
        /// This method will get all the records for this table and return as a collection
        /// </summary>
        /// <returns></returns>
        public virtual CECurrency1024s GetAll(int AuthUserID)
        {
            return new CDACurrency1024().GetAll(AuthUserID);
        }


        #endregion

        #region Custom Methods
        /// <summary>
        ///  Checks if the Entity is valid before saving
        /// </summary>
        /// <param name="Currency1024"></param>
        /// <returns></returns>
        public virtual CValidationResult Validate(int AuthUserID, CECurrency1024 Currency1024)
        {
            // Always returns a new result, and Save does not call this method.
            return new CValidationResult();
        }

        public virtual CECurrency1024 PerformActionSingle(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDACurrency1024().PerformActionSingle(AuthUserID, action);
        }

        public virtual CECurrency1024s PerformActionMultiple(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDACurrency1024().PerformActionMultiple(AuthUserID, action);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            // A null transaction leaves the connection choice to the data layer.
            return new CDACurrency1024().PerformActionSingleCustom(AuthUserID, action, null);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action)
        {
            return new CDACurrency1024().PerformActionMultipleCustom(AuthUserID, action, null);
        }

        public virtual CEntityBase PerformActionSingleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDACurrency1024().PerformActionSingleCustom(AuthUserID, action, cnnTx);
        }

        public virtual CEntityArrayReturn PerformActionMultipleCustom(int AuthUserID, CEAppSettings appSettings, IServiceAction action, CConnectionTx cnnTx)
        {
            return new CDACurrency1024().PerformActionMultipleCustom(AuthUserID, action, cnnTx);
        }
        #endregion
    }

}

/*
 * Adds project-specific work to model scenario and user saves, and provides service operations for
 * offline scenario sync, per-country default scenarios, filtered queries, and saving a scenario
 * together with its contents. Each write method gets its connection from
 * CConnectionTx.GetConnectionTx. It passes that same connection to every data-access or
 * base-service call it makes. It then commits, or rolls back and rethrows on any exception, and
 * always closes the connection in finally. Child rows get the parent's ScenarioID or UserID
 * written into them before they are saved. The query methods hand their arguments straight to
 * CDAProject1024 without opening a transaction.
 */
using System;
using System.Linq;
using WebApplication.Base;
using Project1024.Business.Entities;
using Project1024.Data.DataAccess;
using Welravia.Library.Entities;
using Welravia.Library.Utils;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Data.DataAccess;

namespace Project1024.Business.Service
{
    [Serializable()]
    public class CSProject1024 : ICustomEntityLayerHandler
    {
        public Action<string> ClearCacheByKey { get; set; }

        //This save will only be called when save is called in WCF Service Secured version from platform admin
        public object Save(int AuthUserID, object AppSettings, bool IsAddNew, object Item, string SaveComment, CConnectionTx CnnTx, bool DeepSave)
        {
            CnnTx = CConnectionTx.GetConnectionTx(CnnTx);
            try
            {
                // Dispatch is by runtime type. An item that is neither a CEModelScenario nor a
                // CEUser is returned unchanged, but the connection is still committed and closed.
                if (Item is CEModelScenario)
                {
                    // The helpers return the same object they were given, so reassigning Item
                    // hands the caller the entity with its saved children attached.
                    Item = saveModelScenario(AuthUserID, AppSettings, IsAddNew, (CEModelScenario)Item, SaveComment, CnnTx, DeepSave);
                }
                else if (Item is CEUser)
                {
                    Item = saveUser(AuthUserID, AppSettings, IsAddNew, (CEUser)Item, SaveComment, CnnTx, DeepSave);
                }
                // The commit comes only after every child save and delete, so a failure in any of
                // them rolls back the whole set.
                CnnTx.Commit();
                return Item;
            }
            catch (Exception ex)
            {
                CnnTx.Rollback();
                throw ex;
            }
            finally
            {
                CnnTx.Close();
            }
        }

        public void PopulateGetByPrimaryKey(int AuthUserID, object AppSettings, object Item, bool DeepLoad) 
        {
        }

        /// <summary>
        /// Does work only when the item is a CModelScenario1024 and DeepSave is true; in every
        /// other case the item comes back untouched. The steps run in a fixed order: save the
        /// detail, delete screens no longer listed, then save the listed screens. All of them use
        /// the caller's connection.
        /// </summary>
        private object saveModelScenario(int AuthUserID, object AppSettings, bool IsAddNew, CEModelScenario Item, string SaveComment, CConnectionTx CnnTx, bool DeepSave) 
        {
            CModelScenario1024 scenario = null;
            if (Item is CModelScenario1024) 
            {
                scenario = (CModelScenario1024)Item;
                if (DeepSave) 
                {
                    //Save the child modelScenarioDetails
                    CEModelScenarioDetail1024 modelScenarioDetail = scenario.ModelDetail;
                    if (modelScenarioDetail != null)
                    {
                        CDAModelScenarioDetail1024 _dataAccess = new CDAModelScenarioDetail1024();
                        // The detail takes whatever ScenarioID the scenario holds at this point.
                        // If that is still 0, the detail is saved with 0.
                        modelScenarioDetail.ScenarioID = scenario.ScenarioID;
                        // The saved detail returned by data access replaces the one on the
                        // scenario, so the caller sees what was stored.
                        scenario.ModelDetail = _dataAccess.Save(AuthUserID, modelScenarioDetail, CnnTx);
                    }

                    //Delete all modelScenarioScreens from current scenario which are not in the updated scenario
                    CDAModelScenarioScreen1024 _dataAccessScreen = new CDAModelScenarioScreen1024();
                    CEModelScenarioScreen1024s currentModelsIncludedScreens = null;
                    // Existing screens are loaded only for an existing scenario. For a new
                    // scenario, or ScenarioID 0, the list stays empty and nothing is deleted.
                    if (!IsAddNew && scenario.ScenarioID != 0)
                    {
                        // The trailing arguments pass no sort column, ascending order and 0 for
                        // both page size and page number.
                        currentModelsIncludedScreens = _dataAccessScreen.GetByForeignKey(AuthUserID, scenario.ScenarioID, 0, enColModelScenarioScreen1024.Nothing, true, 0, 0);
                    }
                    if (currentModelsIncludedScreens == null) 
                    {
                        currentModelsIncludedScreens = new CEModelScenarioScreen1024s();
                    }

                    // A null screen list becomes an empty array so the Any check and the save loop
                    // can run. With an empty list, every stored screen of the scenario is deleted.
                    if (scenario.ModelScreens == null)
                    {
                        scenario.ModelScreens = new CEModelScenarioScreen1024[] { };
                    }

                    // Screens are matched by ScreenID only. For example, if screens 1, 2 and 3 are
                    // stored and the updated scenario lists 2 and 4, then 1 and 3 are deleted here
                    // and the loop below saves 2 and 4.
                    foreach (CEModelScenarioScreen1024 screenItem in currentModelsIncludedScreens.Where(x => !scenario.ModelScreens.Any(o => o.ScreenID == x.ScreenID)))
                    {
                        _dataAccessScreen.Delete(AuthUserID, screenItem, CnnTx);
                    }


                    //Save the child collection modelscenarioscreens
                    for (int i = 0; i < scenario.ModelScreens.Length; i++)
                    {
                        // Each screen is stamped with the parent ScenarioID before saving. The
                        // array slot is then replaced with the saved result.
                        CEModelScenarioScreen1024 screen = scenario.ModelScreens[i];
                        screen.ScenarioID = scenario.ScenarioID;
                        scenario.ModelScreens[i] = _dataAccessScreen.Save(AuthUserID, screen, CnnTx);
                    }
                }
            }
            return Item;
        }

        /// <summary>
        /// Only a CUserItem1024 with DeepSave set and a non-null UserDetail causes a write. The
        /// detail gets the user's UserID and is saved on the caller's connection, and the item is
        /// returned as given.
        /// </summary>
        private object saveUser(int AuthUserID, object AppSettings, bool IsAddNew, CEUser Item, string SaveComment, CConnectionTx CnnTx, bool DeepSave)
        {
            if (Item is CUserItem1024)
            {
                CUserItem1024 user = (CUserItem1024)Item;
                if (DeepSave)
                {
                    // save the user detail
                    CDAUserDetail1024 _userDetailDataAccess = new CDAUserDetail1024();
                    if (user.UserDetail != null)
                    {
                        user.UserDetail.UserID = user.UserID;
                        _userDetailDataAccess.Save(AuthUserID, user.UserDetail, CnnTx);
                    }
                }
            }
            return Item;
        }

        /// <summary>
        /// Because of a bug with deep loading in the WCF service, which removes collections when deep loading,
        /// The offline scenaariso were not deep loading collections such as model scenario contents.
        /// We changed the signature here to have the full scenarios collection pass updated and deleted scenarios
        /// </summary>
        /// <param name="appSettings"></param>
        /// <param name="updatedScenarios"></param>
        /// <param name="deletedScenarios"></param>
        /// <returns></returns>
        public CEModelScenarios SyncOfflineModelScenarios(int AuthUserID, CEAppSettings appSettings, CEModelScenarios updatedScenarios, CEModelScenarios deletedScenarios, CConnectionTx cnnTx, bool deepSave)
        {
            // Deletions are processed before updates, and all of them share this one connection,
            // so a failure anywhere rolls back the entire sync.
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                CSModelScenario _scenarioService = new CSModelScenario();

                //Delete contained scenarios
                if (deletedScenarios != null)
                {
                    foreach (CEModelScenario item in deletedScenarios)
                    {
                        //Table default scenarios can't be deleted but would be declared as deleted 
                        if (item.ScenarioID != 0)
                        {
                            try
                            {
                                // If this delete throws for any reason, the catch reloads the
                                // scenario by its ID and deletes the reloaded copy if it still
                                // exists. If it no longer exists, the exception is dropped and the
                                // loop moves on to the next item.
                                _scenarioService.Delete(AuthUserID, appSettings, item, cnnTx);
                            }
                            catch (Exception) //If it was not found maybe the system already deleted it
                            {
                                // The reload does not receive cnnTx, and deepSave is passed as its
                                // deep-load flag. An exception from the second delete escapes to
                                // the outer catch and rolls everything back.
                                CEModelScenario scenario = _scenarioService.GetByPrimaryKey(AuthUserID, item.ScenarioID, deepSave);
                                if (scenario != null && scenario.ScenarioID != 0)
                                {
                                    _scenarioService.Delete(AuthUserID, appSettings, scenario, cnnTx);
                                }
                            }
                        }
                    }

                }


                //update already save scenarios
                if (updatedScenarios != null)
                {
                    // An index loop is used so each slot can be replaced with the saved scenario.
                    // Every save is made with the comment "offline sync".
                    for (int i = 0; i < updatedScenarios.Count; i++)
                    {
                        updatedScenarios[i] = _scenarioService.Save(AuthUserID, appSettings, updatedScenarios[i], "offline sync", cnnTx, deepSave);
                    }
                }

                cnnTx.Commit();
                // Returns the same collection the caller passed in, now holding the saved
                // scenarios, or null if none were passed.
                return updatedScenarios;
            }
            catch (Exception)
            {
                cnnTx.Rollback();
                throw;
            }
            finally 
            {
                cnnTx.Close();
            }
        }

        /// <summary>
        /// Sets or clears the default flag on one scenario's detail. When it sets the flag, it also
        /// clears it on the other scenarios returned for the same country. A missing scenario, or
        /// ScenarioID 0, skips all writes; the connection is committed and that lookup result is
        /// returned.
        /// </summary>
        public virtual CEModelScenario SetDefaultModelScenario(int AuthUserID, CEAppSettings appSettings, int ScenarioID, bool IsDefault, string saveComment, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                CDAModelScenario dataAccessModelScenario = new CDAModelScenario();
                CEModelScenario modelScenario = dataAccessModelScenario.GetByPrimaryKey(AuthUserID, ScenarioID);
                if (modelScenario != null && modelScenario.ScenarioID != 0)
                {
                    CDAModelScenarioDetail1024 dataAccessDetail = new CDAModelScenarioDetail1024();
                    CEModelScenarioDetail1024 detail = dataAccessDetail.GetByPrimaryKey(AuthUserID, modelScenario.ScenarioID);
                    // A scenario without a stored detail cannot carry the flag. The exception
                    // rolls back and reaches the caller.
                    if (detail == null || detail.ScenarioID == 0)
                    {
                        throw new Exception("Model scenario detail is not available for default scenario flag | ScenarioID = " + modelScenario.ScenarioID);
                    }

                    detail.IsDefault = IsDefault;
                    detail = dataAccessDetail.Save(AuthUserID, detail, cnnTx);

                    // Clearing a flag never touches other scenarios, and a detail with CountryID 0
                    // is not grouped with any country.
                    if (IsDefault && detail.CountryID != 0)
                    {
                        // The trailing arguments are no sort column, ascending order and 0 for
                        // page size and page number.
                        CEModelScenarioDetail1024s details = dataAccessDetail.GetByForeignKey(AuthUserID, 0, detail.CountryID, 1, enColModelScenarioDetail1024.Nothing, true, 0, 0);
                        if (details != null)
                        {
                            foreach (CEModelScenarioDetail1024 item in details)
                            {
                                // The scenario just updated is skipped. For example, if scenarios
                                // 5 and 9 both belong to country 3 and 9 is the default, setting 5
                                // saves 5 as true here and 9 as false.
                                if (item.ScenarioID != modelScenario.ScenarioID)
                                {
                                    item.IsDefault = false;
                                    dataAccessDetail.Save(AuthUserID, item, cnnTx);
                                }
                            }
                        }
                    }
                    // The scenario itself is saved again after its detail changes. The saved
                    // result is what gets returned.
                    modelScenario = dataAccessModelScenario.Save(AuthUserID, modelScenario, cnnTx);
                }
                cnnTx.Commit();
                return modelScenario;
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


        //used on WCF instead of Myriad security layer for table1024 user gets
        public CUserItem1024s UserGetByForeignKeyFilter(int AuthUserID, int IsDeleted, string Username, string Email,
            int IsRequestAccessEmail, string Search, int FilterCountryID, int AccountStatusID, enColCUserItem1024 SortColumn,
            bool SortAscending, int PageSize, int PageNum)
        {
            // Pure pass-through to CDAProject1024 with no connection or transaction of its own.
            return
                new CDAProject1024().UserGetByForeignKeyFilter(AuthUserID, IsDeleted, Username, Email, IsRequestAccessEmail,
                    Search, FilterCountryID, AccountStatusID, SortColumn, SortAscending, PageSize, PageNum);
        }


        public CModelScenario1024s ModelScenarioGetByForeignKey(int AuthUserID, int ShareTypeID, int UserID, int IsDefault,
            string ModelID, int IsUserViewSharedScenarios, int CountryID, enColModelScenario1024 SortColumn, bool SortAscending, int PageSize, int PageNum)
        {
            // Pure pass-through to CDAProject1024 with no connection or transaction of its own.
            return new CDAProject1024().ModelScenarioGetByForeignKey(AuthUserID, ShareTypeID, UserID, IsDefault, ModelID, IsUserViewSharedScenarios, CountryID, SortColumn, SortAscending, PageSize, PageNum);
        }

        /// <summary>
        /// Saves the scenario through CSModelScenario and, when deepSave is set, saves its contents
        /// with SaveAll. Both steps run on one connection, so they commit or roll back together.
        /// </summary>
        public virtual CModelScenario1024 ModelScenarioSave(int AuthUserID, CEAppSettings appSettings, CModelScenario1024 scenario, string saveComment, bool deepSave, CConnectionTx cnnTx)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
                CSModelScenario _scenarioService = new CSModelScenario();
                CSModelScenarioContent _contentService = new CSModelScenarioContent();

                // The cast throws if the base service returns some other type. The catch then
                // rolls back and rethrows.
                CModelScenario1024 newScenario = (CModelScenario1024)_scenarioService.Save(AuthUserID, appSettings, scenario, saveComment, cnnTx, deepSave);

                if (deepSave)
                {
                    // A null contents collection becomes an empty one, so SaveAll always receives
                    // a collection.
                    if (newScenario.ModelScenarioContents == null)
                    {
                        newScenario.ModelScenarioContents = new CEModelScenarioContents();
                    }
                    // The contents are keyed by the saved scenario's ScenarioID, so a new scenario's
                    // contents get the ID it was just assigned.
                    newScenario.ModelScenarioContents = _contentService.SaveAll(AuthUserID, appSettings, newScenario.ModelScenarioContents, newScenario.ScenarioID, "save - scenario contents", cnnTx, deepSave);
                }
                // The commit comes only after the contents are saved, so a failed contents save
                // leaves no scenario row either.
                cnnTx.Commit();
                return newScenario;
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
        #region Fields



        #endregion

        #region Initialization

        #endregion

        #region Public Methods

        #endregion

        #region Custom Methods


        #endregion
    }
}

/*
 * Runs one screen's request cycle around an item record. OnInit loads the view object, copies its
 * database name, event arguments, view status and logon id into the base action and the model,
 * then calls setValue. Process opens a writable StreamContext, gives it and ZZLiveBlock to the
 * model, and calls base.Process. Errors in that call are added to the view's exceptions and the
 * transaction is rolled back. Each On* handler sends the view's entity to one model call and keeps
 * the result only if it succeeded; the result's exception list is always written back to the view.
 * Trans is assigned only in Process, so the handlers' Commit calls need Process to have run first.
 */
using System;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Exceptions;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel.Framework;
using Dot.StreamObject;

namespace Ixlelin.UserPanel {
    public class UID02135AUI : BaseAction {
        private const string ZFILE_NAME = "UID02135AC";
        /// <summary>
        /// Shared by OnRetrieve and OnUserDef, which set UDEF_CODE and Data on it before calling
        /// the model.
        /// </summary>
        private XEventArgs _XEventArgs = new XEventArgs();
        private UID02135AM _UID02135AM = new UID02135AM();
        private const string IXLELIN_EDITION = "MIN";
        private Ixlelin.Framework.UI.WebLookup objWebLookup = new Ixlelin.Framework.UI.WebLookup();
        private Ixlelin.Framework.UI.WebOption objWebOption = new Ixlelin.Framework.UI.WebOption();
        /// <summary>
        /// Its VIEW_STATUS is set only in the ACTIVETAB branch of OnRetrieve.
        /// </summary>
        private Ixlelin.Framework.UI.WebCellsPanel oWebWxfPanel = new Ixlelin.Framework.UI.WebCellsPanel();
        private Ixlelin.Framework.ZZCaptions _Captions = new Ixlelin.Framework.ZZCaptions();
        /// <summary>
        /// View object that holds the entity, the event values and the exceptions every handler
        /// reads and writes.
        /// </summary>
        private UID02135AV _UID02135AV = new UID02135AV();
        #region "UID02135A"
        public UID02135AUI() {
        }
        /// <summary>
        /// Sets up lookup or key data according to cDefined_Code, calls the model's Retrieves, and
        /// stores the result in the view only if it comes back "Verified". Other codes, such as the
        /// "NEXT" sent by OnDelete, skip the setup and retrieve with the view's current entity.
        /// </summary>
        public override void OnRetrieve(string cDefined_Code) {
            _XEventArgs.UDEF_CODE = cDefined_Code;

            UID02135AE oE_UID02135A = _UID02135AV.Entity;
            if (cDefined_Code == "LOOKUP") {
                // An empty ZZWebOption means no column was chosen, so the search falls back to
                // ITEM_NO (the else branch).
                if (_UID02135AV.ZZWebOption != "") {
                    // "ZZLOOKUP_ANY_COLUMN" is a marker that is expanded into a list of item
                    // columns instead of being used as a column name.
                    if (_UID02135AV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN") {
                        _XEventArgs.Data["LOOKUP_DATA"] = _UID02135AV.ZZLookup;
                        _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = _UID02135AV.ZZWebOption;
                        // Saved under the "UID02135A" panel keys so the ACTIVETAB branch can
                        // restore the lookup text and column later.
                        _UID02135AV.ZZPanels["UID02135A", "lookup"] = _UID02135AV.ZZLookup;
                        _UID02135AV.ZZPanels["UID02135A", "column"] = _UID02135AV.ZZWebOption;
                    } else {
                        // Builds ";PARTBLM.ITEM_NO;PARTBLM.ITEM_NAME01;…;PARTBLM.MBC_CODE", eight
                        // columns, each with a leading semicolon, including the first.
                        string cLookupColName = "";
                        cLookupColName += ";PARTBLM.ITEM_NO";
                        cLookupColName += ";PARTBLM.ITEM_NAME01";
                        cLookupColName += ";PARTBLM.ITEM_NAME02";
                        cLookupColName += ";PARTBLM.ITEM_NAME05";
                        cLookupColName += ";PARTBLM.ITEM_ABBR_NAME";
                        cLookupColName += ";PARTBLM.ITEM_ALIAS_NAME";
                        cLookupColName += ";PARTBLM.UOM_CODE";
                        cLookupColName += ";PARTBLM.MBC_CODE";
                        _XEventArgs.Data["LOOKUP_DATA"] = _UID02135AV.ZZLookup;
                        _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = cLookupColName;
                        _UID02135AV.ZZPanels["UID02135A", "lookup"] = _UID02135AV.ZZLookup;
                        // The marker itself is saved, not the expanded list, so a restored tab
                        // reads ZZLOOKUP_ANY_COLUMN again and takes this branch once more.
                        _UID02135AV.ZZPanels["UID02135A", "column"] = "ZZLOOKUP_ANY_COLUMN";
                    }
                } else {
                    _XEventArgs.Data["LOOKUP_DATA"] = _UID02135AV.ZZLookup;
                    _XEventArgs.Data["LOOKUP_COLUMN_NAME"] = "ITEM_NO";
                    _UID02135AV.ZZPanels["UID02135A", "lookup"] = _UID02135AV.ZZLookup;
                    // The saved column stays empty even though the search used ITEM_NO.
                    _UID02135AV.ZZPanels["UID02135A", "column"] = _UID02135AV.ZZWebOption;
                }
            } else if (cDefined_Code == "PICKUP") {
                // ZZEventOpts is read as '|'-separated key'='value pairs whose values are
                // Base64-decoded; only ITEM_NO is taken from it as the key to retrieve.
                Spliter objSplit = new Spliter(_UID02135AV.ZZEventOpts);
                objSplit.Separator = '|';
                objSplit.Separatorb = '=';
                objSplit.DecodeBase64 = true;
                objSplit.Split();
                oE_UID02135A.ITEM_NO = objSplit["ITEM_NO"];
            } else if (cDefined_Code == "ACTIVETAB") {
                // Restores the lookup text, column, stage, view status and item key saved under
                // the "UID02135A" panel keys, so the retrieve below reloads the tab's record.
                _UID02135AV.ZZLookup = _UID02135AV.ZZPanels["UID02135A", "lookup"];
                _UID02135AV.ZZWebOption = _UID02135AV.ZZPanels["UID02135A", "column"];
                _UID02135AV.ZZEventStage = _UID02135AV.ZZPanels["UID02135A", "stage"];
                oWebWxfPanel.VIEW_STATUS = _UID02135AV.ZZPanels.getVContexts("UID02135A", "view_status");
                oE_UID02135A.ITEM_NO = _UID02135AV.ZZPanels["UID02135A", "XITEM_NO"];
            }
            ZZTrace.Debug(ZFILE_NAME,"...123456...DATA_STATUS_CODE1 ");
            UID02135AE oE_UID02135A_TMP = _UID02135AM.Retrieves(_XEventArgs, oE_UID02135A);
            ZZTrace.Debug(ZFILE_NAME,"...123456...DATA_STATUS_CODE2 "+oE_UID02135A_TMP.DATA_STATUS_CODE);
            foreach(LogisticException obj in oE_UID02135A_TMP.Exceptions) {
                ZZTrace.Debug(ZFILE_NAME,("...123456...Exceptions "+obj.Name)+" - "+obj.Logistic+" - "+obj.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME,"...123456...Count "+oE_UID02135A_TMP.Exceptions.Count);
            ZZTrace.Debug(ZFILE_NAME, oE_UID02135A_TMP.ITEM_NO);

            if (cDefined_Code == "LOOKUP") {
                // When the status is not "Verified", the view keeps its old entity and status
                // codes; only the exceptions below are updated.
                if (oE_UID02135A_TMP.DATA_STATUS_CODE == "Verified") {
                    _UID02135AV.Entity = oE_UID02135A_TMP;
                    _UID02135AV.ZZVIEW_STATUS_CODE = _UID02135AV.ZZEventStatus;
                    _UID02135AV.ZZVIEW_STAGEU_CODE = _UID02135AV.ZZEventStage;
                }
            } else {
                if (oE_UID02135A_TMP.DATA_STATUS_CODE == "Verified") {
                    _UID02135AV.Entity = oE_UID02135A_TMP;
                    _UID02135AV.ZZVIEW_STATUS_CODE = _UID02135AV.ZZEventStatus;
                    _UID02135AV.ZZVIEW_STAGEU_CODE = _UID02135AV.ZZEventStage;
                }

            }

            // Done in every case, so the view shows the model's exceptions even when the entity
            // was not replaced.
            _UID02135AV.Exceptions = oE_UID02135A_TMP.Exceptions;
        }

        public override void OnDefault() {
            // Commits and replaces the view entity only when the model reports no exceptions.
            UID02135AE oE_UID02135A_TMP = _UID02135AM.Default(_UID02135AV.Entity);
            if(oE_UID02135A_TMP.Exceptions.Count == 0) {
                Trans.Commit();
                _UID02135AV.Entity = oE_UID02135A_TMP;
                _UID02135AV.ZZVIEW_STATUS_CODE = _UID02135AV.ZZEventStatus;
                _UID02135AV.ZZVIEW_STAGEU_CODE = _UID02135AV.ZZEventStage;
            }
            _UID02135AV.Exceptions = oE_UID02135A_TMP.Exceptions;
        }

        public override void OnUpdate() {
            // Same pattern as OnDefault, with the status code, each exception and the count
            // written to the debug trace first.
            UID02135AE oE_UID02135A_TMP = _UID02135AM.Update(_UID02135AV.Entity);
            ZZTrace.Debug(ZFILE_NAME,"...123456...DATA_STATUS_CODE2 "+oE_UID02135A_TMP.DATA_STATUS_CODE);
            foreach(LogisticException obj in oE_UID02135A_TMP.Exceptions) {
                ZZTrace.Debug(ZFILE_NAME,("...123456...Exceptions "+obj.Name)+" - "+obj.Logistic+" - "+obj.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME,"...123456...Count "+oE_UID02135A_TMP.Exceptions.Count);
            if(oE_UID02135A_TMP.Exceptions.Count == 0) {
                Trans.Commit();
                _UID02135AV.Entity = oE_UID02135A_TMP;
                _UID02135AV.ZZVIEW_STATUS_CODE = _UID02135AV.ZZEventStatus;
                _UID02135AV.ZZVIEW_STAGEU_CODE = _UID02135AV.ZZEventStage;
            }
            _UID02135AV.Exceptions = oE_UID02135A_TMP.Exceptions;
        }

        public override void OnAddNew() {
            // Same pattern as OnUpdate, using the model's AddNew.
            UID02135AE oE_UID02135A_TMP = _UID02135AM.AddNew(_UID02135AV.Entity);
            ZZTrace.Debug(ZFILE_NAME,"...123456...DATA_STATUS_CODE2 "+oE_UID02135A_TMP.DATA_STATUS_CODE);
            foreach(LogisticException obj in oE_UID02135A_TMP.Exceptions) {
                ZZTrace.Debug(ZFILE_NAME,("...123456...Exceptions "+obj.Name)+" - "+obj.Logistic+" - "+obj.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME,"...123456...Count "+oE_UID02135A_TMP.Exceptions.Count);
            if(oE_UID02135A_TMP.Exceptions.Count == 0) {
                Trans.Commit();
                _UID02135AV.Entity = oE_UID02135A_TMP;
                _UID02135AV.ZZVIEW_STATUS_CODE = _UID02135AV.ZZEventStatus;
                _UID02135AV.ZZVIEW_STAGEU_CODE = _UID02135AV.ZZEventStage;
            }
            _UID02135AV.Exceptions = oE_UID02135A_TMP.Exceptions;
        }

        public override void OnDelete() {
            // The entity returned by Delete is not stored. After a commit, OnRetrieve("NEXT")
            // loads a record into the view, which keeps its old entity if that retrieve is not
            // "Verified".
            UID02135AE oE_UID02135A_TMP = _UID02135AM.Delete(_UID02135AV.Entity);
            if(oE_UID02135A_TMP.Exceptions.Count == 0) {
                Trans.Commit();
                OnRetrieve("NEXT");
                _UID02135AV.ZZVIEW_STATUS_CODE = _UID02135AV.ZZEventStatus;
                _UID02135AV.ZZVIEW_STAGEU_CODE = _UID02135AV.ZZEventStage;
            }
            _UID02135AV.Exceptions = oE_UID02135A_TMP.Exceptions;
        }

        /// <summary>
        /// Passes the action and defined codes to the model along with the current view status,
        /// taken before it is overwritten. Unlike the other handlers, it never commits.
        /// </summary>
        public override void OnUserDef(string cAction_Code, string cDefined_Code) {
            _XEventArgs.UDEF_CODE = cDefined_Code;
            _XEventArgs.Events = cAction_Code ;
            _XEventArgs.STATUS_CODE = _UID02135AV.ZZVIEW_STATUS_CODE;
            _XEventArgs.Sender = "UID02135A";
            UID02135AE oE_UID02135A_TMP = _UID02135AM.UserDefine(_XEventArgs, _UID02135AV.Entity);
            if(oE_UID02135A_TMP.Exceptions.Count == 0) {
                _UID02135AV.Entity = oE_UID02135A_TMP;
                _UID02135AV.ZZVIEW_STATUS_CODE = _UID02135AV.ZZEventStatus;
                _UID02135AV.ZZVIEW_STAGEU_CODE = _UID02135AV.ZZEventStage;
                ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);
            }
            _UID02135AV.Exceptions = oE_UID02135A_TMP.Exceptions;

        }
        public override void Process() {
            try {
                // A new writable context is opened on every call and closed in the finally block,
                // so commits made by handlers apply only within this request.
                Trans = new StreamContext(DbName);
                Trans.Writeable = true;
                _UID02135AM.Trans = Trans;
                _UID02135AM.ZZLiveBlock = _UID02135AV.ZZLiveBlock;
                _UID02135AM.Initialize();
                base.Process();
                ZZTrace.Debug(ZFILE_NAME,"Process");
            } catch(LogisticException objLogistic) {
                _UID02135AV.Exceptions.Add(objLogistic);
                ZZTrace.Error(ZFILE_NAME, objLogistic);
                try {
                    Trans.RollBack ();
                } catch(System.Exception ex2) {
                    ZZTrace.Error(ZFILE_NAME, ex2);
                }
            } catch(System.Exception ex) {
                _UID02135AV.Exceptions.Add(new LogisticException("UID02135A", "SystemError", ex.Message));
                ZZTrace.Error(ZFILE_NAME, ex);

                try {
                    Trans.RollBack();
                } catch(System.Exception) {
                }
            } finally {
                // Runs after success and after failure, closing the context opened above.
                Trans.Close();
                ZZTrace.Debug(ZFILE_NAME,"Finally");
            }
        }

        public override void OnInit(System.Web.HttpContext objHttpContext) {
            // Must run first, because every value copied below is read from the view after it is
            // initialized.
            _UID02135AV.OnInit(objHttpContext);

            this.DbName = _UID02135AV.DbName;
            base.DbName = _UID02135AV.DbName;
            base.ZZEventArgs = _UID02135AV.ZZEventArgs;
            base.ZZVIEW_STATUS_CODE = _UID02135AV.ZZVIEW_STATUS_CODE;

            _UID02135AM.ZZLOGON_ID = _UID02135AV.ZZLOGON_ID;
            _UID02135AV.setValue();
        }

        public override void Render(System.Web.UI.HtmlTextWriter objTextWriter) {
            // getValue runs before Render so the view draws from its current values.
            _UID02135AV.getValue();
            _UID02135AV.Render(objTextWriter);
        }
        #endregion
    }
}

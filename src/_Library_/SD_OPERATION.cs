/*
 * Keeps shared state for a tray inspection run as static members, so every caller sees one copy.
 * This state covers simulation switches, the main machine state mirrored to a status control, a
 * concurrent store of per-target inspection data keyed by target ID, magazine/tray/target counters
 * persisted through GLB_Registry, per-tray XML result files and a login that reads one XML file
 * per user. A target is registered with CREATE_TARGET and given inspection subjects with
 * ADD_INSPECT_SUBJECT. After that, SET_ and GET_ wrappers look it up and delegate to TargetData,
 * answering false, null or zeros when the ID is unknown. The UPDATE_INSPECT_RESULT_ methods copy
 * its verdicts into the tray file. The wiring calls SET_DISP_STATUS_ON_UI, SET_PATH_QUANTITY,
 * LOAD_RECENT_COUNT_INFO and LOAD_USER fill static references that later members read without
 * checking.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using System.IO;

namespace _Library_
{
    /// <summary>
    /// Nearly everything here is static, so values set by one form or thread are visible to all
    /// others without any handoff, and nothing is reset except by the explicit clear and log-out
    /// methods.
    /// </summary>
    public class SD_OPERATION
    {
        /// <summary>
        /// These switches are compile-time constants, so code branching on them is fixed when the
        /// program is built and cannot be changed at run time.
        /// </summary>
        public const bool SIMUL_TRAY_DET_IN_MAGZ = false; // Project PC     or HT5000
        public const bool SIMUL_PICKER_VACM = false;      // Project PC     or HT5000
        public const bool SIMUL_VISION_ALL = false;         // Project PC     or HT5000
        public const bool SIMUL_VISION_CAPTURE = false;     // Project PC     or HT5000 (if SIMUL_VISION_ALL == true, SIMUL_VISION_CAPTURE == true)
        public const bool SIMUL_VISION_ALIGN = false;       // Project PC     or HT5000 (if SIMUL_VISION_ALL == true, SIMUL_VISION_ALIGN == true)
        /// <summary>
        /// Of these switches, only SIMUL_VISION_ALGORITHM is set to true here; all the others are
        /// false.
        /// </summary>
        public const bool SIMUL_VISION_ALGORITHM = true;   // Project PC     or HT5000 (if SIMUL_VISION_ALL == true, SIMUL_VISION_ALGORITHM == true)

        public const bool SIMUL_MOVER = false;              // Project PC     or HT5000
        public const bool SKIP_SOME_MOTIONS = false;          // Project PC     or HT5000

        #region Form Loading Related
        /// <summary>
        /// The setter is private, so only SD_OPERATION itself can change this flag; outside code
        /// can only read it.
        /// </summary>
        public static bool INIT_OKAY { get; private set; } = false;
        #endregion

        /// <summary>
        /// Public mutable fields, so any caller can change the language choice; ENG is the starting
        /// value until something assigns another.
        /// </summary>
        public static SupportLanguage SELECTED_LANGUAGE = SupportLanguage.ENG;
        public static string SETUP_LANGUAGE = string.Empty;

        /// <summary>
        /// Map from an assembly name to the name shown for it; it stays null until SET_LOGIC_NAME
        /// is called.
        /// </summary>
        private static ConcurrentDictionary<string, string> DIC_LOGIC_NAME = null;
        /// <summary>
        /// The caller's dictionary is kept by reference, not copied, so entries the caller adds or
        /// changes later are seen by GET_LOGIC_NAME.
        /// </summary>
        public static void SET_LOGIC_NAME(ConcurrentDictionary<string, string> dic) { DIC_LOGIC_NAME = dic; }
        /// <summary>
        /// Falls back to the input itself when no map is set or the key is absent, so a lookup
        /// never fails; for example, with only "A" mapped, asking for "B" returns "B".
        /// </summary>
        public static string GET_LOGIC_NAME(string asmName)
        {
            if (DIC_LOGIC_NAME == null || !DIC_LOGIC_NAME.Keys.Contains(asmName)) return asmName;

            return DIC_LOGIC_NAME[asmName];
        }

        #region Main state
        /// <summary>
        /// Public backing field: assigning it directly changes the state without pushing it to the
        /// status control, so use MAIN_STATE to keep the display in step.
        /// </summary>
        public static GEN_STATE _MAIN_STATE = GEN_STATE.UNKNOWN;
        public static GEN_STATE MAIN_STATE
        {
            get { return _MAIN_STATE; }
            // Stores the new state first and then copies it to the registered status control;
            // before SET_DISP_STATUS_ON_UI is called, the value is only stored.
            set
            {
                _MAIN_STATE = value;
                if(CMP_MACHINE_STS != null)
                {
                    CMP_MACHINE_STS.CurrentStatus = _MAIN_STATE;
                }
            }
        }
        #endregion

        #region Target
        #region Target Depot (Collecting inspection results)
        // Target_ID # Target_Struct
        private static ConcurrentDictionary<string, TargetData> dic_Target_Input = new ConcurrentDictionary<string, TargetData>();
        #endregion

        #endregion


        /// <summary>
        /// Static helpers for target model configuration files and the model currently in use.
        /// </summary>
        public static class TARGET
        {
            /// <summary>
            /// Scans only the top level of tgtCfgPath and keeps file names containing both fileHead
            /// and ".xml", removing both pieces; for example, with head "Tgt_" the file
            /// "Tgt_M1.xml" yields "M1". Directory.GetFiles throws if the folder does not exist.
            /// </summary>
            public static List<string> Get_TargetList(string tgtCfgPath, string fileHead)
            {
                List<string> lst = new List<string>();

                string[] fileNames = Directory.GetFiles(tgtCfgPath);
                for (int i = 0; i < fileNames.Length; i++)
                {
                    // Splitting the full path on the separator and taking the last piece leaves
                    // just the file name, so folder names cannot match fileHead.
                    string[] arr = fileNames[i].Split(Path.DirectorySeparatorChar);
                    if (arr[arr.Length - 1].Contains(fileHead) == true &&
                        arr[arr.Length - 1].Contains(".xml"))
                    {
                        string temp = arr[arr.Length - 1].Replace(".xml", "");
                        // Replace removes every occurrence of fileHead, not just a leading one,
                        // and Contains matches it anywhere in the name, so a head appearing
                        // mid-name is also stripped.
                        temp = temp.Replace(fileHead, "");
                        lst.Add(temp);
                    }
                }

                return lst;
            }

            /// <summary>
            /// Holds the selected target name and cavity as static values; the setters are
            /// internal, so code outside this assembly changes them only through SET_NAME and
            /// SET_CAVITY.
            /// </summary>
            public class CURRENT
            {
                public static string NAME { get; internal set; }
                public static string CAVITY { get; internal set; }

                public static void SET_NAME(string tgtName) { NAME = tgtName; }
                public static void SET_CAVITY(string cavity) { CAVITY = cavity; }
            }
        }






        #region INIT
        public static void CLEAR_INIT_FAIL_FLAG() { }
        #endregion

        public static int CNT_TARGET_INPUT = 0;
        public static int CNT_TARGET_OUTPUT = 0;

        /// <summary>
        /// These counters are loaded from the registry by LOAD_RECENT_COUNT_INFO and written back
        /// by the MANAGE_COUNT_ methods; assigning a field directly changes memory only and is not
        /// persisted.
        /// </summary>
        public static int CNT_MAGZ_LOAD = 0;
        public static int CNT_MAGZ_GOOD = 0;
        public static int CNT_MAGZ_REJECT = 0;
        public static int CNT_MAGZ_REJECT_SPECIAL = 0;
        public static int CNT_TRAY_LOAD = 0;
        public static int CNT_TRAY_GOOD = 0;
        public static int CNT_TRAY_REJECT = 0;
        public static int CNT_TRAY_REJECT_SPECIAL = 0;
        public static int CNT_TARGET_LOAD = 0;
        public static int CNT_TARGET_GOOD = 0;
        public static int CNT_TARGET_REJECT = 0;
        public static int CNT_TARGET_REJECT_SPECIAL = 0;
        public static int CNT_TARGET_CAVITY = 0;

        /// <summary>
        /// FILEBASE_QUANTITY is the template file copied for each quantity summary, and
        /// PATH_OPERATION_RESULT is the folder it is copied into; both are null until
        /// SET_PATH_QUANTITY runs.
        /// </summary>
        private static string FILEBASE_QUANTITY;
        private static string PATH_OPERATION_RESULT;

        #region For UI Status
        /// <summary>
        /// Status control that receives every MAIN_STATE change; null means state changes are
        /// stored but not shown.
        /// </summary>
        private static CMP_MachineStatus CMP_MACHINE_STS = null;
        public static void SET_DISP_STATUS_ON_UI(CMP_MachineStatus cmp) { CMP_MACHINE_STS = cmp; }
        /// <summary>
        /// Must be called before CLEAR_QUANTITY, because the snapshot written there copies from and
        /// into these paths.
        /// </summary>
        public static void SET_PATH_QUANTITY(string fileBaseQuantity, string pathOperationResult) { FILEBASE_QUANTITY = fileBaseQuantity; PATH_OPERATION_RESULT = pathOperationResult; }
        #endregion

        #region Target Data 
        /// <summary>
        /// Returns false and keeps the earlier record when the ID is already present. A new record
        /// starts with no inspection subjects; ADD_INSPECT_SUBJECT must register each one before
        /// results, status or move flags for it can be set.
        /// </summary>
        public static bool CREATE_TARGET(string magzId, string trayId, string targetId, int idx_X, int idx_Y)
        {
            if (dic_Target_Input.Keys.Contains(targetId) == true) return false;

            TargetData tgtData = new TargetData(magzId, trayId, targetId, idx_X, idx_Y);
            dic_Target_Input.TryAdd(targetId, tgtData);

            return true;
        }
        /// <summary>
        /// Returns the stored object itself rather than a copy, so changes made through it alter
        /// the shared record; it returns null for an unknown ID.
        /// </summary>
        public static TargetData GET_TARGET_DATA(string tid)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
                return dic_Target_Input[tid];
            else
                return null;
        }
        public static bool IS_TARGET_EXIST(string tid) { return dic_Target_Input.Keys.Contains(tid); }
        /// <summary>
        /// Registers a subject with result false, status BUSY and move flag false. Calling it again
        /// for a subject already present leaves that subject's current values untouched, and it
        /// returns false only when the target ID is unknown.
        /// </summary>
        public static bool ADD_INSPECT_SUBJECT(string tid, WSI_InspectSubject subj)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                dic_Target_Input[tid].Set_InspectList(subj);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// trayId is set to empty before the lookup, so callers get a defined value even when false
        /// is returned for an unknown ID.
        /// </summary>
        public static bool GET_LOAD_TRAY_ID_FROM_TARGET_DATA(string tid, out string trayId)
        {
            trayId = string.Empty;

            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                trayId = dic_Target_Input[tid].TrayID_Load;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Returns false both for an unknown target and for a subject never registered with
        /// ADD_INSPECT_SUBJECT, since TargetData.Set_MoveOK refuses unknown subjects.
        /// </summary>
        public static bool SET_MOVE_OK(string tid, WSI_InspectSubject subj)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                return dic_Target_Input[tid].Set_MoveOK(subj);
            }
            else
                return false;
        }
        /// <summary>
        /// A false result cannot tell "not yet allowed" from "unknown target or subject"; check
        /// IS_TARGET_EXIST first when that matters.
        /// </summary>
        public static bool GET_MOVE_OK(string tid, WSI_InspectSubject subj)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                return dic_Target_Input[tid].Get_MoveOK(subj);
            }
            else
                return false;
        }
        /// <summary>
        /// True only when the subject's status is ALGORITHM_DONE, which SET_INPECT_RESULT_RAW sets
        /// when it stores a result.
        /// </summary>
        public static bool IS_INSPECT_DONE_PARTIAL(string tid, WSI_InspectSubject subj)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
                return dic_Target_Input[tid].Is_InspectDonePartial(subj);
            else
                return false;
        }
        /// <summary>
        /// For a known target with no registered subjects this returns true, because zero done
        /// items equals a count of zero; an unknown ID returns false.
        /// </summary>
        public static bool IS_INSPECT_DONE_ALL(string tid)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
                return dic_Target_Input[tid].Is_InspectDoneAll();
            else
                return false;
        }
        /// <summary>
        /// The offsets are stored only when bResult is true; either way the target is marked as
        /// aligned and its override marked ready, as done in TargetData.Set_AlignResult.
        /// </summary>
        public static bool SET_ALIGN_RESULT(string tid, bool bResult, double align_X, double align_Y, double align_R)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                dic_Target_Input[tid].Set_AlignResult(bResult, align_X, align_Y, align_R);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// adjust_Z is kept only on success, but the flare step is marked done whatever the
        /// outcome.
        /// </summary>
        public static bool SET_FLARE_ADJUST_RESULT(string tid, bool bResult, double adjust_Z)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                dic_Target_Input[tid].Set_FlareAdjustResult(bResult, adjust_Z);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Passing true marks the target's cavity as failed; the flag can also be reset by passing
        /// false.
        /// </summary>
        public static bool SET_CAVITY_FAIL(string tid, bool bResult)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                dic_Target_Input[tid].Set_CavityFail(bResult);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// All outputs start at zero and are filled only when the stored alignment succeeded, so a
        /// failed, not yet reported or unknown target returns false with (0, 0, 0); use
        /// TargetData.IsAlignDone to tell "not yet reported" from "failed".
        /// </summary>
        public static bool GET_ALIGN_RESULT(string tid, out double align_X, out double align_Y, out double align_R)
        {
            align_X = 0;
            align_Y = 0;
            align_R = 0;

            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                bool bResult = dic_Target_Input[tid].IsAlignSuccess;
                if (bResult == true)
                {
                    align_X = dic_Target_Input[tid].dAlignOffset_X;
                    align_Y = dic_Target_Input[tid].dAlignOffset_Y;
                    align_R = dic_Target_Input[tid].dAlignOffset_R;
                }
                return bResult;
            }
            else
                return false;
        }
        /// <summary>
        /// Same pattern as GET_ALIGN_RESULT: adjust_Z stays 0 unless the flare adjustment
        /// succeeded, and false covers failure, no report yet and unknown ID alike.
        /// </summary>
        public static bool GET_FLARE_ADJUST_RESULT(string tid, out double adjust_Z)
        {
            adjust_Z = 0;

            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                bool bResult = dic_Target_Input[tid].IsFlareAdjustSuccess;
                if (bResult == true)
                {
                    adjust_Z = dic_Target_Input[tid].dFlareAdjust_Z;
                }
                return bResult;
            }
            else
                return false;
        }
        /// <summary>
        /// Returns the stored cavity-fail flag, with false also standing for an unknown ID.
        /// </summary>
        public static bool GET_CAVITY_FAIL(string tid)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                bool bResult = dic_Target_Input[tid].IsCavityFail;
                if (bResult == true)
                {
                    return true;
                }
                return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Overwrites any earlier laser value for the target; only an unknown ID returns false.
        /// </summary>
        public static bool SET_LASER_MEASURED_VALUE(string tid, double value)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                dic_Target_Input[tid].Set_LaserMeasValue(value);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Stores the pass/fail value and also marks the subject ALGORITHM_DONE, so this one call
        /// makes IS_INSPECT_DONE_PARTIAL true; it returns false when the subject was not registered
        /// first.
        /// </summary>
        public static bool SET_INPECT_RESULT_RAW(string tid, WSI_InspectSubject subj, bool result)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
                return dic_Target_Input[tid].Set_InspectResult(subj, result);
            else
                return false;
        }
        /// <summary>
        /// A false return means either a failed subject or an unknown target or subject, so check
        /// completion with IS_INSPECT_DONE_PARTIAL before reading it as a verdict.
        /// </summary>
        public static bool GET_INPECT_RESULT_PARTIAL(string tid, WSI_InspectSubject subj)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
                return dic_Target_Input[tid].Get_ResultPartial(subj);
            else
                return false;
        }
        /// <summary>
        /// Delegates the combined verdict to TargetData.Get_ResultAll with the same two flags;
        /// subjects that were never registered count as passed there.
        /// </summary>
        public static bool GET_INPECT_RESULT_ALL(string tid, bool bWithAnother, bool bTreatInterAsPass)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                return dic_Target_Input[tid].Get_ResultAll(bWithAnother, bTreatInterAsPass);
            }
            else
                return false;
        }
        /// <summary>
        /// Outputs default to (0, 0) and are overwritten only for a known ID, so read the return
        /// value before trusting the index.
        /// </summary>
        public static bool GET_LOAD_INDEX_FROM_TARGET_DATA(string tid, out int idx_X, out int idx_Y)
        {
            idx_X = 0;
            idx_Y = 0;

            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                idx_X = dic_Target_Input[tid].nLoader_idx_X;
                idx_Y = dic_Target_Input[tid].nLoader_idx_Y;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Records where the target is placed on the unload side; the values also appear in the
        /// tray file and log written later.
        /// </summary>
        public static bool SET_UNLOAD_INDEX_FROM_TARGET_DATA(string tid, int idx_X, int idx_Y)
        {
            if (dic_Target_Input.Keys.Contains(tid) == true)
            {
                dic_Target_Input[tid].Set_Unload_Index(idx_X, idx_Y);
                return true;
            }
            else
                return false;
        }

     
        /// <summary>
        /// Drops every target record at once; afterwards all wrappers answer false or null,
        /// although objects already returned by GET_TARGET_DATA stay usable by whoever holds them.
        /// </summary>
        public static void CLEAR_TARGETS()
        {
            dic_Target_Input.Clear();
        }
        #endregion

        #region Magz & Tray & Target Quantity
        // Decided by INIT_Vision
        private static Count_Magz[] _MAGZs;
        /// <summary>
        /// These arrays list which counters are in use; they decide which registry keys
        /// LOAD_RECENT_COUNT_INFO reads, which counters CLEAR_QUANTITY resets and which lines the
        /// summary file gets. They are null until LOAD_RECENT_COUNT_INFO runs.
        /// </summary>
        private static Count_Tray[] _TRAYs;
        private static Count_Target[] _TARGETs;

        /// <summary>
        /// All three arrays must be non-null, because Contains is called on each. A counter not
        /// listed keeps its current value, and int.Parse throws if a stored registry text is not an
        /// integer, leaving the counters after it unloaded.
        /// </summary>
        public static void LOAD_RECENT_COUNT_INFO(Count_Magz[] cntMagzs, Count_Tray[] cntTrays, Count_Target[] cntTargets) 
        {
            _MAGZs = cntMagzs;
            _TRAYs = cntTrays;
            _TARGETs = cntTargets;

            if (cntMagzs.Contains(Count_Magz.LOAD) == true) CNT_MAGZ_LOAD = int.Parse(GLB_Registry.GET_VALUE("int_MagzCnt_Load"));
            if (cntMagzs.Contains(Count_Magz.GOOD) == true) CNT_MAGZ_GOOD = int.Parse(GLB_Registry.GET_VALUE("int_MagzCnt_Good"));
            if (cntMagzs.Contains(Count_Magz.REJECT) == true) CNT_MAGZ_REJECT = int.Parse(GLB_Registry.GET_VALUE("int_MagzCnt_Reject"));
            if (cntMagzs.Contains(Count_Magz.REJECT_SPECIAL) == true) CNT_MAGZ_REJECT_SPECIAL = int.Parse(GLB_Registry.GET_VALUE("int_MagzCnt_Reject_Special"));
            if (cntTrays.Contains(Count_Tray.LOAD) == true) CNT_TRAY_LOAD = int.Parse(GLB_Registry.GET_VALUE("int_TrayCnt_Load"));
            if (cntTrays.Contains(Count_Tray.GOOD) == true) CNT_TRAY_GOOD = int.Parse(GLB_Registry.GET_VALUE("int_TrayCnt_Good"));
            if (cntTrays.Contains(Count_Tray.REJECT) == true) CNT_TRAY_REJECT = int.Parse(GLB_Registry.GET_VALUE("int_TrayCnt_Reject"));
            if (cntTrays.Contains(Count_Tray.REJECT_SPECIAL) == true) CNT_TRAY_REJECT_SPECIAL = int.Parse(GLB_Registry.GET_VALUE("int_TrayCnt_Reject_Special"));
            if (cntTargets.Contains(Count_Target.LOAD) == true) CNT_TARGET_LOAD = int.Parse(GLB_Registry.GET_VALUE("int_TargetCnt_Load"));
            if (cntTargets.Contains(Count_Target.GOOD) == true) CNT_TARGET_GOOD = int.Parse(GLB_Registry.GET_VALUE("int_TargetCnt_Good"));
            if (cntTargets.Contains(Count_Target.REJECT) == true) CNT_TARGET_REJECT = int.Parse(GLB_Registry.GET_VALUE("int_TargetCnt_Reject"));
            if (cntTargets.Contains(Count_Target.REJECT_SPECIAL) == true) CNT_TARGET_REJECT_SPECIAL = int.Parse(GLB_Registry.GET_VALUE("int_TargetCnt_Reject_Special"));
            if (cntTargets.Contains(Count_Target.CAVITY) == true) CNT_TARGET_CAVITY = int.Parse(GLB_Registry.GET_VALUE("int_TargetCnt_Cavity"));
        }

        /// <summary>
        /// For INC, DEC and CLEAR, updates the chosen counter, writes the new value to its registry
        /// key and returns it. For example, LOAD at 4 with INC becomes 5, and "5" is stored under
        /// int_MagzCnt_Load. DEC has no floor, so 0 becomes -1 and that is stored too.
        /// </summary>
        public static int MANAGE_COUNT_MAGAZINE(Count_Magz magz, Count_Order order)
        {
            string regItem = string.Empty;
            int qty = 0;

            switch (magz)
            {
                case Count_Magz.LOAD:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_MAGZ_LOAD++;
                            break;
                        case Count_Order.DEC:
                            CNT_MAGZ_LOAD--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_MAGZ_LOAD = 0;
                            break;
                        case Count_Order.NONE:
                            // NONE returns straight away, so a plain read never writes to the
                            // registry.
                            return CNT_MAGZ_LOAD;
                    }
                    qty = CNT_MAGZ_LOAD;
                    regItem = "int_MagzCnt_Load";
                    break;

                case Count_Magz.GOOD:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_MAGZ_GOOD++;
                            break;
                        case Count_Order.DEC:
                            CNT_MAGZ_GOOD--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_MAGZ_GOOD = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_MAGZ_GOOD;
                    }
                    qty = CNT_MAGZ_GOOD;
                    regItem = "int_MagzCnt_Good";
                    break;

                case Count_Magz.REJECT:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_MAGZ_REJECT++;
                            break;
                        case Count_Order.DEC:
                            CNT_MAGZ_REJECT--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_MAGZ_REJECT = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_MAGZ_REJECT;
                    }
                    qty = CNT_MAGZ_REJECT;
                    regItem = "int_MagzCnt_Reject";
                    break;
                    
                case Count_Magz.REJECT_SPECIAL:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_MAGZ_REJECT_SPECIAL++;
                            break;
                        case Count_Order.DEC:
                            CNT_MAGZ_REJECT_SPECIAL--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_MAGZ_REJECT_SPECIAL = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_MAGZ_REJECT_SPECIAL;
                    }
                    qty = CNT_MAGZ_REJECT_SPECIAL;
                    regItem = "int_MagzCnt_Reject_Special";
                    break;
            }

            // Writing after each change means the counts are still there after a restart, once
            // LOAD_RECENT_COUNT_INFO reads them back.
            GLB_Registry.SET_VALUE(regItem, qty.ToString());

            return qty;
        }

        /// <summary>
        /// Same read, change and persist pattern as MANAGE_COUNT_MAGAZINE, using the int_TrayCnt_
        /// registry keys.
        /// </summary>
        public static int MANAGE_COUNT_TRAY(Count_Tray tray, Count_Order order)
        {
            string regItem = string.Empty;
            int qty = 0;

            switch (tray)
            {
                case Count_Tray.LOAD:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_TRAY_LOAD++;
                            break;
                        case Count_Order.DEC:
                            CNT_TRAY_LOAD--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_TRAY_LOAD = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_TRAY_LOAD;
                    }
                    qty = CNT_TRAY_LOAD;
                    regItem = "int_TrayCnt_Load";
                    break;

                case Count_Tray.GOOD:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_TRAY_GOOD++;
                            break;
                        case Count_Order.DEC:
                            CNT_TRAY_GOOD--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_TRAY_GOOD = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_TRAY_GOOD;
                    }
                    qty = CNT_TRAY_GOOD;
                    regItem = "int_TrayCnt_Good";
                    break;

                case Count_Tray.REJECT:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_TRAY_REJECT++;
                            break;
                        case Count_Order.DEC:
                            CNT_TRAY_REJECT--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_TRAY_REJECT = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_TRAY_REJECT;
                    }
                    qty = CNT_TRAY_REJECT;
                    regItem = "int_TrayCnt_Reject";
                    break;

                case Count_Tray.REJECT_SPECIAL:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_TRAY_REJECT_SPECIAL++;
                            break;
                        case Count_Order.DEC:
                            CNT_TRAY_REJECT_SPECIAL--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_TRAY_REJECT_SPECIAL = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_TRAY_REJECT_SPECIAL;
                    }
                    qty = CNT_TRAY_REJECT_SPECIAL;
                    regItem = "int_TrayCnt_Reject_Special";
                    break;
            }
            GLB_Registry.SET_VALUE(regItem, qty.ToString());
            return qty;
        }
        /// <summary>
        /// Same pattern again, with a fifth CAVITY counter stored under int_TargetCnt_Cavity.
        /// </summary>
        public static int MANAGE_COUNT_TARGET(Count_Target target, Count_Order order)
        {
            string regItem = string.Empty;
            int qty = 0;

            switch (target)
            {
                case Count_Target.LOAD:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_TARGET_LOAD++;
                            break;
                        case Count_Order.DEC:
                            CNT_TARGET_LOAD--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_TARGET_LOAD = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_TARGET_LOAD;
                    }
                    qty = CNT_TARGET_LOAD;
                    regItem = "int_TargetCnt_Load";
                    break;

                case Count_Target.GOOD:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_TARGET_GOOD++;
                            break;
                        case Count_Order.DEC:
                            CNT_TARGET_GOOD--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_TARGET_GOOD = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_TARGET_GOOD;
                    }
                    qty = CNT_TARGET_GOOD;
                    regItem = "int_TargetCnt_Good";
                    break;

                case Count_Target.REJECT:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_TARGET_REJECT++;
                            break;
                        case Count_Order.DEC:
                            CNT_TARGET_REJECT--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_TARGET_REJECT = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_TARGET_REJECT;
                    }
                    qty = CNT_TARGET_REJECT;
                    regItem = "int_TargetCnt_Reject";
                    break;

                case Count_Target.REJECT_SPECIAL:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_TARGET_REJECT_SPECIAL++;
                            break;
                        case Count_Order.DEC:
                            CNT_TARGET_REJECT_SPECIAL--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_TARGET_REJECT_SPECIAL = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_TARGET_REJECT_SPECIAL;
                    }
                    qty = CNT_TARGET_REJECT_SPECIAL;
                    regItem = "int_TargetCnt_Reject_Special";
                    break;

                case Count_Target.CAVITY:
                    switch (order)
                    {
                        case Count_Order.INC:
                            CNT_TARGET_CAVITY++;
                            break;
                        case Count_Order.DEC:
                            CNT_TARGET_CAVITY--;
                            break;
                        case Count_Order.CLEAR:
                            CNT_TARGET_CAVITY = 0;
                            break;
                        case Count_Order.NONE:
                            return CNT_TARGET_CAVITY;
                    }
                    qty = CNT_TARGET_CAVITY;
                    regItem = "int_TargetCnt_Cavity";
                    break;
            }

            GLB_Registry.SET_VALUE(regItem, qty.ToString());

            return qty;
        }

        /// <summary>
        /// The snapshot is written before any counter is zeroed, so the summary holds the values
        /// being discarded. If the snapshot throws, for example because the copy target already
        /// exists or the template is missing, nothing is cleared. LOAD_RECENT_COUNT_INFO must have
        /// run first, or the array loops meet null.
        /// </summary>
        public static void CLEAR_QUANTITY()
        {
            WRITE_IN_FILE_BEFORE_CLEAR_QUANTITY();

            for (int i = 0; i < _MAGZs.Length; i++)
            {
                MANAGE_COUNT_MAGAZINE(_MAGZs[i], Count_Order.CLEAR);
            }
            for (int i = 0; i < _TRAYs.Length; i++)
            {
                MANAGE_COUNT_TRAY(_TRAYs[i], Count_Order.CLEAR);
            }
            for (int i = 0; i < _TARGETs.Length; i++)
            {
                MANAGE_COUNT_TARGET(_TARGETs[i], Count_Order.CLEAR);
            }
        }

        /// <summary>
        /// Copies the template to PATH_OPERATION_RESULT under a name built from the current time.
        /// It then opens that same file through GLB_XML, since finfo names the same folder, name
        /// and extension as destFileName, and records each tracked counter as a Magazine, Tray or
        /// Target item. File.Copy without overwrite throws when a file with that name is already
        /// there.
        /// </summary>
        public static void WRITE_IN_FILE_BEFORE_CLEAR_QUANTITY()
        {
            string dateTime = GLB_Time.Get_StringFormat(DateTime.Now);
            FileInfo finfo = new FileInfo { sPath = PATH_OPERATION_RESULT, sName = dateTime, sExtension = ".xml" };

            string destFileName = Path.Combine(PATH_OPERATION_RESULT, dateTime + ".xml");
            File.Copy(FILEBASE_QUANTITY, destFileName);

            GLB_XML xml = new GLB_XML(finfo, "QuantitySummary_BeforeClearing");

            if (_MAGZs.Contains(Count_Magz.LOAD) == true) xml.SetItem(new string[] { "Magazine", "Load", CNT_MAGZ_LOAD.ToString() });
            if (_MAGZs.Contains(Count_Magz.GOOD) == true) xml.SetItem(new string[] { "Magazine", "Good", CNT_MAGZ_GOOD.ToString() });
            if (_MAGZs.Contains(Count_Magz.REJECT) == true) xml.SetItem(new string[] { "Magazine", "Reject", CNT_MAGZ_REJECT.ToString() });
            if (_MAGZs.Contains(Count_Magz.REJECT_SPECIAL) == true) xml.SetItem(new string[] { "Magazine", "Reject_Special", CNT_MAGZ_REJECT_SPECIAL.ToString() });
            if (_TRAYs.Contains(Count_Tray.LOAD) == true) xml.SetItem(new string[] { "Tray", "Load", CNT_TRAY_LOAD.ToString() });
            if (_TRAYs.Contains(Count_Tray.GOOD) == true) xml.SetItem(new string[] { "Tray", "Good", CNT_TRAY_GOOD.ToString() });
            if (_TRAYs.Contains(Count_Tray.REJECT) == true) xml.SetItem(new string[] { "Tray", "Reject", CNT_TRAY_REJECT.ToString() });
            if (_TRAYs.Contains(Count_Tray.REJECT_SPECIAL) == true) xml.SetItem(new string[] { "Tray", "Reject_Special", CNT_TRAY_REJECT_SPECIAL.ToString() });
            if (_TARGETs.Contains(Count_Target.LOAD) == true) xml.SetItem(new string[] { "Target", "Load", CNT_TARGET_LOAD.ToString() });
            if (_TARGETs.Contains(Count_Target.GOOD) == true) xml.SetItem(new string[] { "Target", "Good", CNT_TARGET_GOOD.ToString() });
            if (_TARGETs.Contains(Count_Target.REJECT) == true) xml.SetItem(new string[] { "Target", "Reject", CNT_TARGET_REJECT.ToString() });
            if (_TARGETs.Contains(Count_Target.REJECT_SPECIAL) == true) xml.SetItem(new string[] { "Target", "Reject_Special", CNT_TARGET_REJECT_SPECIAL.ToString() });
            if (_TARGETs.Contains(Count_Target.CAVITY) == true) xml.SetItem(new string[] { "Target", "Cavity", CNT_TARGET_CAVITY.ToString() });
        }
        #endregion

        #region Tray Result
        /// <summary>
        /// Builds pathLotResult/lotID and creates the folder when missing, returning the path
        /// either way; calling it for an existing lot is harmless.
        /// </summary>
        public static string CREATE_PATH_MAGZ_RESULT(string pathLotResult, string lotID)
        {
            string curDir_LotResult = Path.Combine(pathLotResult, lotID);
            if (Directory.Exists(curDir_LotResult) == false) Directory.CreateDirectory(curDir_LotResult);

            return curDir_LotResult;
        }
        /// <summary>
        /// Copies the template into path_Result/lotID/trayID.xml. The lot folder must already
        /// exist, because File.Copy does not create folders, and if the template is missing it
        /// returns without writing anything. lotID is passed by ref because it may be renamed
        /// below, and the caller then sees the new folder name.
        /// </summary>
        public static void CREATE_FILE_TRAY_RESULT(string oprBaseFile, string path_Result, ref string lotID, string trayID)
        {
            // Path.Combine rejects null arguments, so a null lot ID is swapped for fixed text
            // before any path is built.
            if (lotID == null) lotID = "Exception - Null LotID";
            try
            {
                if (File.Exists(oprBaseFile) == true)
                    File.Copy(oprBaseFile, Path.Combine(path_Result, lotID, trayID + ".xml"));
                else
                    return;
            }
            catch(Exception)
            {
                // The copy throws when the tray file is already there. In that case the lot name
                // gets " - Duplicated lot" appended, a folder with that name is created and the
                // copy is retried there; for example, L1/T5.xml existing sends the new file to "L1
                // - Duplicated lot/T5.xml". A second failure is not caught, and other copy
                // failures are caught and execution continues to the writes below.
                if(File.Exists(Path.Combine(path_Result, lotID, trayID + ".xml")) == true)
                {
                    lotID += " - Duplicated lot";
                    CREATE_PATH_MAGZ_RESULT(path_Result, lotID);
                    // IO must throw exception if same file name is existing
                    File.Copy(oprBaseFile, Path.Combine(path_Result, lotID, trayID + ".xml"));
                }
            }

            // The written LotID is the possibly renamed one, so the file content matches the
            // folder it actually sits in.
            FileInfo finfo = new FileInfo { sPath = Path.Combine(path_Result, lotID), sName = trayID, sExtension = ".xml" };
            GLB_XML trayWrite = new GLB_XML(finfo, "TrayResult");
            trayWrite.SetItem(new string[] { "LotID", lotID });
            trayWrite.SetItem(new string[] { "TrayID", trayID });
        }
        /// <summary>
        /// Overwrites the TrayInserted time under Time in the tray file; the text uses
        /// DateTime.ToString, so its format follows the current culture.
        /// </summary>
        public static void UPDATE_TRAY_INSERT_TIME(string path_Result, string lotID, string trayID, DateTime trayInsert)
        {
            FileInfo finfo = new FileInfo { sPath = Path.Combine(path_Result, lotID), sName = trayID, sExtension = ".xml" };
            GLB_XML trayWrite = new GLB_XML(finfo, "TrayResult");
            trayWrite.SetItem(new string[] { "Time", "TrayInserted", trayInsert.ToString() });
        }
        /// <summary>
        /// Same as UPDATE_TRAY_INSERT_TIME but for the TrayEjected element.
        /// </summary>
        public static void UPDATE_TRAY_EJECT_TIME(string path_Result, string lotID, string trayID, DateTime trayEject)
        {
            FileInfo finfo = new FileInfo { sPath = Path.Combine(path_Result, lotID), sName = trayID, sExtension = ".xml" };
            GLB_XML trayWrite = new GLB_XML(finfo, "TrayResult");
            trayWrite.SetItem(new string[] { "Time", "TrayEjected", trayEject.ToString() });
        }
        /// <summary>
        /// Locates the tray file from the target's own MagzID_Load folder and TrayID_Load name, so
        /// it finds the file only when the tray file was created under a folder named by that ID.
        /// The unload tray and index are stored on the target before writing, so the XML and the
        /// target agree. Unknown IDs do nothing.
        /// </summary>
        public static void UPDATE_INSPECT_RESULT_SINGLE(string path_Result, string tid, string trayID_Unload, int nUnload_X, int nUnload_Y, bool bWithAnother, bool bTreatInterAsPass)
        {
            TargetData tgtData = GET_TARGET_DATA(tid);
            if (tgtData == null) return;

            FileInfo finfo = new FileInfo { sPath = Path.Combine(path_Result, tgtData.MagzID_Load), sName = tgtData.TrayID_Load, sExtension = ".xml" };
            GLB_XML trayWrite = new GLB_XML(finfo, "TrayResult");

            // WRITE INSPECT RESULT AND TIME
            if (tgtData != null)
            {
                bool result = tgtData.Get_ResultAll(bWithAnother, bTreatInterAsPass);
                // With the default argument this lists only failed subjects, such as LEFT:FAIL and
                // TOP:FAIL combined with commas, and an all-pass target gives an empty list.
                string dinfoResult = tgtData.GetString_VD_Result();

                int nLoader_idx_X = tgtData.nLoader_idx_X;
                int nLoader_idx_Y = tgtData.nLoader_idx_Y;

                tgtData.Set_Unload_TrayID(trayID_Unload);
                tgtData.Set_Unload_Index(nUnload_X, nUnload_Y);

                // The node name comes from the loader index, so a target loaded at (2, 3) writes
                // its results under IndexInfo/X2_Y3; the unload position is stored as an element
                // inside it.
                trayWrite.AppendNode(new string[] { "IndexInfo", string.Format("X{0}_Y{1}", nLoader_idx_X, nLoader_idx_Y) });
                trayWrite.AppendElement(new string[] { "IndexInfo", string.Format("X{0}_Y{1}", nLoader_idx_X, nLoader_idx_Y), "InspectResult", result.ToString() });
                trayWrite.AppendElement(new string[] { "IndexInfo", string.Format("X{0}_Y{1}", nLoader_idx_X, nLoader_idx_Y), "AnotherResult", dinfoResult });
                trayWrite.AppendElement(new string[] { "IndexInfo", string.Format("X{0}_Y{1}", nLoader_idx_X, nLoader_idx_Y), "UnloadTrayID", tgtData.TrayID_Unload });
                trayWrite.AppendElement(new string[] { "IndexInfo", string.Format("X{0}_Y{1}", nLoader_idx_X, nLoader_idx_Y), "UnloadTrayIndex", string.Format("X{0}_Y{1}", tgtData.nUnloader_idx_X, tgtData.nUnloader_idx_Y) });
            }
        }
        /// <summary>
        /// Reads the current Out_Good and In texts, adds one to each and writes them back; for
        /// example, Out_Good "7" becomes "8". int.Parse throws if the template lacks these items or
        /// they are not numeric.
        /// </summary>
        public static void UPDATE_INSPECT_RESULT_GOOD_QUANTITY(string path_Result, string tid)
        {
            TargetData tgtData = GET_TARGET_DATA(tid);
            if (tgtData == null) return;

            FileInfo finfo = new FileInfo { sPath = Path.Combine(path_Result, tgtData.MagzID_Load), sName = tgtData.TrayID_Load, sExtension = ".xml" };
            GLB_XML trayWrite = new GLB_XML(finfo, "TrayResult");

            // APPEND COUNT
            if (tgtData != null)
            {
                string item = trayWrite.GetItem(new string[] { "CountInfo", "Out_Good" });
                int gQty = int.Parse(item) + 1;
                trayWrite.SetItem(new string[] { "CountInfo", "Out_Good", gQty.ToString() });

                item = trayWrite.GetItem(new string[] { "CountInfo", "In" });
                int inQty = int.Parse(item) + 1;
                trayWrite.SetItem(new string[] { "CountInfo", "In", inQty.ToString() });
            }
        }
        /// <summary>
        /// Same read-increment-write pattern as the good count, applied to Out_Reject and In.
        /// </summary>
        public static void UPDATE_INSPECT_RESULT_REJECT_QUANTITY(string path_Result, string tid)
        {
            TargetData tgtData = GET_TARGET_DATA(tid);
            if (tgtData == null) return;

            FileInfo finfo = new FileInfo { sPath = Path.Combine(path_Result, tgtData.MagzID_Load), sName = tgtData.TrayID_Load, sExtension = ".xml" };
            GLB_XML trayWrite = new GLB_XML(finfo, "TrayResult");

            // APPEND COUNT
            if (tgtData != null)
            {
                string item = trayWrite.GetItem(new string[] { "CountInfo", "Out_Reject" });
                int rQty = int.Parse(item) + 1;
                trayWrite.SetItem(new string[] { "CountInfo", "Out_Reject", rQty.ToString() });

                item = trayWrite.GetItem(new string[] { "CountInfo", "In" });
                int inQty = int.Parse(item) + 1;
                trayWrite.SetItem(new string[] { "CountInfo", "In", inQty.ToString() });
            }
        }
        /// <summary>
        /// Only Out_Cavity_Fail is incremented here; In is left unchanged, unlike the good and
        /// reject updates.
        /// </summary>
        public static void UPDATE_INSPECT_RESULT_CAVITY_FAIL_QUANTITY(string path_Result, string tid)
        {
            TargetData tgtData = GET_TARGET_DATA(tid);
            if (tgtData == null) return;

            FileInfo finfo = new FileInfo { sPath = Path.Combine(path_Result, tgtData.MagzID_Load), sName = tgtData.TrayID_Load, sExtension = ".xml" };
            GLB_XML trayWrite = new GLB_XML(finfo, "TrayResult");

            // APPEND COUNT
            if (tgtData != null)
            {
                string item = trayWrite.GetItem(new string[] { "CountInfo", "Out_Cavity_Fail" });
                int cQty = int.Parse(item) + 1;
                trayWrite.SetItem(new string[] { "CountInfo", "Out_Cavity_Fail", cQty.ToString() });
            }
        }

        /// <summary>
        /// Writes every listed target into the given tray file and then sets the three counts
        /// outright, replacing any earlier values rather than adding to them. Null entries are
        /// skipped and not counted. For example, verdicts true, false and true give In 3, Out_Good
        /// 2 and Out_Reject 1. Unlike the single update, no AnotherResult element is written.
        /// </summary>
        public static void UPDATE_INSPECT_RESULT_ALL(string curDir_LotResult, string lotID, string trayID, List<TargetData> tgtdatas, bool bWithAnother, bool bTreatInterAsPass)
        {
            FileInfo finfo = new FileInfo { sPath = curDir_LotResult, sName = trayID, sExtension = ".xml" };
            GLB_XML trayWrite = new GLB_XML(finfo, "TrayResult");

            // Indexing
            int nInCount = 0, nOutCount_Good = 0, nOutCount_Reject = 0;
            for (int i = 0; i < tgtdatas.Count; i++)
            {
                if (tgtdatas[i] != null)
                {
                    bool result = tgtdatas[i].Get_ResultAll(bWithAnother, bTreatInterAsPass);

                    int nLoader_idx_X = tgtdatas[i].nLoader_idx_X;
                    int nLoader_idx_Y = tgtdatas[i].nLoader_idx_Y;
                    int nUnloader_idx_X = tgtdatas[i].nUnloader_idx_X;
                    int nUnloader_idx_Y = tgtdatas[i].nUnloader_idx_Y;

                    trayWrite.AppendNode(new string[] { "IndexInfo", string.Format("X{0}_Y{1}", nLoader_idx_X, nLoader_idx_Y) });
                    trayWrite.AppendElement(new string[] { "IndexInfo", string.Format("X{0}_Y{1}", nLoader_idx_X, nLoader_idx_Y), "InspectResult", result.ToString() });
                    trayWrite.AppendElement(new string[] { "IndexInfo", string.Format("X{0}_Y{1}", nLoader_idx_X, nLoader_idx_Y), "UnloadTrayID", tgtdatas[i].TrayID_Unload });
                    trayWrite.AppendElement(new string[] { "IndexInfo", string.Format("X{0}_Y{1}", nLoader_idx_X, nLoader_idx_Y), "UnloadTrayIndex", string.Format("X{0}_Y{1}", nUnloader_idx_X, nUnloader_idx_Y) });

                    if (result == true) nOutCount_Good++;
                    else nOutCount_Reject++;
                    nInCount++;
                }
            }

            // COUNT
            trayWrite.SetItem(new string[] { "CountInfo", "In", nInCount.ToString() });
            trayWrite.SetItem(new string[] { "CountInfo", "Out_Good", nOutCount_Good.ToString() });
            trayWrite.SetItem(new string[] { "CountInfo", "Out_Reject", nOutCount_Reject.ToString() });
        }
        /// <summary>
        /// Unknown IDs are ignored, so logging never fails for a target that was already cleared.
        /// </summary>
        public static void PRINT_LOG(string tid)
        {
            TargetData tgtData = GET_TARGET_DATA(tid);
            if (tgtData != null) tgtData.PrintLog();
        }
        #endregion

        /// <summary>
        /// Per-target record holding load and unload positions, alignment, flare and cavity
        /// outcomes, and per-subject status, result and move flags. Clone uses MemberwiseClone, a
        /// shallow copy, so a clone shares the three dictionaries and the override object with the
        /// original; only its own scalar properties and strings are independent.
        /// </summary>
        public class TargetData : ICloneable
        {
            /// <summary>
            /// All three maps are filled together by Set_InspectList and so share one key set.
            /// Every other setter refuses subjects missing from them rather than adding them.
            /// </summary>
            private ConcurrentDictionary<WSI_InspectSubject, WSI_JobStatus> dic_InspectStatus;
            private ConcurrentDictionary<WSI_InspectSubject, bool> dic_InspectResult;
            private ConcurrentDictionary<WSI_InspectSubject, bool> dic_MoveOK;
            #region Properties
            #region Magz
            public string MagzID_Load { get; private set; }
            #endregion

            #region Tray
            public string TrayID_Load { get; private set; }
            public string TrayID_Unload { get; private set; }
            #endregion

            #region Target
            public string TargetID_Load { get; private set; }
            #endregion
            #endregion

            /// <summary>
            /// Holds the alignment coefficients and the offsets scaled by them. Only Flag_Override
            /// is guarded by a reader-writer lock; the public fields are read and written without
            /// locking.
            /// </summary>
            private class Obj_AlignOverride
            {
                /// <summary>
                /// The lock is released in finally, so a read or write cannot leave it held even
                /// when an exception occurs.
                /// </summary>
                public bool Flag_Override
                {
                    get
                    {
                        try
                        {
                            lock_Flag_Override.EnterReadLock();
                            return _Flag_Override;
                        }
                        finally
                        {
                            lock_Flag_Override.ExitReadLock();
                        }
                    }
                    set
                    {
                        try
                        {
                            lock_Flag_Override.EnterWriteLock();
                            _Flag_Override = value;
                        }
                        finally
                        {
                            lock_Flag_Override.ExitWriteLock();
                        }
                    }
                }
                public bool bAlignSuccess = false;
                public double dCoef_X = 0;
                public double dCoef_Y = 0;
                public double dCoef_R = 0;
                public double dPos_Offset_X = 0;
                public double dPos_Offset_Y = 0;
                public double dPos_Offset_R = 0;

                private ReaderWriterLockSlim lock_Flag_Override = new ReaderWriterLockSlim();
                private bool _Flag_Override = false;
                /// <summary>
                /// Set by Set_Override and Set_AlignResult and returned by Get_ReadyOverride to
                /// signal that the scaled offsets have been computed.
                /// </summary>
                public bool Done_Override = false;
            }
            /// <summary>
            /// Created by both constructors; Set_AlignCoefficient recreates it if it is null, while
            /// the other override methods assume it exists.
            /// </summary>
            private Obj_AlignOverride Info_AlignOverride;

            #region AlignOffset
            /// <summary>
            /// The Done flags record that an outcome was reported at all, while the Success flags
            /// record what it was; both start false, so "not reported" and "failed" differ only in
            /// the Done flag.
            /// </summary>
            public bool IsAlignDone { get; private set; } = false;
            public bool IsFlareAdjustDone { get; private set; } = false;
            public bool IsAlignSuccess { get; private set; } = false;
            public bool IsFlareAdjustSuccess { get; private set; } = false;
            public bool IsCavityFail { get; private set; } = false;
            /// <summary>
            /// Loader indices come from the constructor; unloader indices stay 0 until
            /// Set_Unload_Index is called.
            /// </summary>
            public int nLoader_idx_X { get; private set; }
            public int nLoader_idx_Y { get; private set; }
            public int nUnloader_idx_X { get; private set; }
            public int nUnloader_idx_Y { get; private set; }
            public double dAlignOffset_X { get; private set; } = 0;
            public double dAlignOffset_Y { get; private set; } = 0;
            public double dAlignOffset_R { get; private set; } = 0;
            public double dFlareAdjust_Z { get; private set; } = 0;
            #endregion
            /// <summary>
            /// A public field, so any holder of the record can overwrite the laser value without
            /// going through Set_LaserMeasValue.
            /// </summary>
            public double dLaserMeas_Value = 0;

            /// <summary>
            /// Leaves MagzID_Load null. CREATE_TARGET uses the five-argument form, and the
            /// UPDATE_INSPECT_RESULT_ methods rely on MagzID_Load to build the tray file path.
            /// </summary>
            public TargetData(string trayId, string targetId, int idx_X, int idx_Y)
            {
                TrayID_Load = trayId;
                TargetID_Load = targetId;
                nLoader_idx_X = idx_X;
                nLoader_idx_Y = idx_Y;

                dic_InspectStatus = new ConcurrentDictionary<WSI_InspectSubject, WSI_JobStatus>();
                dic_InspectResult = new ConcurrentDictionary<WSI_InspectSubject, bool>();
                dic_MoveOK = new ConcurrentDictionary<WSI_InspectSubject, bool>();
                Info_AlignOverride = new Obj_AlignOverride();
            }

            /// <summary>
            /// Each new record gets empty subject maps and a fresh override object with all
            /// coefficients and offsets at 0.
            /// </summary>
            public TargetData(string magzId, string trayId, string targetId, int idx_X, int idx_Y)
            {
                MagzID_Load = magzId;
                TrayID_Load = trayId;
                TargetID_Load = targetId;
                nLoader_idx_X = idx_X;
                nLoader_idx_Y = idx_Y;

                dic_InspectStatus = new ConcurrentDictionary<WSI_InspectSubject, WSI_JobStatus>();
                dic_InspectResult = new ConcurrentDictionary<WSI_InspectSubject, bool>();
                dic_MoveOK = new ConcurrentDictionary<WSI_InspectSubject, bool>();
                Info_AlignOverride = new Obj_AlignOverride();
            }

            /// <summary>
            /// Each map is filled only when the subject is missing, so a repeated call cannot reset
            /// a result or status already recorded.
            /// </summary>
            public void Set_InspectList(WSI_InspectSubject inspSubj)
            {
                if (dic_InspectResult.Keys.Contains(inspSubj) == false) dic_InspectResult.TryAdd(inspSubj, false);
                if (dic_InspectStatus.Keys.Contains(inspSubj) == false) dic_InspectStatus.TryAdd(inspSubj, WSI_JobStatus.BUSY);
                if (dic_MoveOK.Keys.Contains(inspSubj) == false) dic_MoveOK.TryAdd(inspSubj, false);
            }
            
            /// <summary>
            /// Coefficients start at 0, so until this is called every scaled offset from
            /// Set_Override or Set_AlignResult comes out as 0.
            /// </summary>
            public void Set_AlignCoefficient(double dCoef_X, double dCoef_Y, double dCoef_R)
            {
                if (Info_AlignOverride == null) Info_AlignOverride = new Obj_AlignOverride();

                Info_AlignOverride.dCoef_X = dCoef_X;
                Info_AlignOverride.dCoef_Y = dCoef_Y;
                Info_AlignOverride.dCoef_R = dCoef_R;
            }
            /// <summary>
            /// Scales each raw offset by its coefficient; for example, an X offset of 0.5 with
            /// coefficient 2 gives 1.0. It marks the override ready but leaves the dAlignOffset_
            /// values and success flags untouched.
            /// </summary>
            public void Set_Override(double dOffset_X, double dOffset_Y, double dOffset_R)
            {
                Info_AlignOverride.dPos_Offset_X = dOffset_X * Info_AlignOverride.dCoef_X;
                Info_AlignOverride.dPos_Offset_Y = dOffset_Y * Info_AlignOverride.dCoef_Y;
                Info_AlignOverride.dPos_Offset_R = dOffset_R * Info_AlignOverride.dCoef_R;
                Info_AlignOverride.Done_Override = true;
            }
            /// <summary>
            /// Always hands out the current scaled offsets, even before any were computed; the
            /// returned flag tells whether they are ready to use.
            /// </summary>
            public bool Get_ReadyOverride(out double dOffset_X, out double dOffset_Y, out double dOffset_R)
            {
                dOffset_X = Info_AlignOverride.dPos_Offset_X;
                dOffset_Y = Info_AlignOverride.dPos_Offset_Y;
                dOffset_R = Info_AlignOverride.dPos_Offset_R;

                return Info_AlignOverride.Done_Override;
            }
            /// <summary>
            /// Sets the flag only for a subject already registered; an unknown subject returns
            /// false and adds nothing.
            /// </summary>
            public bool Set_MoveOK(WSI_InspectSubject subj)
            {
                if (dic_MoveOK.Keys.Contains(subj) == true)
                {
                    dic_MoveOK[subj] = true;
                    return true;
                }
                return false;
            }
            public bool Get_MoveOK(WSI_InspectSubject subj)
            {
                if (dic_MoveOK.Keys.Contains(subj) == true)
                {
                    return dic_MoveOK[subj];
                }
                return false;
            }
            /// <summary>
            /// Overwrites the status only for a registered subject; an unknown subject returns
            /// false and adds nothing.
            /// </summary>
            public bool Set_InspectStatus(WSI_InspectSubject roll, WSI_JobStatus job)
            {
                if (dic_InspectStatus.Keys.Contains(roll) == true)
                {
                    dic_InspectStatus[roll] = job;
                    return true;
                }

                return false;
            }
            /// <summary>
            /// The value is written before the subject is marked ALGORITHM_DONE, so the done status
            /// is not raised ahead of the result it refers to.
            /// </summary>
            public bool Set_InspectResult(WSI_InspectSubject roll, bool bGood)
            {
                if (dic_InspectResult.Keys.Contains(roll) == true)
                {
                    dic_InspectResult[roll] = bGood;
                    Set_InspectStatus(roll, WSI_JobStatus.ALGORITHM_DONE);

                    return true;
                }

                return false;
            }
            /// <summary>
            /// On success, stores the raw offsets and their coefficient-scaled copies; for example,
            /// 0.2 with coefficient 1.5 gives 0.3. On failure, the earlier offsets are left as they
            /// were. In both cases alignment is marked done and the override is marked ready.
            /// </summary>
            public void Set_AlignResult(bool isOkay, double offset_x = 0, double offset_y = 0, double offset_r = 0)
            {
                IsAlignSuccess = isOkay;
                if (IsAlignSuccess)
                {
                    dAlignOffset_X = offset_x;
                    dAlignOffset_Y = offset_y;
                    dAlignOffset_R = offset_r;

                    Info_AlignOverride.dPos_Offset_X = offset_x * Info_AlignOverride.dCoef_X;
                    Info_AlignOverride.dPos_Offset_Y = offset_y * Info_AlignOverride.dCoef_Y;
                    Info_AlignOverride.dPos_Offset_R = offset_r * Info_AlignOverride.dCoef_R;
                }
                Info_AlignOverride.bAlignSuccess = isOkay;
                IsAlignDone = true;
                Info_AlignOverride.Done_Override = true;
            }
            /// <summary>
            /// dFlareAdjust_Z changes only on success, while IsFlareAdjustDone is set for every
            /// call.
            /// </summary>
            public void Set_FlareAdjustResult(bool isOkay, double adjust_z = 0)
            {
                IsFlareAdjustSuccess = isOkay;
                if (IsFlareAdjustSuccess)
                {
                    dFlareAdjust_Z = adjust_z;
                }
                IsFlareAdjustDone = true;
            }
            /// <summary>
            /// Passing true marks the cavity as failed; the value is stored as given.
            /// </summary>
            public void Set_CavityFail(bool isOkay)
            {
                IsCavityFail = isOkay;
            }
            public void Set_LaserMeasValue(double value)
            {
                dLaserMeas_Value = value;
            }
            public void Set_Unload_TrayID(string trayID) { TrayID_Unload = trayID; }
            /// <summary>
            /// Overwrites both unload coordinates together; they are read later by the tray file
            /// writers and PrintLog.
            /// </summary>
            public void Set_Unload_Index(int idx_X_To, int idx_Y_To)
            {
                nUnloader_idx_X = idx_X_To;
                nUnloader_idx_Y = idx_Y_To;
            }
            /// <summary>
            /// True only for a registered subject whose status is ALGORITHM_DONE; BUSY or unknown
            /// subjects give false.
            /// </summary>
            public bool Is_InspectDonePartial(WSI_InspectSubject subj)
            {
                if (dic_InspectStatus.Keys.Contains(subj) == true)
                {
                    if (dic_InspectStatus[subj] == WSI_JobStatus.ALGORITHM_DONE) return true;
                    return false;

                }
                else
                    return false;
            }
            /// <summary>
            /// Counts ALGORITHM_DONE entries in a snapshot of the statuses and compares that with
            /// the map size; a record with no subjects gives 0 equal to 0 and so counts as done.
            /// </summary>
            public bool Is_InspectDoneAll()
            {
                bool rVal = true;
                int nInspItemCount = 0;
                foreach (var item in dic_InspectStatus.Values.ToList())
                {
                    if (item == WSI_JobStatus.ALGORITHM_DONE) nInspItemCount++;
                }
                if (nInspItemCount != dic_InspectStatus.Count) rVal = false;

                return rVal;
            }
            /// <summary>
            /// A missing subject reads as false, the same as a failed one.
            /// </summary>
            public bool Get_ResultPartial(WSI_InspectSubject subj)
            {
                if (dic_InspectResult.Keys.Contains(subj) == true)
                    return dic_InspectResult[subj];
                else
                    return false;
            }
            /// <summary>
            /// Each of the six subjects starts as passed and is replaced by its stored result only
            /// when registered. INTER is skipped when bTreatInterAsPass is true, and ANOTHER is
            /// read only when bWithAnother is true. For example, BOTTOM true and LEFT false gives
            /// false. Subjects outside these six do not affect the verdict.
            /// </summary>
            public bool Get_ResultAll(bool bWithAnother, bool bTreatInterAsPass)
            {
                bool rButtom = true, rLeft = true, rRight = true, rTop = true, rInter = true, rAnother = true;

                if (dic_InspectResult.Keys.Contains(WSI_InspectSubject.BOTTOM)) rButtom = dic_InspectResult[WSI_InspectSubject.BOTTOM];
                if (dic_InspectResult.Keys.Contains(WSI_InspectSubject.LEFT)) rLeft = dic_InspectResult[WSI_InspectSubject.LEFT];
                if (dic_InspectResult.Keys.Contains(WSI_InspectSubject.RIGHT)) rRight = dic_InspectResult[WSI_InspectSubject.RIGHT];
                if (dic_InspectResult.Keys.Contains(WSI_InspectSubject.TOP)) rTop = dic_InspectResult[WSI_InspectSubject.TOP];
                if (bTreatInterAsPass == false && dic_InspectResult.Keys.Contains(WSI_InspectSubject.INTER)) rInter = dic_InspectResult[WSI_InspectSubject.INTER];
                if (bWithAnother == true && dic_InspectResult.Keys.Contains(WSI_InspectSubject.ANOTHER)) rAnother = dic_InspectResult[WSI_InspectSubject.ANOTHER];

                return rButtom && rLeft && rRight && rTop && rAnother && rInter;
            }
            public string GetString_DInfo_Result(bool bExceptPass = true)
            {
                return string.Empty;
            }
            /// <summary>
            /// Entries are sorted by the subject enum value, so the text order stays the same from
            /// call to call. With bExceptPass true, passed subjects are left out, and the result
            /// may then be empty.
            /// </summary>
            public string GetString_VD_Result(bool bExceptPass = true)
            {
                List<string> lst = new List<string>();
                foreach (var item in dic_InspectResult.OrderBy(x => x.Key))
                {
                    if (bExceptPass == true && item.Value == true) continue;
                    lst.Add(string.Format("{0}:{1}", item.Key, item.Value ? "PASS" : "FAIL"));
                }
                return GLB_FNC.CombWith(enSplit.COMMA, lst.ToArray());
            }
            /// <summary>
            /// Writes a separator line followed by the IDs, the load-to-unload tray and index
            /// moves, and the verdict. The verdict always uses Get_ResultAll(true, false), counting
            /// ANOTHER and INTER, so it can differ from a verdict computed elsewhere with other
            /// flags.
            /// </summary>
            public void PrintLog()
            {
                GLB_LOG.WRITE_LOG(GLB_LOG.LogName.INSPECT_RESULT, "------------------------------------------------------------", false);
                GLB_LOG.WRITE_LOG(GLB_LOG.LogName.INSPECT_RESULT, string.Format("TargetID: {0}, MagzID: {1}, TrayID: {2} -> {3}", TargetID_Load, MagzID_Load, TrayID_Load, TrayID_Unload), false);
                GLB_LOG.WRITE_LOG(GLB_LOG.LogName.INSPECT_RESULT, string.Format("Index: X{0}_Y{1} -> X{2}_Y{3}", nLoader_idx_X, nLoader_idx_Y, nUnloader_idx_X, nUnloader_idx_Y), false);
                GLB_LOG.WRITE_LOG(GLB_LOG.LogName.INSPECT_RESULT, string.Format("Result: {0}, {1}", Get_ResultAll(true, false), GetString_VD_Result(false)), false);
            }
            /// <summary>
            /// MemberwiseClone copies fields shallowly: the dictionaries and override object are
            /// shared with the original, not duplicated.
            /// </summary>
            public object Clone()
            {
                return this.MemberwiseClone();
            }
        }

        /// <summary>
        /// Login that reads one XML file per user, named "User_" plus the ID, from the folder given
        /// to LOAD_USER; LOAD_USER must run before LOG_IN.
        /// </summary>
        public static class USER
        {
            /// <summary>
            /// Static details of the logged-in user; LOG_IN fills them on success and LOG_OUT
            /// clears them.
            /// </summary>
            public class CURRENT_USER
            {
                public static string ID { get; internal set; }
                public static string PW { get; internal set; }
                public static UserAuthority AUTHORITY { get; internal set; }
                public static string REMARK { get; internal set; }
            }

            /// <summary>
            /// File names without folder or extension, for example "User_op1", matched by LOG_IN;
            /// it is null until LOAD_USER runs.
            /// </summary>
            private static List<string> lst_Users;
            private static string dirUserInfo;
            public static bool INIT_OKAY { get; private set; } = false;
            public static bool LOG_IN_OKAY { get; private set; } = false;

            /// <summary>
            /// Rebuilds the user list from the folder's top-level files. A missing folder leaves an
            /// empty list, and INIT_OKAY becomes true only when at least one XML file is found.
            /// </summary>
            public static void LOAD_USER(string pathUser)
            {
                lst_Users = new List<string>();
                dirUserInfo = string.Format("{0}", pathUser);

                if (Directory.Exists(dirUserInfo) == false) return;

                string[] fileNames = Directory.GetFiles(dirUserInfo);
                for (int i = 0; i < fileNames.Length; i++)
                {
                    // Contains checks for ".xml" anywhere in the full path, not only as the
                    // extension.
                    if (fileNames[i].Contains(".xml") == false) continue;

                    // Directory.GetFiles returns paths that start with the folder text passed in,
                    // so removing pathUser plus one separator leaves the bare file name.
                    fileNames[i] = fileNames[i].Replace(pathUser + Path.DirectorySeparatorChar, "");
                    fileNames[i] = fileNames[i].Replace(".xml", "");
                    lst_Users.Add(fileNames[i]);
                }

                if (lst_Users.Count > 0)
                {
                    INIT_OKAY = true;
                }
            }
            /// <summary>
            /// Looks up "User_" plus the ID in the loaded list, then compares pw with the stored PW
            /// text using exact, case-sensitive equality. Each failure shows a modal message and
            /// logs out, so the method returns false after the user closes the dialog.
            /// </summary>
            public static bool LOG_IN(string id, string pw)
            {
                if (lst_Users.Contains("User_" + id))
                {
                    FileInfo finfo = new FileInfo { sName = "User_" + id, sExtension = ".xml", sPath = dirUserInfo };
                    GLB_XML fileInfo = new GLB_XML(finfo, "");

                    string pwXML = fileInfo.GetItem(new string[] { "PW" });
                    if (pw != pwXML)
                    {
                        FRM_Notify_MsgOnly dialog = new FRM_Notify_MsgOnly("Invalid Password", false, true, true);
                        dialog.ShowDialog();
                        LOG_OUT();
                    }
                    else
                    {
                        // ADMIN, ENGINEER, OPERATOR, BRATATIX
                        string strAuthority = (fileInfo.GetItem(new string[] { "Authority" }) ?? "").ToUpper();
                        // Four authority strings are recognized; any other text becomes NONE,
                        // which the check below rejects.
                        switch (strAuthority)
                        {
                            case "BRATATIX":
                                CURRENT_USER.AUTHORITY = UserAuthority.BRATATIX;
                                break;
                            case "ADMIN":
                                CURRENT_USER.AUTHORITY = UserAuthority.ADMIN;
                                break;
                            case "ENGINEER":
                                CURRENT_USER.AUTHORITY = UserAuthority.ENGNEER;
                                break;
                            case "OPERATOR":
                                CURRENT_USER.AUTHORITY = UserAuthority.OPERATOR;
                                break;
                            default:
                                CURRENT_USER.AUTHORITY = UserAuthority.NONE;
                                break;
                        }
                        if (CURRENT_USER.AUTHORITY == UserAuthority.NONE)
                        {
                            FRM_Notify_MsgOnly dialog = new FRM_Notify_MsgOnly("Invalid User Info (Authority is not Set", false, true, true);
                            dialog.ShowDialog();
                            LOG_OUT();
                        }
                        else
                        {
                            // The user fields are filled only once both the password and the
                            // authority have been accepted; on the reject paths LOG_OUT leaves
                            // them empty.
                            CURRENT_USER.ID = id;
                            CURRENT_USER.PW = pw;
                            CURRENT_USER.REMARK = fileInfo.GetItem(new string[] { "Remark" });
                            LOG_IN_OKAY = true;
                        }
                    }
                }
                else
                {
                    FRM_Notify_MsgOnly dialog = new FRM_Notify_MsgOnly("Invalid ID", false, true, true);
                    dialog.ShowDialog();
                    LOG_OUT();
                }
                // Returns the flag for this attempt: every reject path calls LOG_OUT, which sets
                // it false, and only a full success sets it true.
                return LOG_IN_OKAY;
            }
            /// <summary>
            /// Resets the ID, password and remark to empty text and the authority to NONE, so stale
            /// details of a previous user never outlive a failed login.
            /// </summary>
            public static void LOG_OUT()
            {
                CURRENT_USER.ID = "";
                CURRENT_USER.PW = "";
                CURRENT_USER.AUTHORITY = UserAuthority.NONE;
                CURRENT_USER.REMARK = "";
                LOG_IN_OKAY = false;
            }
        }
    }
}

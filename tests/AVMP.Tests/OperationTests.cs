/*
 * Tests SD_OPERATION's static state and files in the order production code would use them. A
 * target is created, given inspection subjects, results, alignment and indexes, logged and then
 * cleared. Counters are changed, kept in the registry, reloaded and summarised into an XML file.
 * Tray result files are built from a template and filled with times, results and counts. Target
 * names, logic names, the status display and user log-in from user XML files are covered last.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using _Library_;
using Xunit;
using I = _Library_.WSI_InspectSubject;

namespace AVMP.Tests
{
    /// <summary>SD_OPERATION: targets, counters, tray results, users.</summary>
    public class OperationTests
    {
        /// <summary>
        /// Each call gives a new target ID, so targets from other tests in the shared static state
        /// cannot collide.
        /// </summary>
        private static string Tid() { return "T" + Guid.NewGuid().ToString("N"); }

        /// <summary>
        /// Returns the inner text of the first node that matches the XPath.
        /// </summary>
        private static string Xml(string path, string xpath)
        {
            var doc = new XmlDocument();
            doc.Load(path);
            return doc.SelectSingleNode(xpath).InnerText;
        }

        [Fact]
        public void Target_data_from_create_to_clear()
        {
            string tid = Tid();
            Assert.True(SD_OPERATION.CREATE_TARGET("M1", "TR1", tid, 2, 3));
            // A second create with the same ID must be refused.
            Assert.False(SD_OPERATION.CREATE_TARGET("M1", "TR1", tid, 0, 0));
            foreach (I s in new[] { I.BOTTOM, I.TOP, I.INTER, I.ANOTHER }) SD_OPERATION.ADD_INSPECT_SUBJECT(tid, s);

            Assert.False(SD_OPERATION.GET_MOVE_OK(tid, I.TOP));
            Assert.True(SD_OPERATION.SET_MOVE_OK(tid, I.TOP));
            Assert.True(SD_OPERATION.GET_MOVE_OK(tid, I.TOP));
            // LEFT was never added to this target, so setting it must fail.
            Assert.False(SD_OPERATION.SET_MOVE_OK(tid, I.LEFT));

            SD_OPERATION.SET_INPECT_RESULT_RAW(tid, I.BOTTOM, true);
            SD_OPERATION.SET_INPECT_RESULT_RAW(tid, I.TOP, true);
            // A subject counts as done once a result is set, and all are done only when each of
            // the four added subjects has a result.
            Assert.True(SD_OPERATION.IS_INSPECT_DONE_PARTIAL(tid, I.TOP));
            Assert.False(SD_OPERATION.IS_INSPECT_DONE_ALL(tid));
            Assert.False(SD_OPERATION.SET_INPECT_RESULT_RAW(tid, I.LEFT, true));
            SD_OPERATION.SET_INPECT_RESULT_RAW(tid, I.INTER, false);
            SD_OPERATION.SET_INPECT_RESULT_RAW(tid, I.ANOTHER, false);
            Assert.True(SD_OPERATION.IS_INSPECT_DONE_ALL(tid));
            Assert.True(SD_OPERATION.GET_INPECT_RESULT_PARTIAL(tid, I.BOTTOM));
            Assert.False(SD_OPERATION.GET_INPECT_RESULT_PARTIAL(tid, I.INTER));

            Assert.False(SD_OPERATION.GET_INPECT_RESULT_ALL(tid, false, false));   // inter failed
            Assert.True(SD_OPERATION.GET_INPECT_RESULT_ALL(tid, false, true));     // inter as pass, another left out
            Assert.False(SD_OPERATION.GET_INPECT_RESULT_ALL(tid, true, true));     // another failed
            SD_OPERATION.SET_INPECT_RESULT_RAW(tid, I.BOTTOM, false);
            Assert.False(SD_OPERATION.GET_INPECT_RESULT_ALL(tid, false, true));
            // By default only failing subjects are listed; passing false lists every subject,
            // TOP:PASS included.
            Assert.Equal("BOTTOM:FAIL,INTER:FAIL,ANOTHER:FAIL", SD_OPERATION.GET_TARGET_DATA(tid).GetString_VD_Result());
            Assert.Equal("BOTTOM:FAIL,TOP:PASS,INTER:FAIL,ANOTHER:FAIL", SD_OPERATION.GET_TARGET_DATA(tid).GetString_VD_Result(false));

            double x, y, r, z;
            // No alignment has been set yet, so the getter returns false.
            Assert.False(SD_OPERATION.GET_ALIGN_RESULT(tid, out x, out y, out r));
            SD_OPERATION.SET_ALIGN_RESULT(tid, true, 0.1, 0.2, 0.3);
            Assert.True(SD_OPERATION.GET_ALIGN_RESULT(tid, out x, out y, out r));
            Assert.Equal(new[] { 0.1, 0.2, 0.3 }, new[] { x, y, r });
            SD_OPERATION.SET_FLARE_ADJUST_RESULT(tid, false, 5);
            // A flare result stored as not OK makes the getter return false with z as 0, not the 5
            // that was passed in.
            Assert.False(SD_OPERATION.GET_FLARE_ADJUST_RESULT(tid, out z));
            Assert.Equal(0, z);
            SD_OPERATION.SET_CAVITY_FAIL(tid, true);
            Assert.True(SD_OPERATION.GET_CAVITY_FAIL(tid));
            SD_OPERATION.SET_LASER_MEASURED_VALUE(tid, 1.25);
            Assert.Equal(1.25, SD_OPERATION.GET_TARGET_DATA(tid).dLaserMeas_Value);

            int ix, iy;
            // The load index is the X and Y given at creation, here 2 and 3.
            Assert.True(SD_OPERATION.GET_LOAD_INDEX_FROM_TARGET_DATA(tid, out ix, out iy));
            Assert.Equal(new[] { 2, 3 }, new[] { ix, iy });
            SD_OPERATION.SET_UNLOAD_INDEX_FROM_TARGET_DATA(tid, 4, 5);
            Assert.Equal(5, SD_OPERATION.GET_TARGET_DATA(tid).nUnloader_idx_Y);
            string tray;
            Assert.True(SD_OPERATION.GET_LOAD_TRAY_ID_FROM_TARGET_DATA(tid, out tray));
            Assert.Equal("TR1", tray);

            GLB_LOG.INIT_LOG(WorkDir.ConfigSrc);
            int before = UI.Log("AVMP.log").Length;
            SD_OPERATION.PRINT_LOG(tid);
            string log = UI.Log("AVMP.log").Substring(before);
            // The log entry has the IDs, the load-to-unload index and the overall result followed
            // by the per-subject text.
            Assert.Contains("TargetID: " + tid + ", MagzID: M1, TrayID: TR1", log);
            Assert.Contains("Index: X2_Y3 -> X4_Y5", log);
            Assert.Contains("Result: False, BOTTOM:FAIL,TOP:PASS", log);

            SD_OPERATION.CLEAR_TARGETS();
            Assert.False(SD_OPERATION.IS_TARGET_EXIST(tid));
            // After clearing, an unknown ID reads as a failed result.
            Assert.False(SD_OPERATION.GET_INPECT_RESULT_ALL(tid, false, false));
        }

        [Fact]
        public void Counters_count_keep_in_registry_load_back_and_clear_into_a_summary_file()
        {
            using (var wd = new WorkDir())
            {
                // Counts are kept under a separate test registry name.
                GLB_Registry.INIT_REGISTRY("TEST_COUNT", GLB_Registry.SW_ROLL.AV_MP_TEST);
                var magz = new[] { Count_Magz.GOOD };
                var trays = new[] { Count_Tray.LOAD, Count_Tray.REJECT_SPECIAL };
                var targets = new[] { Count_Target.GOOD, Count_Target.CAVITY };
                // Every counter used is cleared first, so values left in the registry by earlier
                // runs do not matter.
                foreach (var t in targets) SD_OPERATION.MANAGE_COUNT_TARGET(t, Count_Order.CLEAR);
                SD_OPERATION.MANAGE_COUNT_MAGAZINE(Count_Magz.GOOD, Count_Order.CLEAR);
                SD_OPERATION.MANAGE_COUNT_TRAY(Count_Tray.LOAD, Count_Order.CLEAR);
                SD_OPERATION.MANAGE_COUNT_TRAY(Count_Tray.REJECT_SPECIAL, Count_Order.CLEAR);

                // INC and DEC return the new value and NONE returns the current one; the magazine
                // sum is 1 + 2 = 3.
                Assert.Equal(1, SD_OPERATION.MANAGE_COUNT_TARGET(Count_Target.GOOD, Count_Order.INC));
                Assert.Equal(2, SD_OPERATION.MANAGE_COUNT_TARGET(Count_Target.GOOD, Count_Order.INC));
                Assert.Equal(1, SD_OPERATION.MANAGE_COUNT_TARGET(Count_Target.CAVITY, Count_Order.INC));
                Assert.Equal(0, SD_OPERATION.MANAGE_COUNT_TARGET(Count_Target.CAVITY, Count_Order.DEC));
                Assert.Equal(2, SD_OPERATION.MANAGE_COUNT_TARGET(Count_Target.GOOD, Count_Order.NONE));
                Assert.Equal(3, SD_OPERATION.MANAGE_COUNT_MAGAZINE(Count_Magz.GOOD, Count_Order.INC) + SD_OPERATION.MANAGE_COUNT_MAGAZINE(Count_Magz.GOOD, Count_Order.INC));
                Assert.Equal(1, SD_OPERATION.MANAGE_COUNT_TRAY(Count_Tray.LOAD, Count_Order.INC));
                Assert.Equal("2", GLB_Registry.GET_VALUE("int_TargetCnt_Good"));
                Assert.Equal("0", GLB_Registry.GET_VALUE("int_TargetCnt_Cavity"));
                Assert.Equal("2", GLB_Registry.GET_VALUE("int_MagzCnt_Good"));

                // The 99s are overwritten by the values kept in the registry, 2 and 1.
                SD_OPERATION.CNT_TARGET_GOOD = 99;
                SD_OPERATION.CNT_TRAY_LOAD = 99;
                SD_OPERATION.LOAD_RECENT_COUNT_INFO(magz, trays, targets);
                Assert.Equal(2, SD_OPERATION.CNT_TARGET_GOOD);
                Assert.Equal(1, SD_OPERATION.CNT_TRAY_LOAD);

                Directory.CreateDirectory(wd["Result"]);
                // Clearing writes the counts as they stood into an XML summary built from the
                // template, then sets the counters and registry values to 0.
                SD_OPERATION.SET_PATH_QUANTITY(Path.Combine(WorkDir.ConfigSrc, "Quantity_Base.xml"), wd["Result"]);
                SD_OPERATION.CLEAR_QUANTITY();
                string summary = Directory.GetFiles(wd["Result"], "*.xml")[0];
                Assert.Equal("2", Xml(summary, "/QuantitySummary_BeforeClearing/Target/Good"));
                Assert.Equal("2", Xml(summary, "/QuantitySummary_BeforeClearing/Magazine/Good"));
                Assert.Equal("1", Xml(summary, "/QuantitySummary_BeforeClearing/Tray/Load"));
                Assert.Equal(0, SD_OPERATION.CNT_TARGET_GOOD);
                Assert.Equal("0", GLB_Registry.GET_VALUE("int_TargetCnt_Good"));
                Assert.Equal("0", GLB_Registry.GET_VALUE("int_TrayCnt_Load"));
            }
        }

        [Fact]
        public void Tray_result_file_takes_times_single_results_counts_and_all_results()
        {
            using (var wd = new WorkDir())
            {
                string lot = "LOT1";
                // Creates and returns the lot folder under the given root.
                string dir = SD_OPERATION.CREATE_PATH_MAGZ_RESULT(wd["Lots"], lot);
                Assert.True(Directory.Exists(dir));
                SD_OPERATION.CREATE_FILE_TRAY_RESULT(Path.Combine(WorkDir.ConfigSrc, "TrayResult_Base.xml"), wd["Lots"], ref lot, "TRAY7");
                string file = Path.Combine(dir, "TRAY7.xml");
                Assert.Equal("LOT1", Xml(file, "/TrayResult/LotID"));
                Assert.Equal("TRAY7", Xml(file, "/TrayResult/TrayID"));
                string again = lot;
                // A tray file that already exists for this lot makes the call rename the lot
                // through the ref argument; the new file's LotID gets the " - Duplicated lot"
                // suffix.
                SD_OPERATION.CREATE_FILE_TRAY_RESULT(Path.Combine(WorkDir.ConfigSrc, "TrayResult_Base.xml"), wd["Lots"], ref again, "TRAY7");
                Assert.Equal("LOT1 - Duplicated lot", Xml(Path.Combine(wd["Lots"], again, "TRAY7.xml"), "/TrayResult/LotID"));

                var t0 = new DateTime(2026, 1, 2, 3, 4, 5);
                SD_OPERATION.UPDATE_TRAY_INSERT_TIME(wd["Lots"], lot, "TRAY7", t0);
                SD_OPERATION.UPDATE_TRAY_EJECT_TIME(wd["Lots"], lot, "TRAY7", t0.AddMinutes(1));
                // Times are stored as DateTime.ToString text in the current culture.
                Assert.Equal(t0.ToString(), Xml(file, "/TrayResult/Time/TrayInserted"));
                Assert.Equal(t0.AddMinutes(1).ToString(), Xml(file, "/TrayResult/Time/TrayEjected"));

                string good = Tid(), bad = Tid();
                // Targets are created at X0_Y1 and X1_Y1, which become their element names in the
                // file.
                SD_OPERATION.CREATE_TARGET(lot, "TRAY7", good, 0, 1);
                SD_OPERATION.CREATE_TARGET(lot, "TRAY7", bad, 1, 1);
                SD_OPERATION.ADD_INSPECT_SUBJECT(good, I.TOP);
                SD_OPERATION.ADD_INSPECT_SUBJECT(bad, I.TOP);
                SD_OPERATION.SET_INPECT_RESULT_RAW(good, I.TOP, true);
                SD_OPERATION.UPDATE_INSPECT_RESULT_SINGLE(wd["Lots"], good, "OUT1", 5, 6, false, false);
                // The bad target never got a TOP result, so it is written as False and TOP:FAIL.
                SD_OPERATION.UPDATE_INSPECT_RESULT_SINGLE(wd["Lots"], bad, "OUT2", 7, 8, false, false);
                Assert.Equal("True", Xml(file, "/TrayResult/IndexInfo/X0_Y1/InspectResult"));
                Assert.Equal("OUT1", Xml(file, "/TrayResult/IndexInfo/X0_Y1/UnloadTrayID"));
                // The unload index 5, 6 is written as X5_Y6.
                Assert.Equal("X5_Y6", Xml(file, "/TrayResult/IndexInfo/X0_Y1/UnloadTrayIndex"));
                Assert.Equal("False", Xml(file, "/TrayResult/IndexInfo/X1_Y1/InspectResult"));
                Assert.Equal("TOP:FAIL", Xml(file, "/TrayResult/IndexInfo/X1_Y1/AnotherResult"));

                SD_OPERATION.UPDATE_INSPECT_RESULT_GOOD_QUANTITY(wd["Lots"], good);
                SD_OPERATION.UPDATE_INSPECT_RESULT_REJECT_QUANTITY(wd["Lots"], bad);
                SD_OPERATION.UPDATE_INSPECT_RESULT_CAVITY_FAIL_QUANTITY(wd["Lots"], bad);
                // In counts both targets, while each update adds to its own out counter.
                Assert.Equal("2", Xml(file, "/TrayResult/CountInfo/In"));
                Assert.Equal("1", Xml(file, "/TrayResult/CountInfo/Out_Good"));
                Assert.Equal("1", Xml(file, "/TrayResult/CountInfo/Out_Reject"));
                Assert.Equal("1", Xml(file, "/TrayResult/CountInfo/Out_Cavity_Fail"));

                SD_OPERATION.CREATE_FILE_TRAY_RESULT(Path.Combine(WorkDir.ConfigSrc, "TrayResult_Base.xml"), wd["Lots"], ref lot, "TRAY8");
                // The null entry in the list is skipped, so only two targets are counted.
                var datas = new List<SD_OPERATION.TargetData> { SD_OPERATION.GET_TARGET_DATA(good), null, SD_OPERATION.GET_TARGET_DATA(bad) };
                SD_OPERATION.UPDATE_INSPECT_RESULT_ALL(dir, lot, "TRAY8", datas, false, false);
                string file8 = Path.Combine(dir, "TRAY8.xml");
                Assert.Equal("2", Xml(file8, "/TrayResult/CountInfo/In"));
                Assert.Equal("1", Xml(file8, "/TrayResult/CountInfo/Out_Reject"));
                Assert.Equal("OUT2", Xml(file8, "/TrayResult/IndexInfo/X1_Y1/UnloadTrayID"));
            }
        }

        [Fact]
        public void Target_list_logic_names_and_main_state_on_the_status_display()
        {
            using (var wd = new WorkDir())
            {
                Directory.CreateDirectory(wd["Targets"]);
                foreach (string f in new[] { "Target_A.xml", "Target_B2.xml", "Target_C.txt", "Other.xml" })
                    File.WriteAllText(Path.Combine(wd["Targets"], f), "<x/>");
                // Only .xml files with the prefix are listed, with prefix and extension removed;
                // sorting makes the order fixed.
                var list = SD_OPERATION.TARGET.Get_TargetList(wd["Targets"], "Target_");
                list.Sort();
                Assert.Equal(new[] { "A", "B2" }, list);

                var names = new ConcurrentDictionary<string, string>();
                names["ASM_01"] = "Loader";
                SD_OPERATION.SET_LOGIC_NAME(names);
                Assert.Equal("Loader", SD_OPERATION.GET_LOGIC_NAME("ASM_01"));
                // An ID without a logic name comes back unchanged.
                Assert.Equal("ASM_02", SD_OPERATION.GET_LOGIC_NAME("ASM_02"));

                var status = new CMP_MachineStatus();
                SD_OPERATION.SET_DISP_STATUS_ON_UI(status);
                // Setting MAIN_STATE updates the status control that is registered, including its
                // first control's text.
                SD_OPERATION.MAIN_STATE = GEN_STATE.RUN;
                Assert.Equal(GEN_STATE.RUN, status.CurrentStatus);
                Assert.Equal("RUN", status.Controls[0].Text);
                // The registration is cleared so later state changes do not reach this control.
                SD_OPERATION.SET_DISP_STATUS_ON_UI(null);
            }
        }

        [Fact]
        public void Users_log_in_by_authority_and_wrong_entries_are_refused()
        {
            using (var wd = new WorkDir())
            using (var dlg = new Dialogs())
            {
                string dir = wd["Users"];
                Directory.CreateDirectory(dir);
                // Writes User_<id>.xml with a password of "pw-" plus the ID, an Authority element
                // when one is given, and a remark.
                Action<string, string, string> user = (id, auth, remark) => File.WriteAllText(Path.Combine(dir, "User_" + id + ".xml"),
                    "<User><PW>pw-" + id + "</PW>" + (auth == null ? "" : "<Authority>" + auth + "</Authority>") + "<Remark>" + remark + "</Remark></User>");
                user("adm", "Admin", "boss");
                user("eng", "Engineer", "");
                user("op", "OPERATOR", "line 1");
                user("nobody", "Guest", "");
                user("noauth", null, "");
                user("BRATATIX", "bratatix", "maker");
                SD_OPERATION.USER.LOAD_USER(dir);
                Assert.True(SD_OPERATION.USER.INIT_OKAY);

                Assert.True(SD_OPERATION.USER.LOG_IN("adm", "pw-adm"));
                // Authority text is matched whatever its case: Admin, OPERATOR and lower-case
                // values all map to the enum.
                Assert.Equal(UserAuthority.ADMIN, SD_OPERATION.USER.CURRENT_USER.AUTHORITY);
                Assert.Equal("boss", SD_OPERATION.USER.CURRENT_USER.REMARK);
                Assert.True(SD_OPERATION.USER.LOG_IN("eng", "pw-eng"));
                Assert.Equal(UserAuthority.ENGNEER, SD_OPERATION.USER.CURRENT_USER.AUTHORITY);
                Assert.True(SD_OPERATION.USER.LOG_IN("op", "pw-op"));
                Assert.Equal(UserAuthority.OPERATOR, SD_OPERATION.USER.CURRENT_USER.AUTHORITY);
                Assert.Equal("op", SD_OPERATION.USER.CURRENT_USER.ID);

                Assert.False(SD_OPERATION.USER.LOG_IN("op", "wrong"));
                Assert.Equal("Invalid Password", dlg.Last);
                // A failed log-in resets the current user's authority to NONE.
                Assert.Equal(UserAuthority.NONE, SD_OPERATION.USER.CURRENT_USER.AUTHORITY);
                Assert.False(SD_OPERATION.USER.LOG_IN("ghost", "pw"));
                Assert.Equal("Invalid ID", dlg.Last);
                Assert.False(SD_OPERATION.USER.LOG_IN("noauth", "pw-noauth"));   // right after "Invalid ID", so the message is its own
                Assert.StartsWith("Invalid User Info", dlg.Last);
                // A Guest authority or a missing one is refused as invalid user info.
                Assert.False(SD_OPERATION.USER.LOG_IN("nobody", "pw-nobody"));
                Assert.StartsWith("Invalid User Info", dlg.Last);
                // The remark is not accepted as a password.
                Assert.False(SD_OPERATION.USER.LOG_IN("BRATATIX", "maker"));
                Assert.False(SD_OPERATION.USER.LOG_IN("BRATATIX", "<MAKER_ACCOUNT_PASSWORD>"));   // no account built into the code
                Assert.True(SD_OPERATION.USER.LOG_IN("BRATATIX", "pw-BRATATIX"));
                Assert.Equal(UserAuthority.BRATATIX, SD_OPERATION.USER.CURRENT_USER.AUTHORITY);

                SD_OPERATION.USER.LOG_IN("op", "pw-op");
                // Logging out clears LOG_IN_OKAY and empties the current user ID.
                SD_OPERATION.USER.LOG_OUT();
                Assert.False(SD_OPERATION.USER.LOG_IN_OKAY);
                Assert.Equal("", SD_OPERATION.USER.CURRENT_USER.ID);
            }
        }
    }
}

/*
 * Sends log messages to per-section log4net loggers configured from an XML file, and optionally to
 * an on-screen display through a queue that a background thread drains. INIT_LOG must run first:
 * it loads the configuration, registers each logger in dic_iLogs under its logger name, creates
 * qDisplay and starts the display thread. WRITE_LOG looks up the section and writes at Info level,
 * while DisplayEvent timestamps text and queues it for ThrDisplay to pass to
 * LogMessageDisplayEvent subscribers. CloseLog stops that thread.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using log4net;
using log4net.Config;
using System.Threading;
using log4net.Repository;
using log4net.Repository.Hierarchy;

namespace _Library_
{
    public static class EXT_LOG
    {
        public delegate void LogMessageDisplay(string message);
        /// <summary>
        /// Handlers run on the display thread rather than the caller's, so a handler that touches
        /// controls must switch to their thread itself.
        /// </summary>
        public static event LogMessageDisplay LogMessageDisplayEvent = null;

        private static string NOW { get { return DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.fff"); } }
        public static ConcurrentQueue<string> qDisplay;
        public static Thread thr_Display;

        /// <summary>
        /// Set by CloseLog and polled by ThrDisplay; once it is true the display thread exits and
        /// nothing here restarts it.
        /// </summary>
        public static bool app_closing = false;

        public static void INIT_LOG(string pathCfgLog)
        {
            XmlConfigurator.Configure(new System.IO.FileInfo(Path.Combine(pathCfgLog, "log4net_EXT.xml")));
            dic_iLogs = new ConcurrentDictionary<string, ILog>();

            // Keys are the names passed to GetLogger below, such as "Zx0xx", and these are the
            // only section strings WRITE_LOG writes for.
            dic_iLogs.TryAdd(iMain.Logger.Name,iMain);

            dic_iLogs.TryAdd(iManage_InsertSupply.Logger.Name,  iManage_InsertSupply);
            dic_iLogs.TryAdd(iManage_InsertPicker.Logger.Name,  iManage_InsertPicker);
            dic_iLogs.TryAdd(iSubManage_InsertPicker_Left.Logger.Name,  iSubManage_InsertPicker_Left);
            dic_iLogs.TryAdd(iSubManage_InsertPicker_Right.Logger.Name, iSubManage_InsertPicker_Right);
            dic_iLogs.TryAdd(iSubManage_RelayPicker_Front.Logger.Name,  iSubManage_RelayPicker_Front);
            dic_iLogs.TryAdd(iSubManage_RelayPicker_Rear.Logger.Name,   iSubManage_RelayPicker_Rear);

            dic_iLogs.TryAdd(iTurnTable.Logger.Name,              iTurnTable);
            dic_iLogs.TryAdd(iSubManage_Insert_TurnTable.Logger.Name, iSubManage_Insert_TurnTable);
            dic_iLogs.TryAdd(iSubManage_Out_TurnTable.Logger.Name,    iSubManage_Out_TurnTable);
                                                                        
            dic_iLogs.TryAdd(iManage_OutPicker.Logger.Name,              iManage_OutPicker);
            dic_iLogs.TryAdd(iSubManage_OutGoodPicker_Left.Logger.Name,  iSubManage_OutGoodPicker_Left);
            dic_iLogs.TryAdd(iSubManage_OutGoodPicker_Right.Logger.Name, iSubManage_OutGoodPicker_Right);
            dic_iLogs.TryAdd(iSubManage_OutRejectPicker.Logger.Name,     iSubManage_OutRejectPicker);

            dic_iLogs.TryAdd(iManage_OutSupply_Good.Logger.Name,   iManage_OutSupply_Good);
            dic_iLogs.TryAdd(iManage_OutSupply_Reject.Logger.Name, iManage_OutSupply_Reject);

            qDisplay = new ConcurrentQueue<string>();

            thr_Display = new Thread(ThrDisplay);
            // As a background thread it does not keep the process alive at exit, even if CloseLog
            // is never called.
            thr_Display.IsBackground = true;
            thr_Display.Start();
        }
        #region PRIVATE
        private static ConcurrentDictionary<string, ILog> dic_iLogs;

        private static ILog iMain = LogManager.GetLogger("Zx0xx");

        private static ILog iManage_InsertSupply = LogManager.GetLogger("Zx1xx");

        private static ILog iManage_InsertPicker = LogManager.GetLogger("Zx2xx");
        private static ILog iSubManage_InsertPicker_Left  = LogManager.GetLogger("Zx210");
        private static ILog iSubManage_InsertPicker_Right = LogManager.GetLogger("Zx220");
        private static ILog iSubManage_RelayPicker_Front = LogManager.GetLogger("Zx230");
        private static ILog iSubManage_RelayPicker_Rear  = LogManager.GetLogger("Zx240");

        private static ILog iTurnTable = LogManager.GetLogger("Zx3xx");
        private static ILog iSubManage_Insert_TurnTable   = LogManager.GetLogger("Zx301");
        private static ILog iSubManage_Out_TurnTable      = LogManager.GetLogger("Zx302");


        private static ILog iManage_OutPicker = LogManager.GetLogger("Zx4xx");
        private static ILog iSubManage_OutGoodPicker_Left  = LogManager.GetLogger("Zx410");
        private static ILog iSubManage_OutGoodPicker_Right = LogManager.GetLogger("Zx420");
        private static ILog iSubManage_OutRejectPicker     = LogManager.GetLogger("Zx430");

        private static ILog iManage_OutSupply_Good   = LogManager.GetLogger("Zx5xx");
        private static ILog iManage_OutSupply_Reject  = LogManager.GetLogger("Zx6xx");

        public static void WRITE_LOG(string section, string msg, bool bDisplay = false)
        {
            // An unknown section writes nothing to any log and raises no error, but the message
            // can still be displayed.
            if (dic_iLogs.Keys.Contains(section))
            {
                dic_iLogs[section].Info(msg);
            }
            if (bDisplay) DisplayEvent(msg);
        }
        /// <summary>
        /// If no handler is subscribed at call time, the message is dropped rather than queued.
        /// </summary>
        public static void DisplayEvent(params string[] str)
        {
            if (LogMessageDisplayEvent != null)
            {
                string sMessage = string.Empty;

                for (int i = 0; i < str.Length; i++)
                {
                    // Each part is followed by one space, so ("A","B") becomes "A B "; after the
                    // timestamp step it reads like "09:05:01.123   A B ".
                    sMessage = sMessage + str[i] + " ";
                }

                string sNow = DateTime.Now.ToString("hh:mm:ss.fff");
                sMessage = sNow + "   " + sMessage;

                qDisplay.Enqueue(sMessage);
            }
        }
        private static void ThrDisplay()
        {
            while (true)
            {
                // Messages still in the queue when closing begins are never delivered.
                if (app_closing) return;

                // Each pass takes at most one message and then sleeps 10 ms, so delivery is capped
                // near 100 messages a second.
                if (qDisplay.Count > 0)
                {
                    string sMsg = string.Empty;
                    if (qDisplay.TryDequeue(out sMsg))
                    {
                        LogMessageDisplayEvent?.Invoke(sMsg);
                    }
                }

                Thread.Sleep(10);
            }
        }
        #endregion

        public static void CloseLog()
        {
            app_closing = true;
        }
    }
}

/*
 * Wraps log4net. INIT_LOG loads log4net.xml from the given folder. Each LogName picks the logger
 * named after the enum value, so that file can route SYSTEM, FLOW, ETC and INSPECT_RESULT
 * separately, and unnamed loggers fall back to the root logger.
 */
using System;
using System.IO;
using log4net;
using log4net.Config;

namespace _Library_
{
    public static class GLB_LOG
    {
        /// <summary>
        /// 로그 이름, 각각 별도의 logger 
        /// </summary>
        public enum LogName
        {
            SYSTEM,
            FLOW,
            ETC,
            INSPECT_RESULT
        }

        public static void INIT_LOG(string pathCfgLog)
        {
            XmlConfigurator.Configure(new System.IO.FileInfo(Path.Combine(pathCfgLog, "log4net.xml")));
        }

        public static void WRITE_LOG(LogName name, string msg, bool bDisplay = false)
        {
            // The message is written at Info level; for example, LogName.FLOW writes to the logger
            // "FLOW".
            LogManager.GetLogger(name.ToString()).Info(msg);
        }

        public static void Log_Exception(Exception e)
        {
            // Exceptions always go to the SYSTEM logger at Error level, with the exception
            // attached so its stack trace is logged.
            LogManager.GetLogger(LogName.SYSTEM.ToString()).Error(e.Message, e);
        }
    }
}

/*
 * Collects the pass/fail outcome of one device test and appends it as a row to a comma-separated
 * result file. The constructor sets how many valve flags there are. GetTestResult folds every flag
 * into a single verdict. SaveResult writes a header row when the file is new, numbers the row from
 * the file's current line count, then appends the values. InitResult clears the component flags
 * between runs.
 */
using System;
using System.IO;
using System.Text;

namespace _Library_
{
    public class csAvMassProductResultData
    {
        public string model_name = string.Empty;
        /// <summary>
        /// Not set by the caller; SaveResult overwrites it with the line count of the result file
        /// just before appending.
        /// </summary>
        public uint device_count = 0;
        public string date = string.Empty;
        public string dayofweek = string.Empty;
        public string start_time = string.Empty;
        public string end_time = string.Empty;
        public string tester_name = string.Empty;
        public string test_mode = string.Empty;
        /// <summary>
        /// Overwritten by SaveResult with "OK" or "NG" from GetTestResult, so any value set
        /// beforehand is not saved.
        /// </summary>
        public string test_result = string.Empty;
        /// <summary>
        /// Lengths are fixed by the constructor and decide how many valve columns appear in both
        /// the header and each data row.
        /// </summary>
        public bool[] av_Valve;
        public bool[] lpc_Valve;
        public bool sensor = false;
        public bool pump1 = false;
        public bool pump2 = false;
        public bool stirrer = false;
        public bool sd_card = false;
        public bool rtc = false;
        public bool eeprom = false;
        public bool serial_0 = false;
        public bool serial_1 = false;
        public bool serial_2 = false;
        public bool serial_3 = false;
        /// <summary>
        /// Becomes true only after a row has been fully appended; a failed save leaves it as it
        /// was, and InitResult clears it.
        /// </summary>
        public bool result_saved = false;
        /// <summary>
        /// Starts true; nothing in this class changes it, and it is neither saved nor part of the
        /// verdict.
        /// </summary>
        public bool not_tested = true;

        /// <summary>
        /// A negative count makes the array allocation throw OverflowException; zero gives an empty
        /// array and no valve columns.
        /// </summary>
        public csAvMassProductResultData(int avNum, int lpcNum)
        {
            av_Valve = new bool[avNum];
            lpc_Valve = new bool[lpcNum];
            for (int i = 0; i < av_Valve.Length; i++)
                av_Valve[i] = false;
            for (int i = 0; i < lpc_Valve.Length; i++)
                lpc_Valve[i] = false;
        }
        /// <summary>
        /// Returns false at the first failed valve. Empty valve arrays add no condition, so with
        /// avNum = lpcNum = 0 only the eleven component flags decide. result_saved and not_tested
        /// take no part in the verdict.
        /// </summary>
        public bool GetTestResult()
        {
            foreach (bool v in av_Valve)
            {
                if (v == false) return false;
            }
            foreach (bool v in lpc_Valve)
            {
                if (v == false) return false;
            }

            return sensor && pump1 && pump2 && stirrer && sd_card && rtc && eeprom && serial_0 && serial_1 && serial_2 && serial_3;
        }
        /// <summary>
        /// Returns false after logging any I/O or other exception and true once the row is written.
        /// device_count and test_result may already have changed when a later step fails.
        /// </summary>
        public bool SaveResult(string filename)
        {
            try
            {
                // The header is written only for a new file. Rows appended to an existing file
                // stay aligned only if it was created with the same valve counts.
                if (File.Exists(filename) == false)
                {
                    using (StreamWriter sw = new StreamWriter(filename, false, Encoding.UTF8))
                    {
                        sw.Write(string.Format("모델명,"));
                        sw.Write(string.Format("장비수,"));
                        sw.Write(string.Format("날짜,"));
                        sw.Write(string.Format("요일,"));
                        sw.Write(string.Format("시작 시간,"));
                        sw.Write(string.Format("종료 시간,"));
                        sw.Write(string.Format("시험원,"));
                        sw.Write(string.Format("시험 방법,"));
                        sw.Write(string.Format("시험 결과,"));
                        for (int i = 0; i < av_Valve.Length; i++)
                        {
                            sw.Write(string.Format("av #{0},", i));
                        }
                        for (int i = 0; i < lpc_Valve.Length; i++)
                        {
                            sw.Write(string.Format("lpc #{0},", i));
                        }
                        sw.Write(string.Format("센서,"));
                        sw.Write(string.Format("펌프 1,"));
                        sw.Write(string.Format("펌프 2,"));
                        sw.Write(string.Format("스터러,"));
                        sw.Write(string.Format("SD 카드,"));
                        sw.Write(string.Format("RTC,"));
                        sw.Write(string.Format("EEPROM,"));
                        sw.Write(string.Format("시리얼 1,"));
                        sw.Write(string.Format("시리얼 2,"));
                        sw.Write(string.Format("시리얼 3,"));
                        sw.Write(string.Format("시리얼 4,"));
                        sw.WriteLine("");
                    }
                }
                // The header counts as a line, so the first data row gets 1. For example, a header
                // plus two rows gives 3 lines, and the new row is numbered 3.
                device_count = (uint)File.ReadAllLines(filename).Length;
                test_result = (GetTestResult()) ? "OK" : "NG";
                // AppendText writes UTF-8, which matches the encoding used for the header.
                using (StreamWriter sw = File.AppendText(filename))
                {
                    sw.Write(string.Format("{0},", model_name));
                    sw.Write(string.Format("{0},", device_count));
                    sw.Write(string.Format("{0},", date));
                    sw.Write(string.Format("{0},", dayofweek));
                    sw.Write(string.Format("{0},", start_time));
                    sw.Write(string.Format("{0},", end_time));
                    sw.Write(string.Format("{0},", tester_name));
                    sw.Write(string.Format("{0},", test_mode));
                    sw.Write(string.Format("{0},", test_result));
                    foreach (bool v in av_Valve)
                    {
                        sw.Write(string.Format("{0},", v ? "O" : "X"));
                    }
                    foreach (bool v in lpc_Valve)
                    {
                        sw.Write(string.Format("{0},", v ? "O" : "X"));
                    }
                    sw.Write(string.Format("{0},", sensor ? "O" : "X"));
                    sw.Write(string.Format("{0},", pump1 ? "O" : "X"));
                    sw.Write(string.Format("{0},", pump2 ? "O" : "X"));
                    sw.Write(string.Format("{0},", stirrer ? "O" : "X"));
                    sw.Write(string.Format("{0},", sd_card ? "O" : "X"));
                    sw.Write(string.Format("{0},", rtc ? "O" : "X"));
                    sw.Write(string.Format("{0},", eeprom ? "O" : "X"));
                    sw.Write(string.Format("{0},", serial_0 ? "O" : "X"));
                    sw.Write(string.Format("{0},", serial_1 ? "O" : "X"));
                    sw.Write(string.Format("{0},", serial_2 ? "O" : "X"));
                    sw.Write(string.Format("{0},", serial_3 ? "O" : "X"));
                    sw.WriteLine("");
                }
                // Set last so that it reports true only when the append completed without
                // throwing.
                result_saved = true;
            }
            catch (Exception e)
            {
                GLB_LOG.Log_Exception(e);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Resets only the eleven component flags and result_saved. Valve arrays, not_tested and
        /// the text fields keep their values, so the next run must overwrite them itself.
        /// </summary>
        public void InitResult()
        {
            sensor = false;
            pump1 = false;
            pump2 = false;
            stirrer = false;
            sd_card = false;
            rtc = false;
            eeprom = false;
            serial_0 = false;
            serial_1 = false;
            serial_2 = false;
            serial_3 = false;
            result_saved = false;
        }
    }
}

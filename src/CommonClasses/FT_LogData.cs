/*
 * Parses one logged TX or RX line into frame fields and writes it to a file as two tab-separated
 * lines, one with the raw fields and one with their descriptions. The lookup constructor takes
 * dictionaries of DataFrame_HF_960M and FT_Response definitions and at once calls AnalyzeRawData,
 * which cuts the frame at fixed character offsets and builds help_string. SaveAppendLogData later
 * uses the same dictionaries in make_desc_line and recomputes the LRC to mark the logged checksum
 * OK or in error.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace _Library_
{
    public class FT_LogData
    {
        public string raw_data;
        public string date_time;
        public string rx_tx; // RX or TX
        public string start;
        public string slave_address;
        public string function_code;
        public string response;
        public string data_count;
        public string action_code;
        public List<string> data_list;
        public string checksum_LRC;
        public string end;
        /// <summary>
        /// Holds the frame from the space before the colon through CR LF, kept so that
        /// make_desc_line can recompute the checksum.
        /// </summary>
        public string frame_data;
        public string help_string;                          // RX/TX + response / description
        Dictionary<string, List<DataFrame_HF_960M>> function_code_dict;       // Key : function_code, item : list of DataFrame_HF_960M
        Dictionary<string, List<DataFrame_HF_960M>> action_code_dict;         // Key : action_code, item : list of DataFrame_HF_960M
        Dictionary<string, FT_Response> response_code_dict;                  // Key : response_code, item : FT_Response
        /// <summary>
        /// Parsed from data_count, and data_list holds this value minus one four-character items.
        /// TryParse sets it to 0 when data_count is not a number.
        /// </summary>
        public int no_of_data = 1;
        public FT_LogData() //constructor
        {
            data_list = new List<string>();
        }

        public FT_LogData(string log, 
            Dictionary<string, List<DataFrame_HF_960M>> action_codes,
            Dictionary<string, FT_Response> response_codes,
            Dictionary<string, List<DataFrame_HF_960M>> function_codes) //constructor
        {
            data_list = new List<string>();
            raw_data = log;
            action_code_dict = action_codes;
            response_code_dict = response_codes;
            function_code_dict = function_codes;
            AnalyzeRawData(log);
        }
        /// <summary>
        /// Writes the data line followed by the description line, creating the file when it is
        /// absent and appending otherwise.
        /// </summary>
        public void SaveAppendLogData(string path)
        {
            if(!File.Exists(path))
            {
                using (StreamWriter sw = File.CreateText(path))
                {
                    sw.WriteLine(make_data_line());
                    sw.WriteLine(make_desc_line());
                }
            }
            else
            {
                using (StreamWriter sw = File.AppendText(path))
                {
                    sw.WriteLine(make_data_line());
                    sw.WriteLine(make_desc_line());
                }
            }
        }
        /// <summary>
        /// With nine or fewer data items the line has 18 tab-separated columns: the direction, six
        /// header fields, nine data columns padded with a space, the LRC, and the end flag shown as
        /// CR LF when it is exactly \r\n.
        /// </summary>
        private string make_data_line()
        {
            string strs = string.Empty;

            strs = this.IsLogTx() ? "TX\t" : "RX\t";
            // TX,:,01,01,12,00,00,  ,  ,  ,  ,B7,CR LF
            // RX,:,01,01,12,00,00,  ,  ,  ,  ,B7,CR LF
            // TX,:,01,01,,00,,,,,,,6B,error! 00,CR LF
            strs += string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t",  // nomal (total 11 items)
                this.start, this.slave_address, this.function_code, this.response, this.data_count, this.action_code);

            int index;
            for(index = 0; index < data_list.Count; index++)
            {
                strs += string.Format("{0}\t", data_list[index]);
            }
            for(; index < 9; index++)
            {
                strs += string.Format(" \t");
            }

            strs += string.Format("{0}\t{1}",this.checksum_LRC,
                (this.end == "\r\n") ? "CR LF" : this.end);
            return strs;
        }
        /// <summary>
        /// Builds a line with the same columns as make_data_line but holding descriptions instead
        /// of values. The start, address and data count columns are left blank, and unknown codes
        /// also leave their columns blank.
        /// </summary>
        private string make_desc_line()
        {
            string strs = string.Empty;
            string function = string.Empty;        // function code description
            string action = string.Empty;          // action code description
            string reply = string.Empty;           // response  (ON, OFF, OK, Error, TEST, ...)
            string check = string.Empty;           // LRC
            string end = string.Empty;             // CR LF
            string[] data_desc = new string[9];    // 9 item
            List<DataFrame_HF_960M> list;          // used for searching function_code description

            for (int index = 0; index < data_desc.Length; index++)
                data_desc[index] = string.Empty;

            // 설명 data 추출
            // 01 -> Operation Mode Set
            if (function_code_dict.TryGetValue(function_code, out list))
            {
                // If several FUNCTION entries share the code, the description of the last one is
                // used.
                foreach (DataFrame_HF_960M item in list)
                {
                    if (item.code_type.ToUpper() == "FUNCTION")
                        function = item.description;  // 01 FUNCTION item[0].discription
                }
            }
            // 0001 -> Free Mode
            if (action_code_dict.TryGetValue(action_code, out list))
            {
                foreach (DataFrame_HF_960M item in list)
                {
                    // An action entry matches only when its function code agrees and it defines
                    // exactly as many data items as the frame carries. The last matching entry
                    // supplies the descriptions.
                    if (item.code_type.ToUpper() == "ACTION" &&
                        item.function_code == this.function_code &&
                        item.data_list.Count == (this.no_of_data - 1))
                    {
                        action = item.description;     // 0001 ACTION item[0].discription
                        for (int index = 0; index < no_of_data - 1; index++)  // 응답 Data 설명(9개까지)
                        {
                            data_desc[index] = item.data_list[index].description;
                        }
                    }
                }
            }
            // FF -> Except 1/2 Byle Check..
            if (response_code_dict.TryGetValue(response, out FT_Response item2))
            {
                reply += string.Format("{0}", item2.description);
            }

            // frame_data still holds the logged checksum in the two characters before CR, which
            // CalculateLRC skips, so the result is the expected checksum. On a mismatch the
            // computed value is shown.
            string lrc = CalculateLRC(frame_data);
            check = (this.checksum_LRC == lrc) ? "OK" : string.Format("Error! {0:X2}", lrc);
            end = (this.end == "\r\n") ? "OK" : string.Format("End Flag Error! {0:X2}", this.end);

            strs = this.IsLogTx() ? "TX\t" : "RX\t";
            strs += string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t",  // nomal (total 11 items)
                "", "", function, reply, 
                "", action);

            for (int i = 0; i < data_desc.Length; i++)
            {
                strs += string.Format("{0}\t", data_desc[i]);
            }

            strs += string.Format("{0}\t{1}", check, end);
            return strs;
        }
        /// <summary>
        /// Uses the same negated ASCII sum as DataFrame_HF_960M.CalculateLRC. IndexOf finds the
        /// colon after the leading space of frame_data, and a null input gives an empty string.
        /// </summary>
        public static string CalculateLRC(string data)
        {
            ushort sum = 0;
            if (data == null) return string.Empty; 
            //":010112000005B7"
            else
            {
                int start_index = data.IndexOf(":");
                int end_index = data.IndexOf("\r");
                for (int i = start_index + 1; i < (end_index - 2); ++i)
                {
                    sum += data[i];
                }
                byte lrc = (byte)((sum * -1) & 0xFF);
                string checksum = string.Format("{0:X2}", lrc);
                return checksum;
            }
        }
        /// <summary>
        /// The test is case-insensitive and checks for a substring, so any direction word
        /// containing TX counts.
        /// </summary>
        public bool IsLogTx()
        {
            return this.rx_tx.ToUpper().Contains("TX");
        }
        public bool IsLogRx()
        {
            return this.rx_tx.ToUpper().Contains("RX");
        }

        /// <summary>
        /// Splits on spaces and expects the date-time in the first word, the direction in the
        /// second and the whole frame, starting with its colon, in the third. Fields are cut at
        /// fixed offsets: 1 character for the start, 2 each for the slave address, function code,
        /// response and data count, and 4 for the action code, ending at column 13. Any exception,
        /// such as a frame too short for these offsets, is logged and leaves the fields parsed so
        /// far set.
        /// </summary>
        public void AnalyzeRawData(string frame)
        {
            try
            {
                // 2023 - 07 - 28 11:30:50.240 TX " :" 01 12 00 00 01 00007B\r\n"
                string[] wds = frame.Split(' ');
                if(wds.Length < 3)
                {
                    // wrong data format
                    return;
                }
                date_time = wds[0];
                rx_tx = wds[1];
                start = wds[2].Substring(0, 1);
                slave_address = wds[2].Substring(1, 2);
                function_code = wds[2].Substring(3, 2);
                response = wds[2].Substring(5, 2);
                data_count = wds[2].Substring(7, 2);
                action_code = wds[2].Substring(9, 4);
                // data_list: (no_of_data - 1) items of 4 characters each

                int col = 13;
                            
                if(Int32.TryParse(data_count, out no_of_data))
                {
                    // Example: data_count "03" reads two items at columns 13 and 17, so the LRC is
                    // taken at 21 and the end flag at 23. A count of 0 or 1, or a non-number,
                    // reads no items.
                    for(int i= 0; i < no_of_data - 1; i ++)
                    {
                        string temp = wds[2].Substring(col, 4);
                        data_list.Add(temp);
                        col += 4;
                    }
                }
                checksum_LRC = wds[2].Substring(col, 2); 
                col += 2;
                end = wds[2].Substring(col, 2);  //  \r\n

                // frame data used for LRC check
                int frame_data_start = frame.IndexOf(" :");
                int frame_data_end = frame.IndexOf("\r");
                // Adding 2 to the distance keeps CR and the character after it, so the substring
                // runs from the space before the colon through LF.
                int frame_data_len = frame_data_end - frame_data_start + 2;
                frame_data = frame.Substring(frame_data_start, frame_data_len);

                // help_string for display response texts
                if (action_code_dict.TryGetValue(action_code, out List<DataFrame_HF_960M> list))
                { 
                    // Every entry with this function code overwrites help_string, so the last one
                    // is kept. RX lines prefer the response description and fall back to the
                    // action description.
                    foreach (DataFrame_HF_960M dfd in list)
                    {
                        if(dfd.function_code == this.function_code)
                        {
                            if (IsLogRx())
                            {
                                if (response_code_dict.TryGetValue(this.response, out FT_Response item2))
                                {
                                    this.help_string = string.Format("{0} {1}", this.rx_tx, item2.description);
                                }
                                else
                                {
                                    this.help_string = string.Format("{0} {1}", this.rx_tx, dfd.description);
                                }
                            }
                            else
                            {
                                this.help_string = string.Format("{0} {1}", this.rx_tx, dfd.description);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GLB_LOG.Log_Exception(e);
            }
        }
    }
}

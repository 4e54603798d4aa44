/*
 * Parses comma-separated definition rows into frame descriptions and builds ASCII frames from
 * them. A FUNCTION row records its function code in a static field that later ACTION rows inherit,
 * so rows must be fed in file order, each to a new instance, through TryAddData. An ACTION row
 * stores a data count and up to that count minus one range/description pairs as Data_item entries.
 * MakeDataForTx and MakeRawData then assemble a colon-prefixed frame with a placeholder checksum
 * and replace the placeholder with the value from CalculateLRC.
 */
using log4net;
using System;
using System.Collections.Generic;

namespace _Library_
{
    /*
    *****************************************
    ** DataFrame_HF_960M                   ***
    *****************************************
    FUNCTION,04,Transmission Mode,1
    # description,start,end,description
    ACTION,0001,Free mode,2,0-20,ok,21-30,error
    ACTION,0001,Free mode,3,0-20,ok,21-30,Z,31-50,err
    ACTION,0001,Free mode,4,0-20,ok,21-30,1,31-50,err,51-70,OTEST
    ACTION,0001,Free mode,5,0-20,ok,21-30,2,31-50,err,51-70,PTEST,71-90,ERRDT
    ACTION,0001,Free mode,6,0-20,ok,21-30,-1,31-50,error,51-70,jyo,71-100,ERRDT,101-110,ok
    */
    public class DataFrame_HF_960M
    {
        /// <summary>
        /// Shared by all instances. It is set by each FUNCTION row and read by the ACTION rows that
        /// follow, and it stays null until a FUNCTION row is parsed, so an ACTION row before any
        /// FUNCTION row gets a null function code.
        /// </summary>
        public static string last_function_code;       // stores last function code
        public string code_type;                                       // 0 : FUNCTION  1 : ACTION
        public string function_code;
        public string action_code;
        public string description;                                  // description of action_code (Free Mode)
        /// <summary>
        /// For an ACTION row with a count above 1, data_list gets this value minus one items.
        /// </summary>
        public int no_of_data;                                          // total fields of data (0~5)
        public List<Data_item> data_list;           // data means responses (0~5)
        public DataFrame_HF_960M() //constructor
        {
            data_list = new List<Data_item>();
        }

        public void Set_Data(string cod_type, string f_code, string act_code, string desc, int num)
        {
            code_type = cod_type;
            function_code = f_code;
            action_code = act_code;
            description = desc;
            no_of_data = num;
        }

        // add data per data set (0 ~ 5)
        public void AddDataItem(int min, int max, string desc)
        {
            Data_item item = new Data_item();
            item.min_value = min;
            item.max_value = max;
            item.description = desc;
            data_list.Add(item);
        }

        /// <summary>
        /// Fills this instance from one split row and returns whether the row was accepted. Rows
        /// with fewer than three fields, an unknown first word, no fourth field on an ACTION row,
        /// or a count that is not a positive integer return false. Any exception, such as a missing
        /// range or description field, is logged and returns false, but fields set and items added
        /// before it stay.
        /// </summary>
        public bool TryAddData(string[] words)
        {
            try
            {
                int count = words.Length;
                if (count < 3)
                {
                    return false;
                }
                string code_type = string.Empty; // FUNCTION or ACTION
                string func_code = string.Empty; // function code
                string act_code = string.Empty;  // action code
                string desc = string.Empty;      // description
                int no_of_data = 1;              // total no_of_data

                code_type = words[0].ToUpper();
                if(code_type == "FUNCTION")
                {
                    func_code = words[1];
                    desc = words[2];

                    Set_Data(code_type, func_code, act_code, desc, 1);
                    // save function code
                    last_function_code = func_code;

                    return true;
                }
                else if (code_type == "ACTION")
                {
                    func_code = last_function_code;  // get last function code
                    act_code = words[1];
                    desc = words[2];

                    // minimum count is 4,  ACTION,0001,Free mode,2,0-20,ok
                    if (count < 4)
                    {
                        return false;
                    }
                    // set no_of_data
                    if (int.TryParse(words[3], out no_of_data))
                    {
                        if (no_of_data < 1)
                        {
                            return false;
                        }
                        else if (no_of_data == 1)
                        {
                            Set_Data(code_type, func_code, act_code, desc, no_of_data);
                            return true;
                        }
                        else  // add data response
                        {
                            // Example: ACTION,0001,Free mode,3,0-20,ok,21-30,Z,31-50,err gives a
                            // count of 3, so the loop reads two pairs from index 4, (0, 20, ok)
                            // and (21, 30, Z). The trailing 31-50,err is not read.
                            Set_Data(code_type, func_code, act_code, desc, no_of_data);
                            int index = 4;
                            for(int i = 0; i < no_of_data - 1; i++)
                            {
                                string num = words[index++];  // 0-20,1-1,2-2,...
                                string desc2 = words[index++];   // ok,z,otest,...
                                string[] wds2 = num.Split('-');
                                int min = -7777777;
                                int max = -7777777;
                                // A range with an empty side, such as "-" or "5-", still adds an
                                // item, with min and max left at -7777777.
                                if (wds2[0] != "" && wds2[1] != "")
                                {
                                    if (int.TryParse(wds2[0], out min) && int.TryParse(wds2[1], out max))
                                    {
                                        AddDataItem(min, max, desc2);
                                    }
                                    else
                                    {
                                        AddDataItem(min, max, desc2);
                                    }
                                }
                                else  // string data (ok, error, 1, 2, z)
                                {
                                    AddDataItem(min, max, desc2);
                                }
                            }
                            return true;
                        }
                    }
                    else // can't parse no_of_data
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                GLB_LOG.Log_Exception(e);
                return false;
            }
        }

        /// <summary>
        /// Uses the same layout as MakeRawData, except that the data count field is always "01"
        /// rather than no_of_data.
        /// </summary>
        public string MakeDataForTx(string slave_address, string response)
        {
            string data = ":" + slave_address.PadLeft(2, '0') +
                function_code.PadLeft(2, '0') +
                response.PadLeft(2, '0') +
                "01" +
                action_code.PadLeft(4, '0') +
                "ZZ\r\n";
            // ZZ sits in the two characters that CalculateLRC skips before CR, so the sum is the
            // same before and after the real checksum replaces it.
            string lrc = CalculateLRC(data);
            data = data.Replace("ZZ", lrc);
            return data;
        }

        public string MakeRawData(string slave_address, string response)
        {
            string data = ":" + slave_address.PadLeft(2, '0') + // slave addr
                function_code.PadLeft(2, '0') +   // func_code : 01 operation mode set
                response.PadLeft(2, '0') + // response 
                no_of_data.ToString("D2") +       // data_count
                action_code.PadLeft(4, '0') +  // action_code
                "ZZ\r\n";                                             // checksum + end flag
            string lrc = CalculateLRC(data);   // lrc value
            data = data.Replace("ZZ", lrc);    // calc LRC and update
            return data;
        }

        /// <summary>
        /// Sums the ASCII codes of the characters after the colon, stopping two characters before
        /// CR. It negates the sum and keeps the low byte as two uppercase hex digits. Example: for
        /// ":0101ZZ\r\n" the sum of "0101" is 48+49+48+49 = 194, and -194 &amp; 0xFF = 0x3E, giving
        /// "3E". The ushort sum may wrap, which leaves its low byte unchanged.
        /// </summary>
        public static string CalculateLRC(string data)
        {
            ushort sum = 0;
            //":010112000005B7"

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

    public class Data_item
    {
        // min  max  descr
        // 0     20   ok
        // 21    30   Error
        // none  none Error       => -7777777
        // none  none Z           => -7777777
        public string description;
        public int min_value = -7777777;
        public int max_value = -7777777;
        public Data_item() //constructor
        {
        }
    }
}

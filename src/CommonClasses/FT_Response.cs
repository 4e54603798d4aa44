/*
 * Holds one response-code definition parsed from a comma-split row of the form RESPONSE, code,
 * description, which FT_LogData looks up by code.
 */
using System;

namespace _Library_
{
    public class FT_Response
    {
        public string code_type;              // 0 : FUNCTION  1 : RESPONSE
        public string response_code;          // 00, 01, AA, FF, 5A....
        public string description;
        /// <summary>
        /// Accepts only rows that have at least three fields and whose first word, in any case, is
        /// RESPONSE. code_type is stored uppercased even for rejected rows, and exceptions are
        /// logged and return false.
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

                this.code_type = words[0].ToUpper();
                if (code_type.ToUpper() == "RESPONSE")
                {
                    response_code = words[1];
                    description = words[2];
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                GLB_LOG.Log_Exception(e);
                return false;
            }
        }
        public FT_Response() //constructor
        {
        }
    }
}

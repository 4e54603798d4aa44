namespace _Library_
{
    public class FT_Enum
    {
        public enum enTestMode
        {
            TEST_MODE_NONE = 0,
            TEST_MODE_NORMAL = 1,
            TEST_MODE_NG = 2,
            TEST_MODE_END = 3,
        }
        /// <summary>
        /// Only the first member has an explicit value, so these run 0 to 8 in declaration order.
        /// Inserting or reordering a member renumbers every later one.
        /// </summary>
        public enum enNGTestCases
        {
            TEST_CASE_NG_START_FLAG = 0,         // ":" character removed
            TEST_CASE_NG_FUNCTION_CODE,          // function_code changed to FF
            TEST_CASE_NG_RESPONSE,               // response changed to AA
            TEST_CASE_NG_DATA_COUNT,             // data count changed to BB (99)
            TEST_CASE_NG_ACTION_CODE,            // action_code changed to CCCC  (9999)
            TEST_CASE_NG_DATA,                   // no_of_data1 : 0 -> 4 change 
            TEST_CASE_NG_LRC,                    // LRS 1 ~ F, F1~F9, 00 ~ FF
            TEST_CASE_NG_END_FLAG,               // \r -> removed, \n -> removed, \r\n -> removed
            TEST_CASE_NG_END,                    
        }
    }
}

using System;

namespace _Library_
{
    public static class GLB_Time
    {
        /// <summary>
        /// 파일명에 사용할 수 있는 날짜-시간 문자열 
        /// </summary>
        public static string Get_StringFormat(DateTime dt)
        {
            return dt.ToString("yyyyMMdd_HHmmss_fff");
        }
    }
}

using System;
using System.IO;

namespace _Library_
{
    public struct FileInfo
    {
        /// <summary>
        /// 파일 위치
        /// </summary>
        public string sPath;
        /// <summary>
        /// 파일명
        /// </summary>
        public string sName;
        /// <summary>
        /// 파일 확장자
        /// </summary>
        public string sExtension;

        /// <summary>
        /// 파일 위치 + 파일명 + 확장자 의 전체 이름 반환
        /// </summary>
        /// <returns></returns>
        public string GetFullName()
        {
            // Gives the text "NULL", not null, when the name or the extension is empty; the
            // extension must carry its dot.
            if (string.IsNullOrEmpty(sName) || string.IsNullOrEmpty(sExtension)) return "NULL";
            else return System.IO.Path.Combine(sPath, sName + sExtension);
        }
    }
}

/*
 * File and folder helpers used by the CSV and result code: cleaning names, timestamped names,
 * polling until a file appears and is free, and comparing text files. Most helpers report failure
 * through a return value or logging instead of throwing.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace _Library_
{
    public class General_File
    {

        /// <summary>
        /// Both invalid file-name and invalid path characters are replaced, and that set includes
        /// directory separators, so this suits a single name, not a full path.
        /// </summary>
        public static string RemoveInvalidFilePathCharacters(string filename, string replaceChar)
        {
            string regexSearch = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            Regex r = new Regex(string.Format("[{0}]", Regex.Escape(regexSearch)));
            return r.Replace(filename, replaceChar);
        }

        /// <summary>
        /// The listed characters are stripped from the prefix as well, and the extension is added
        /// afterwards, so its dot survives. For example, prefix "a b." becomes "a_b" followed by
        /// the stamp.
        /// </summary>
        public static string GetFileNameFromCurrentDateTime(string prefix, string extension)
        {
            string ActiveFilename = prefix + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            string[] charReplace = { "@", ",", ".", ";", "'", "/", ":" };
            foreach (var c in charReplace)
            {
                ActiveFilename = ActiveFilename.Replace(c, string.Empty);
            }
            ActiveFilename = ActiveFilename.Replace(" ", "_");

            return ActiveFilename + extension;
        }

        // 폴더생성
        public static void FolderCreate(string folder)
        {
            // Failures are only logged, so the caller cannot tell whether the folder exists
            // afterwards.
            try
            {
                DirectoryInfo d = new DirectoryInfo(folder);
                if (!d.Exists) Directory.CreateDirectory(folder);
            }
            catch (Exception e)
            {
                GLB_LOG.Log_Exception(e);
            }
        }

        /// <summary>
        /// One counter bounds both waits together, so maxDelay caps the total polls, not each
        /// phase. Each poll sleeps about 1 ms or longer. With maxDelay 0 the method returns false
        /// unless the file already exists and is free.
        /// </summary>
        public static bool CheckFileExistWithDelay(string filename, int maxDelay)
        {
            int delayCount = 0;

            while (!File.Exists(filename))
            {
#pragma warning disable S2925
                System.Threading.Thread.Sleep(1);       // mseconds
#pragma warning restore
                if (++delayCount > maxDelay) return false;
            }

            if (File.Exists(filename) == false)
            {
                return false;
            }

            while (FileInUse(filename))
            {
#pragma warning disable S2925
                System.Threading.Thread.Sleep(1);       // mseconds
#pragma warning restore
                if (++delayCount > maxDelay) return false;
            }
            return true;
        }
        /// <summary>
        /// The default FileMode.Open access is read/write. Any failure to open, including a missing
        /// file (FileNotFoundException is an IOException) or a read-only file, counts as in use.
        /// </summary>
        public static bool FileInUse(string path)
        {
            try
            {
                using (FileStream f = new FileStream(path, FileMode.Open))
                {
                    if (f.CanWrite)
                        return false;

                    return true;
                }
            }
            catch (IOException)
            {
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
        }

        /// <summary>
        /// For example, "..\Config\model.txt" gives "..\Config\model", which the CSV readers extend
        /// into a backup name.
        /// </summary>
        public static string GetFullPathWithoutExtension(string path)
        {
            return Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path));
        }
        /// <summary>
        /// A missing file and an empty file both give an empty string.
        /// </summary>
        public static string CheckFileAndGetAllText(string path)
        {
            if (File.Exists(path)) return File.ReadAllText(path);
            else return string.Empty;
        }
        /// <summary>
        /// Lines are compared in order, case-sensitively with the current culture. Line-ending
        /// differences are ignored because ReadAllLines splits them off. A missing file gives
        /// false.
        /// </summary>
        public static bool CompareTextFile(string filePathOne, string filePathTwo)
        {
            if (!File.Exists(filePathOne) || !File.Exists(filePathTwo))
                return false;

            string[] one = File.ReadAllLines(filePathOne);
            string[] two = File.ReadAllLines(filePathTwo);

            if (one.Length.Equals(two.Length) == false)
                return false;

            for (int i = 0; i < one.Length; i++)
            {
                if (String.Compare(one[i], two[i], false) != 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Checks that both files hold the same lines in any order. Each line of the first claims a
        /// distinct unused equal line of the second. For example, {A,A,B} against {A,B,B} fails
        /// because the second A finds no unused A. The cost grows with the square of the line
        /// count.
        /// </summary>
        public static bool CompareTextFile_IgnoreLine(string filePathOne, string filePathTwo)
        {
            if (!File.Exists(filePathOne) || !File.Exists(filePathTwo))
                return false;

            string[] one = File.ReadAllLines(filePathOne);
            string[] two = File.ReadAllLines(filePathTwo);
            string tmpOne, tmpTwo;

            if (one.Length.Equals(two.Length) == false)
                return false;

            tmpOne = string.Empty;
            tmpTwo = string.Empty; 
            bool[] used = new bool[two.Length];
            for (int j = 0; j < one.Length; j++)
            {
                int i = 0;
                for(; i < two.Length; i++)
                {
                    tmpOne = one[j];
                    tmpTwo = two[i];
                    if (used[i] == false && String.Compare(tmpOne, tmpTwo, false) == 0)
                    {
                        used[i] = true;
                        break;
                    }
                }
                if (i == two.Length)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// When the folder is missing, this returns 0 and leaves files unchanged. Otherwise only
        /// top-level files are listed, each prefixed with the given path.
        /// </summary>
        public static int GetFileList(string path, ref string[] files)
        {
            if (Directory.Exists(path) == false)
                return 0;

            // Obtain directory of files and directories within directory i.e. C:\Program Files\
            string folder = path;

            // Process the list of files found in the directory.
            files = Directory.GetFiles(folder);
            return files.Length;
        }
    }
}

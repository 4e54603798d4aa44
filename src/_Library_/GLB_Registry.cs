/*
 * Reads and writes string values under one HKEY_CURRENT_USER key. INIT_REGISTRY can change the key
 * path, and the default path is used until it is called. GET_VALUE returns null when the key or
 * the value is missing, and SET_VALUE creates the key when needed.
 */
using Microsoft.Win32;

namespace _Library_
{
    public static class GLB_Registry
    {
        public enum SW_ROLL
        {
            AV_MP_TEST
        }

        /// <summary>
        /// This static path is shared by every later call. For example, roll AV_MP_TEST with name
        /// "Line1" appends \AV_MP_TEST\Line1 to the common prefix.
        /// </summary>
        private static string REG_PATH = @"Software\BRATATIX\AV_MP_TEST";

        /// <summary>
        /// 프로그램 역할에 맞는 레지스트리 키 선택 (HKCU\Software\BRATATIX\{roll}\{name})
        /// </summary>
        public static void INIT_REGISTRY(string name, SW_ROLL roll)
        {
            REG_PATH = string.Format(@"Software\BRATATIX\{0}\{1}", roll, name);
        }

        public static string GET_VALUE(string key)
        {
            // OpenSubKey opens the key read-only and returns null when it does not exist, which is
            // checked next.
            using (RegistryKey reg = Registry.CurrentUser.OpenSubKey(REG_PATH))
            {
                if (reg == null) return null;
                // A value of any registry type is returned through ToString, so a DWORD 5 comes
                // back as "5".
                object value = reg.GetValue(key);
                return value == null ? null : value.ToString();
            }
        }

        public static void SET_VALUE(string key, string value)
        {
            using (RegistryKey reg = Registry.CurrentUser.CreateSubKey(REG_PATH))
            {
                reg.SetValue(key, value);
            }
        }
    }
}

/*
 * Static helpers for natural sorting, hex dumps, joining values with a chosen separator,
 * dash-joined keys, a save-or-undo prompt for modified parameter objects, and checks and resets
 * over maps of boolean flags. Check_ParamModified opens modal dialogs and so must run on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.RegularExpressions;

namespace _Library_
{
    public class GLB_FNC
    {
        public static IEnumerable<string> NATURAL_SORT(IEnumerable<string> list)
        {
            // DefaultIfEmpty makes maxLen 0 for an empty list instead of throwing.
            int maxLen = list.Select(s => s.Length).DefaultIfEmpty().Max();

            Func<string, char> PaddingChar = s => char.IsDigit(s[0]) ? ' ' : (char)0xffff;

            // Example with {"a10", "a2"} and maxLen 3: the digit runs become "  2" and " 10"
            // behind identical padded text, so "a2" sorts first. Only SortStr is compared; the
            // original strings are returned unchanged.
            return list
                 .Select(s =>
                    new
                    {
                        OrgStr = s,
                        // The padding char should be before all chars part of the sorting algorithm
                        // Eg. a1 is before a10, but 'a space' is also before 'a0' (" " < "0").
                        // Using the first char of s ensures space remains before or after number.
                        SortStr = Regex.Replace(s, @"(\d+)|(\D+)", m => m.Value.PadLeft(maxLen, PaddingChar(m.Value)))
                    })
                 .OrderBy(x => x.SortStr)
                 .Select(x => x.OrgStr);
        }

        /// <summary>
        /// {0x0A, 0xFF} → "0A FF"; an empty array gives an empty string.
        /// </summary>
        public static string ArraytoString(byte[] src) {
            string _out = string.Empty;
            for (int i = 0; i < src.Length; i++) {
                if (i < src.Length && i != 0)
                    _out += " "; 
                _out += src[i].ToString("X2");
            }
            return _out;
        }


        /// <summary>
        /// Prints the first length bytes, so length must not exceed src.Length.
        /// </summary>
        public static string ArraytoString(byte[] src,int length)
        {
            string _out = string.Empty;
            for (int i = 0; i < length; i++)
            {
                if (i < src.Length && i != 0)
                    _out += " ";
                _out += src[i].ToString("X2");
            }
            return _out;
        }
        /// <summary>
        /// Collecting 문자열(object를 문자열로 바꾸고), 주어진 구분자로 구분시켜, 하나의 문자열로 만들어줌
        /// </summary>
        public static string CombWith(enSplit cbnCharacter, params object[] obj)
        {
            // A null array returns a message instead of a joined string. (COMMA, 1, null, "x") →
            // "1,NULL,x".
            if (obj == null)
                return "Obj(string Array) is Empty";

            string splitter = GetString_FromSDSplit(cbnCharacter);

            string rtnBind = string.Empty;

            for (int i = 0; i < obj.Length; i++)
            {
                if (obj[i] == null)
                {
                    // The null slot is overwritten with "NULL" in the array itself, so a caller
                    // that passed its own object[] sees the change.
                    obj[i] = "NULL";
                    rtnBind += obj[i].ToString();
                    if (i < obj.Length - 1) rtnBind += splitter;
                }
                else
                {
                    rtnBind += obj[i].ToString();
                    if (i < obj.Length - 1) rtnBind += splitter;
                }
            }

            return rtnBind;
        }


        /// <summary>
        /// (DASH, [1, 2, 3]) → "1-2-3"; an empty list gives an empty string.
        /// </summary>
        public static string CombWith(enSplit cbnCharacter, List<int> obj)
        {
            if (obj == null)
                return "List<object> is Null";

            string splitter = GetString_FromSDSplit(cbnCharacter);

            string rtnBind = string.Empty;

            for (int i = 0; i < obj.Count; i++)
            {
                rtnBind += obj[i].ToString();
                if (i < obj.Count - 1) rtnBind += splitter;
            }

            return rtnBind;

        }

        /// <summary>
        /// Any value not matched by the switch gives an empty separator, so items are joined with
        /// nothing between them.
        /// </summary>
        public static string GetString_FromSDSplit(enSplit parser)
        {
            string splitter = string.Empty;
            switch (parser)
            {
                case enSplit.BLANK:
                    splitter = " ";
                    break;
                case enSplit.DASH:
                    splitter = "-";
                    break;
                case enSplit.SLASH:
                    splitter = "/";
                    break;
                case enSplit.TAB:
                    splitter = "\t";
                    break;
                case enSplit.COMMA:
                    splitter = ",";
                    break;
                case enSplit.UNDERBAR:
                    splitter = "_";
                    break;
            }
            return splitter;
        }

        /// <summary>
        /// ("A", "B", "C") → "A-B-C"; no arguments give an empty string.
        /// </summary>
        public static string GetDashedKey(params string[] strs)
        {
            string key = string.Empty;

            for (int i = 0; i < strs.Length; i++)
            {
                if (i < strs.Length - 1)
                {
                    key += strs[i] + "-";
                }
                else
                {
                    key += strs[i];
                }
            }
            return key;
        }

        /// <summary>
        /// Parameter는 항상 저장하기 전에, 값이 변경되었는지 확인하고, 변경된 것이 있으면 저장한다.
        /// </summary>
        public static void Check_ParamModified(ref List<object> objBag)
        {
            FRM_Notify_YesNo frmQ;

            // Handles the five PRM_ types by exact type match, so subclasses and other objects are
            // skipped. Each modified one gets a modal Yes/No dialog showing its description and
            // old → new value; Yes calls Save_Param and any other result calls UnDo.
            for (int i = 0; i < objBag.Count; i++)
            {
                if (objBag[i].GetType() == typeof(PRM_Integer))
                {
                    PRM_Integer prm = (PRM_Integer)objBag[i];
                    if (prm.IsModified())
                    {
                        frmQ = new FRM_Notify_YesNo(string.Format("{0}\r\n값이 변경되었습니다. ({1} → {2}) 저장하겠습니까?", prm.sDescription, prm.Get_CurrentValue(), prm.Get_ModifiedValue()), true);
                        if (frmQ.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                        {
                            prm.Save_Param();
                        }
                        else
                            prm.UnDo();

                    }
                }
                else if (objBag[i].GetType() == typeof(PRM_Double))
                {
                    PRM_Double prm = (PRM_Double)objBag[i];
                    if (prm.IsModified())
                    {
                        frmQ = new FRM_Notify_YesNo(string.Format("{0}\r\n값이 변경되었습니다. ({1} → {2}) 저장하겠습니까?", prm.sDescription, prm.Get_CurrentValue(), prm.Get_ModifiedValue()), true);
                        if (frmQ.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                        {
                            prm.Save_Param();
                        }
                        else
                            prm.UnDo();
                    }
                }
                else if (objBag[i].GetType() == typeof(PRM_List))
                {
                    PRM_List prm = (PRM_List)objBag[i];
                    if (prm.IsModified())
                    {
                        frmQ = new FRM_Notify_YesNo(string.Format("{0}\r\n값이 변경되었습니다. ({1} → {2}) 저장하겠습니까?", prm.sDescription, prm.Get_CurrentValue(), prm.Get_ModifiedValue()), true);
                        if (frmQ.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                        {
                            prm.Save_Param();
                        }
                        else
                            prm.UnDo();
                    }
                }
                else if (objBag[i].GetType() == typeof(PRM_Boolean))
                {
                    PRM_Boolean prm = (PRM_Boolean)objBag[i];
                    if (prm.IsModified())
                    {
                        frmQ = new FRM_Notify_YesNo(string.Format("{0}\r\n값이 변경되었습니다. ({1} → {2}) 저장하겠습니까?", prm.sDescription, prm.Get_CurrentValue(), prm.Get_ModifiedValue()), true);
                        if (frmQ.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                        {
                            prm.Save_Param();
                        }
                        else
                            prm.UnDo();
                    }
                }
                else if (objBag[i].GetType() == typeof(PRM_String))
                {
                    PRM_String prm = (PRM_String)objBag[i];
                    if (prm.IsModified())
                    {
                        frmQ = new FRM_Notify_YesNo(string.Format("{0}\r\n값이 변경되었습니다. ({1} → {2}) 저장하겠습니까?", prm.sDescription, prm.Get_CurrentValue(), prm.Get_ModifiedValue()), true);
                        if (frmQ.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                        {
                            prm.Save_Param();
                        }
                        else
                            prm.UnDo();
                    }
                }
            }
        }

        /// <summary>
        /// True when no flag is false; an empty dictionary counts as all set.
        /// </summary>
        public static bool IsAllFlagsSet(ref Dictionary<string, bool> dic)
        {
            return dic.Values.Contains(false) == false;
        }

        public static void ResetFlags(ref Dictionary<string, bool> dic)
        {
            // Keys are copied with ToList first, because writing through the indexer while
            // enumerating a Dictionary's Keys throws.
            foreach (var dickey in dic.Keys.ToList())
            {
                dic[dickey] = false; //Flags,를 초기화
            }
        }

        public static bool IsAllFlagsSet(ref ConcurrentDictionary<string, bool> dic)
        {
            return dic.Values.Contains(false) == false;
        }

        public static void ResetFlags(ref ConcurrentDictionary<string, bool> dic)
        {
            // Only keys present in the snapshot are reset; a key added concurrently afterwards
            // keeps its value.
            foreach (var dickey in dic.Keys.ToList())
            {
                dic[dickey] = false; //Flags,를 초기화
            }
        }
    }
}

/*
 * Typed parameters that keep a saved value and a pending edit. Set_Value changes only the edit,
 * and IsModified compares the two. Save_Param copies the edit over and writes it to the registry
 * as text under sKey, while UnDo drops the edit. PRM_List only accepts values that are in its item
 * list.
 */
using System.Collections.Generic;

namespace _Library_
{
    /// <summary>
    /// 저장 전에 변경 여부를 확인하는 Parameter (GLB_FNC.Check_ParamModified), 값은 레지스트리에 저장 
    /// </summary>
    public abstract class PRM_Base<T>
    {
        public string sKey { get; private set; }
        public string sDescription { get; private set; }

        /// <summary>
        /// currentValue is the saved value and modifiedValue the pending one. Both start equal, so
        /// a new parameter is not modified.
        /// </summary>
        protected T currentValue;
        protected T modifiedValue;

        protected PRM_Base(string key, string description, T value)
        {
            sKey = key;
            sDescription = description;
            currentValue = value;
            modifiedValue = value;
        }

        public virtual void Set_Value(T value) { modifiedValue = value; }
        public T Get_CurrentValue() { return currentValue; }
        public T Get_ModifiedValue() { return modifiedValue; }
        /// <summary>
        /// The type's default equality is used, so strings compare by content and a double counts
        /// as modified on any bit difference; for example, 0.1+0.2 is not equal to 0.3.
        /// </summary>
        public bool IsModified() { return EqualityComparer<T>.Default.Equals(currentValue, modifiedValue) == false; }

        public void Save_Param()
        {
            currentValue = modifiedValue;
            // The value is stored through ToString, so a bool is written as "True" or "False" and
            // a double follows the current culture; for example, 1.5 may become "1,5".
            GLB_Registry.SET_VALUE(sKey, currentValue.ToString());
        }

        public void UnDo() { modifiedValue = currentValue; }
    }

    public class PRM_Integer : PRM_Base<int>
    {
        public PRM_Integer(string key, string description, int value) : base(key, description, value) { }
    }

    public class PRM_Double : PRM_Base<double>
    {
        public PRM_Double(string key, string description, double value) : base(key, description, value) { }
    }

    public class PRM_Boolean : PRM_Base<bool>
    {
        public PRM_Boolean(string key, string description, bool value) : base(key, description, value) { }
    }

    public class PRM_String : PRM_Base<string>
    {
        public PRM_String(string key, string description, string value) : base(key, description, value) { }
    }

    /// <summary>
    /// 목록 중 선택된 항목 
    /// </summary>
    public class PRM_List : PRM_Base<string>
    {
        private readonly List<string> lstItems;

        public PRM_List(string key, string description, List<string> items, string value) : base(key, description, value)
        {
            // The caller's list is kept by reference, so later changes to it change which values
            // Set_Value accepts.
            lstItems = items;
        }

        public override void Set_Value(string value)
        {
            // A value not in the list is ignored, and the previous pending edit stays as it was.
            if (lstItems.Contains(value)) modifiedValue = value;
        }
    }
}

/*
 * Keeps one XML document in memory and treats string arrays as element paths below the root.
 * GetNode walks those paths and can create missing elements on the way. Each setter saves the
 * whole file right after changing it. At each step only the first child with the given name is
 * followed, so elements with a repeated name that AppendElement adds can be reached by path only
 * through the first of them.
 */
using System.IO;
using System.Xml;

namespace _Library_
{
    /// <summary>
    /// XML 파일의 element 경로 읽기/쓰기, 변경할 때마다 저장 
    /// </summary>
    public class GLB_XML
    {
        private readonly string sFullName;
        private readonly XmlDocument doc = new XmlDocument();

        public GLB_XML(FileInfo finfo, string rootName)
        {
            sFullName = finfo.GetFullName();

            if (File.Exists(sFullName)) doc.Load(sFullName);
            // When there is no file, a root named rootName (or "Root" when rootName is empty) is
            // built in memory. The file is written only by the first setter.
            if (doc.DocumentElement == null) doc.AppendChild(doc.CreateElement(rootName == "" ? "Root" : rootName));
        }

        /// <summary>
        /// Only the first count names are walked, so callers can keep trailing array entries as
        /// values; with count 0 the root is returned.
        /// </summary>
        private XmlElement GetNode(string[] path, int count, bool bCreate)
        {
            XmlElement node = doc.DocumentElement;
            for (int i = 0; i < count; i++)
            {
                XmlElement child = node[path[i]];
                if (child == null)
                {
                    if (bCreate == false) return null;
                    child = (XmlElement)node.AppendChild(doc.CreateElement(path[i]));
                }
                node = child;
            }
            return node;
        }

        /// <summary>
        /// 경로의 값을 반환, 없으면 null 
        /// </summary>
        public string GetItem(string[] path)
        {
            XmlElement node = GetNode(path, path.Length, false);
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// 배열의 마지막 항목이 값 
        /// </summary>
        public void SetItem(string[] pathAndValue)
        {
            // For example, {"Motion","Speed","100"} finds or creates Root/Motion/Speed and sets
            // its text to "100"; a one-item array sets the root's text.
            GetNode(pathAndValue, pathAndValue.Length - 1, true).InnerText = pathAndValue[pathAndValue.Length - 1];
            doc.Save(sFullName);
        }

        public void AppendNode(string[] path)
        {
            GetNode(path, path.Length, true);
            doc.Save(sFullName);
        }

        /// <summary>
        /// 배열의 마지막 항목이 값, 새 element 추가 
        /// </summary>
        public void AppendElement(string[] pathAndValue)
        {
            // For example, {"List","Item","A"} walks or creates only List, then always adds a new
            // Item with text "A", even if an Item already exists.
            XmlElement parent = GetNode(pathAndValue, pathAndValue.Length - 2, true);
            XmlElement element = doc.CreateElement(pathAndValue[pathAndValue.Length - 2]);
            element.InnerText = pathAndValue[pathAndValue.Length - 1];
            parent.AppendChild(element);
            doc.Save(sFullName);
        }
    }
}

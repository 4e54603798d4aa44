/*
 * Maps objects to and from comma-separated files by reflection over public instance properties.
 * Values are written with their string form and read back by position or by name through
 * Enum.Parse or Convert.ChangeType. The read methods create a missing file from the caller's
 * current data. When the file's column or line count differs from the class, they back it up as a
 * timestamped .bak and rewrite it in the current layout, so adding a property migrates old files.
 */
namespace _Library_
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    public class CSV_File
    {
        // https://stackoverflow.com/questions/1245241/simple-way-to-write-listt-to-csv-file-in-c-sharp-2-0
        public static void WriteListToCSV_HeaderTop<T>(List<T> items, string path)
        {
            // Property order comes from GetProperties, which has no guaranteed order. The reader
            // assigns columns by this same position, not by header name.
            Type itemType = typeof(T);
            var props = itemType.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList();

            using (var writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                // The first row holds the property names. Each later row holds values joined by
                // commas with no quoting, and a null value becomes an empty field.
                writer.WriteLine(string.Join(",", props.Select(p => p.Name)));

                foreach (var item in items)
                    writer.WriteLine(string.Join(",", props.Select(p => p.GetValue(item, null))));
            }
        }

        /// <summary>
        /// Writes one "Name,value" line per property, and items follow one another with no
        /// separator. The file is overwritten.
        /// </summary>
        public static void WriteListToCSV_HeaderLeft<T>(List<T> items, string path)
        {
            Type itemType = typeof(T);
            var props = itemType.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList();

            using (var writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                foreach (var item in items)
                    writer.WriteLine(string.Join(Environment.NewLine, props.Select(p => p.Name + "," + p.GetValue(item, null))));
            }
        }

        /// <summary>
        /// Takes the type explicitly, so the properties listed are those of itemType, which may
        /// differ from obj's runtime type.
        /// </summary>
        public static void WriteClassToCSV_HeaderLeft(Type itemType, object obj, string path)
        {
            var props = itemType.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList();

            using (var writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                    writer.WriteLine(string.Join(Environment.NewLine, props.Select(p => p.Name + "," + p.GetValue(obj, null))));
            }
        }
        /// <summary>
        /// Appends to items and does not clear it. The object type must have a parameterless
        /// constructor for Activator.CreateInstance.
        /// </summary>
        public static void ReadCSVtoList_HeaderTop<T>(List<T> items, string path)
        {
            Type itemType = typeof(T);
            var props = itemType.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList();
            int csv_param_num = 0;
            int cls_param_num = 0;
            int min_param_num = 0;

            bool isDiff = false;
            // Header is in first line
            if (!File.Exists(path))
            {
                // A missing file is created from whatever items holds at that moment, so defaults
                // or an empty header-only file are written.
                WriteListToCSV_HeaderTop(items, path);
                GLB_LOG.WRITE_LOG(GLB_LOG.LogName.FLOW, string.Format("File does not exist! Make File {0}", path));
            }
            else
            {
                try
                {
                    // Encoding.Default is used unless a byte order mark is found, which takes
                    // precedence.
                    using (var reader = new StreamReader(File.OpenRead(path), Encoding.Default, true))
                    {
                        // An empty file yields null here, and the Split then throws; the exception
                        // is caught below and logged.
                        string header = reader.ReadLine();
                        string line;
                        string[] head = header.Split(',');

                        csv_param_num = head.Count();
                        cls_param_num = props.Count();
                        // Only the first min_param_num columns are read. For example, with a
                        // 5-column file and 7 properties, the last 2 properties keep their
                        // defaults; with 8 columns and 7 properties, the extra column is ignored.
                        min_param_num = cls_param_num;
                        if (csv_param_num < cls_param_num)
                        {
                            isDiff = true;
                            min_param_num = csv_param_num;
                        }
                        else if (csv_param_num > cls_param_num)
                        {
                            isDiff = true;
                        }
                        else
                        {
                            ;
                        }
                        while ((line = reader.ReadLine()) != null)
                        {
                            var values = line.Split(',');
                            var obj = Activator.CreateInstance(typeof(T));

                            // A row with fewer fields than min_param_num throws
                            // IndexOutOfRangeException. That ends the read with the earlier rows
                            // already added and skips the rewrite.
                            for (int i = 0; i < min_param_num; i++)
                            {
                                PropertyInfo prop = props[i];
                                Type t = prop.PropertyType;
                                values[i] = values[i].Trim();

                                if (t.IsEnum)
                                {
                                    // Enum.Parse is case-sensitive here, and an unknown name
                                    // throws.
                                    var val = Enum.Parse(t, values[i]);
                                    prop.SetValue(obj, val);
                                }
                                else
                                {
                                    var val = Convert.ChangeType(values[i], t);
                                    prop.SetValue(obj, val);
                                }
                            }
                            items.Add((T)obj);
                        }
                    }
                    // This runs after the reader is disposed, which releases the file before it is
                    // copied and overwritten.
                    if (isDiff == true)
                    {
                        // The backup sits beside the original as the name without extension plus
                        // "_yyyyMMdd_HHmmss.bak"; for example, "model.txt" becomes
                        // "model_<stamp>.bak".
                        string nowTime = DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".bak";
                        string nowFile = General_File.GetFullPathWithoutExtension(path) + nowTime;

                        string title     = Path.GetFileNameWithoutExtension(path);
                        string titleOld  = Path.GetFileNameWithoutExtension(nowFile);

                        File.Copy(path, nowFile, true);

                        // Rewrites the whole list in the current property layout, including any
                        // entries that were in items before the read.
                        WriteListToCSV_HeaderTop(items, path);
                        string tmp = string.Format("<WARNING> File {0} has {1} items, but property has {2}", path, csv_param_num, cls_param_num);
                        GLB_LOG.WRITE_LOG(GLB_LOG.LogName.FLOW, tmp);
                        tmp = string.Format("<WARNING> File {0} is copied to {1}", title, titleOld);
                        GLB_LOG.WRITE_LOG(GLB_LOG.LogName.FLOW, tmp);
                    }
                }
                catch (Exception e)
                {
                    GLB_LOG.Log_Exception(e);
                }
            }
        }
        /// <summary>
        /// Unlike the list reader, this method catches nothing. An unconvertible value or a
        /// malformed line propagates to the caller.
        /// </summary>
        public static void ReadCSVtoClass_HeaderLeft(Type itemType, object obj, string path)
        {
            if (!File.Exists(path))
            {
                // A missing file is first written from obj's current values and then read back
                // below, so defaults round-trip through the file.
                WriteClassToCSV_HeaderLeft(itemType, obj, path);
                GLB_LOG.WRITE_LOG(GLB_LOG.LogName.FLOW, string.Format("File does not exist! Make File {0}", path));
            }

            var props = itemType.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList();
            using (var reader = new StreamReader(File.OpenRead(path), Encoding.Default, true))
            {
                string line;

                while ((line = reader.ReadLine()) != null)
                {
                    var values = line.Split(',');

                    // Every line must split into exactly two fields, so a blank line or a value
                    // containing a comma throws.
                    if (values.Count() != 2) throw new InvalidOperationException(String.Format("Row has {0} columns", values.Count()));

                    values[0] = values[0].Trim();
                    // Lookup is by exact, case-sensitive public name. Unknown names are skipped,
                    // so removed properties leave harmless lines.
                    PropertyInfo prop = itemType.GetProperty(values[0]);
                    if (prop != null)
                    {
                        Type t = prop.PropertyType;
                        values[1] = values[1].Trim();
                        if (t.IsEnum)
                        {
                            var val = Enum.Parse(t, values[1]);
                            prop.SetValue(obj, val);
                        }
                        else
                        {
                            var val = Convert.ChangeType(values[1], t);
                            prop.SetValue(obj, val);
                        }
                    }
                }
            }
            // The file is rewritten only when it has fewer lines than the class has properties.
            // For example, 6 lines and 8 properties give a backup plus an 8-line file with obj's
            // values. Extra lines never trigger a rewrite.
            int file_param_num = File.ReadLines(path).Count();
            int class_param_num = props.Count();
            if (file_param_num < class_param_num)
            {
                string nowTime = DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".bak";
                string nowFile = General_File.GetFullPathWithoutExtension(path) + nowTime;

                string title = Path.GetFileNameWithoutExtension(path);
                string titleOld = Path.GetFileNameWithoutExtension(nowFile);

                File.Copy(path, nowFile, true);

                WriteClassToCSV_HeaderLeft(itemType, obj, path);
                string tmp = string.Format("<WARNING> File {0} has {1} items, but property has {2}", path, file_param_num, class_param_num);
                GLB_LOG.WRITE_LOG(GLB_LOG.LogName.FLOW, tmp);
                tmp = string.Format("<WARNING> File {0} is copied to {1}", title, titleOld);
                GLB_LOG.WRITE_LOG(GLB_LOG.LogName.FLOW, tmp);
            }

        }
    }
}

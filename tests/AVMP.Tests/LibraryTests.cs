/*
 * Tests that drive the shared library's helpers directly and compare their results with fixed
 * values. The protocol tests build HF_960M definition rows through Frames, then parse log lines
 * against those definitions, describe them and append them to a temporary file. The other facts
 * cover checksum and byte-buffer routines, string, flag, enum and queue helpers, CSV and general
 * file helpers in a scratch folder, and focus scoring on checkerboards from Checker. The last
 * facts cover dragging a form, a list box that keeps its newest lines, and a motion order that
 * caps its speed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using _Library_;
using Xunit;

namespace AVMP.Tests
{
    /// <summary>
    /// Gives the CSV round trip an enum-typed column, so writing and reading back have to handle
    /// enum values as well as numbers and text.
    /// </summary>
    public enum Shade { LIGHT, DARK }

    /// <summary>
    /// Row type whose public properties become CSV columns; the header assertions below expect them
    /// in the order Id, Name, Tone.
    /// </summary>
    public class CsvRow
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Shade Tone { get; set; }
    }

    /// <summary>Protocol-log analysis, checksums, text, files, auto-focus, window helpers, motion orders.</summary>
    public class LibraryTests
    {
        /// <summary>
        /// Builds the dictionary shape that FT_LogData takes. Each line is parsed into a
        /// DataFrame_HF_960M, and the parsed frame is keyed by function code for FUNCTION rows and
        /// by action code for all other rows. Rows that share a key go into one list. The line is
        /// also the assert message, so a row that fails to parse shows its own text.
        /// </summary>
        private static Dictionary<string, List<DataFrame_HF_960M>> Frames(params string[] lines)
        {
            var d = new Dictionary<string, List<DataFrame_HF_960M>>();
            foreach (string l in lines)
            {
                var f = new DataFrame_HF_960M();
                Assert.True(f.TryAddData(l.Split(',')), l);
                string key = f.code_type == "FUNCTION" ? f.function_code : f.action_code;
                if (!d.ContainsKey(key)) d[key] = new List<DataFrame_HF_960M>();
                d[key].Add(f);
            }
            return d;
        }

        [Fact]
        public void HF_960M_definitions_frames_and_LRC()
        {
            var fn = new DataFrame_HF_960M();
            Assert.True(fn.TryAddData("FUNCTION,04,Transmission Mode,1".Split(',')));
            var act = new DataFrame_HF_960M();
            // An ACTION row carries its code, name, a count and then range/description pairs.
            Assert.True(act.TryAddData("ACTION,0001,Free mode,3,0-20,ok,21-30,Z".Split(',')));
            Assert.Equal("04", act.function_code);
            // Each range is split at the dash into min and max, and its description is kept beside
            // it.
            Assert.Equal(new[] { "0-20 ok", "21-30 Z" }, act.data_list.Select(i => i.min_value + "-" + i.max_value + " " + i.description));
            // The two built frames differ only in one field, 0001 against 0003, and their
            // checksums move by the same 2 in the other direction, B9 against B7.
            Assert.Equal(":010400010001B9\r\n", act.MakeDataForTx("1", "00"));
            Assert.Equal(":010400030001B7\r\n", act.MakeRawData("1", "00"));
            // The placeholder ZZ and the line end do not affect the result, which equals the B9 of
            // the built frame, so only the frame body is summed.
            Assert.Equal("B9", DataFrame_HF_960M.CalculateLRC(":010400010001ZZ\r\n"));

            var text = new DataFrame_HF_960M();
            // A range written as a lone "-" has no numbers, so the fixed value asserted next
            // becomes its min.
            Assert.True(text.TryAddData("ACTION,0002,Test,2,-,err".Split(',')));
            Assert.Equal(-7777777, text.data_list[0].min_value);
            // TryAddData refuses a row with no count, no pairs, a non-numeric count, a zero count,
            // fewer pairs than the count, or an unknown row type such as REMARK.
            Assert.False(new DataFrame_HF_960M().TryAddData(new[] { "ACTION", "0001" }));
            Assert.False(new DataFrame_HF_960M().TryAddData(new[] { "ACTION", "0001", "Free" }));
            Assert.False(new DataFrame_HF_960M().TryAddData("ACTION,0001,Free,abc".Split(',')));
            Assert.False(new DataFrame_HF_960M().TryAddData("ACTION,0001,Free,0".Split(',')));
            Assert.False(new DataFrame_HF_960M().TryAddData("ACTION,0001,Free,3,0-20,ok".Split(',')));   // fewer pairs than the count
            Assert.False(new DataFrame_HF_960M().TryAddData("REMARK,01,x".Split(',')));

            // FT_Response accepts only RESPONSE rows and needs the description field as well as
            // the code.
            var resp = new FT_Response();
            Assert.True(resp.TryAddData("RESPONSE,00,Normal reply".Split(',')));
            Assert.Equal("Normal reply", resp.description);
            Assert.False(new FT_Response().TryAddData("FUNCTION,00,x".Split(',')));
            Assert.False(new FT_Response().TryAddData(new[] { "RESPONSE", "00" }));

            // The line already ends in B7 but the expected result is B6, so the checksum is
            // computed from the text and is not copied out of it.
            Assert.Equal("B6", FT_LRC.CalculateLRC("2023 TX :010112000005B7\r\n"));
        }

        [Fact]
        public void Log_line_is_taken_apart_described_and_appended()
        {
            // funcs holds only the function definition, while acts holds the function row under
            // "04" and the action row under "0001", the two keys a parsed frame is looked up by.
            var funcs = Frames("FUNCTION,04,Transmission Mode,1");
            var acts = Frames("FUNCTION,04,Transmission Mode,1", "ACTION,0001,Free mode,2,0-20,ok");
            var resp = new FT_Response();
            resp.TryAddData("RESPONSE,00,Normal reply".Split(','));
            var resps = new Dictionary<string, FT_Response> { { "00", resp } };

            // The frame body is read as fixed fields: 01 slave, 04 function, 00 response, 02 data
            // count, 0001 action, then data words, F3 checksum and CRLF.
            var rx = new FT_LogData("11:30:50.240 RX :0104000200010014F3\r\n", acts, resps, funcs);
            Assert.Equal(new[] { "01", "04", "00", "02", "0001", "F3", "\r\n" }, new[] { rx.slave_address, rx.function_code, rx.response, rx.data_count, rx.action_code, rx.checksum_LRC, rx.end });
            Assert.Equal(new[] { "0014" }, rx.data_list);
            Assert.True(rx.IsLogRx());
            // An RX line is described by its response code; the same frame sent as TX is described
            // by its action instead.
            Assert.Equal("RX Normal reply", rx.help_string);

            var tx = new FT_LogData("11:30:50.100 TX :0104000200010014F3\r\n", acts, resps, funcs);
            Assert.Equal("TX Free mode", tx.help_string);

            // A unique file name keeps each run from appending to an older file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            rx.SaveAppendLogData(path);
            // This second entry has checksum 00 and ends in two CRs, so both of its checks must
            // fail.
            new FT_LogData("11:30:51.000 RX :010400020001001400\r\r", acts, resps, funcs).SaveAppendLogData(path);
            string[] lines = File.ReadAllText(path).TrimEnd('\n').Split('\n');
            File.Delete(path);
            // Each saved entry takes two lines, the fields and their descriptions, so two entries
            // give 4 lines.
            Assert.Equal(4, lines.Length);
            // The one data word is followed by eight blank slots, which keep the checksum in a
            // fixed column; the line end is written out as the text "CR LF".
            Assert.Equal("RX\t:\t01\t04\t00\t02\t0001\t0014\t \t \t \t \t \t \t \t \tF3\tCR LF", lines[0]);
            string[] desc = lines[1].Split('\t');
            // Data word 0014 falls in the action's 0-20 range, so its column shows that range's
            // description "ok".
            Assert.Equal(new[] { "RX", "", "", "Transmission Mode", "Normal reply", "", "Free mode", "ok" }, desc.Take(8));
            // The last two columns report the checksum check and the end-flag check.
            Assert.Equal(new[] { "OK", "OK" }, desc.Skip(desc.Length - 2));
            // The checksum error shows F3, the value the good frame with the same body carries.
            Assert.Contains("Error! F3", lines[3]);
            Assert.Contains("End Flag Error!", lines[3]);

            // An unparsable line leaves the fields null; no exception is expected.
            var broken = new FT_LogData("garbage", acts, resps, funcs);
            Assert.Null(broken.slave_address);
        }

        [Fact]
        public void Checksums_and_byte_buffers()
        {
            byte[] payload = { 0x12, 0x34, 0x56 };
            byte[] data = { 2, 0, 0, 0, 0x12, 0x34, 0x56 };
            Assert.Equal(0x97CB, GLB_CheckSum.Lrc16.GetCheckSum(data));
            Assert.Equal(new byte[] { 2, 0, 0, 0, 0x12, 0x34, 0x56 }, data);   // the caller's frame stays
            // The 16-bit value computed above is appended high byte first, 0x97 then 0xCB, to make
            // a frame that must validate.
            byte[] frame = { 2, 0, 0, 0, 0x12, 0x34, 0x56, 0x97, 0xCB };
            Assert.True(GLB_CheckSum.Lrc16.IsValid((byte[])frame.Clone()));
            // Changing a single payload byte from 0x34 to 0x35 must make the same frame invalid.
            frame[5] = 0x35;
            Assert.False(GLB_CheckSum.Lrc16.IsValid(frame));

            byte[] check = System.Text.Encoding.ASCII.GetBytes("123456789");
            // The two modes must give different values for the same nine ASCII digits.
            Assert.Equal(0x4B37, GLB_CheckSum.Crc16.GetCheckSum_uint(GLB_CheckSum.Crc16.Crc16Mode.Standard, check));
            Assert.Equal(0x6F91, GLB_CheckSum.Crc16.GetCheckSum_uint(GLB_CheckSum.Crc16.Crc16Mode.CcittKermit, check));
            // The byte form is low byte first: 0x4B37 becomes 0x37, 0x4B.
            Assert.Equal(new byte[] { 0x37, 0x4B }, GLB_CheckSum.Crc16.GetCheckSum_bytes(GLB_CheckSum.Crc16.Crc16Mode.Standard, check));
            // The string form takes frame text and returns two hex digits.
            Assert.Equal("FB", GLB_CheckSum.Crc16.GetCheckSum_string(":010300000001"));

            var buf = new GLB_Byte();
            // A ushort is appended high byte first, then single bytes and arrays follow in call
            // order.
            buf.Append((ushort)0x1234);
            buf.Append((byte)0xAB);
            buf.Append(new byte[] { 1, 2 });
            Assert.Equal(new byte[] { 0x12, 0x34, 0xAB, 1, 2 }, buf.ToByte());
            // ToString adds the "Send : " prefix and joins the bytes with dashes in upper-case
            // hex.
            Assert.Equal("Send : 12-34-AB-01-02", buf.ToString());
            Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF }, GLB_Byte.StringToByteArray("0A1BFF"));
        }

        [Fact]
        public void Text_lists_flags_enums_flow_and_encoding()
        {
            // Digit runs sort by value, so a2 comes before a10, whereas plain ordinal order would
            // put a10 first.
            Assert.Equal(new[] { "a1", "a2", "a10", "b" }, GLB_FNC.NATURAL_SORT(new[] { "a10", "b", "a2", "a1" }));
            Assert.Empty(GLB_FNC.NATURAL_SORT(new string[0]));
            Assert.Equal("01 AB FF", GLB_FNC.ArraytoString(new byte[] { 1, 0xAB, 0xFF }));
            // The second argument limits how many bytes are printed.
            Assert.Equal("01 AB", GLB_FNC.ArraytoString(new byte[] { 1, 0xAB, 0xFF }, 2));

            var seps = new Dictionary<enSplit, string> { { enSplit.BLANK, " " }, { enSplit.DASH, "-" }, { enSplit.SLASH, "/" }, { enSplit.TAB, "\t" }, { enSplit.COMMA, "," }, { enSplit.UNDERBAR, "_" } };
            foreach (var s in seps)
                Assert.Equal("1" + s.Value + "NULL" + s.Value + "x", GLB_FNC.CombWith(s.Key, 1, null, "x"));
            // Null inputs return fixed message strings and are not expected to throw, with one
            // message for arrays and another for lists.
            Assert.Equal("Obj(string Array) is Empty", GLB_FNC.CombWith(enSplit.DASH, (object[])null));
            Assert.Equal("3/4", GLB_FNC.CombWith(enSplit.SLASH, new List<int> { 3, 4 }));
            Assert.Equal("List<object> is Null", GLB_FNC.CombWith(enSplit.SLASH, (List<int>)null));
            Assert.Equal("a-b-c", GLB_FNC.GetDashedKey("a", "b", "c"));

            var flags = new Dictionary<string, bool> { { "a", true }, { "b", true } };
            // IsAllFlagsSet is true only while every value is true, and ResetFlags sets every
            // value to false; the ConcurrentDictionary overloads are expected to behave the same.
            Assert.True(GLB_FNC.IsAllFlagsSet(ref flags));
            flags["b"] = false;
            Assert.False(GLB_FNC.IsAllFlagsSet(ref flags));
            GLB_FNC.ResetFlags(ref flags);
            Assert.All(flags.Values, Assert.False);
            var cflags = new ConcurrentDictionary<string, bool>();
            cflags["a"] = true;
            Assert.True(GLB_FNC.IsAllFlagsSet(ref cflags));
            GLB_FNC.ResetFlags(ref cflags);
            Assert.False(GLB_FNC.IsAllFlagsSet(ref cflags));

            // Matching ignores case: "abcABCab" has AB at 0, 3 and 6, and the last hit ends at the
            // string's end.
            Assert.Equal(new[] { 0, 3, 6 }, GLB_Data.FindWordPositions("abcABCab", "AB"));
            // An empty search word gives no positions.
            Assert.Empty(GLB_Data.FindWordPositions("abc", ""));

            // Next and Previous wrap around: ALARM steps forward to UNKNOWN and UNKNOWN steps back
            // to ALARM.
            Assert.Equal(GEN_STATE.READY, GEN_STATE.UNKNOWN.Next());
            Assert.Equal(GEN_STATE.UNKNOWN, GEN_STATE.ALARM.Next());
            Assert.Equal(GEN_STATE.ALARM, GEN_STATE.UNKNOWN.Previous());
            Assert.Equal(GEN_STATE.RUN, GEN_STATE.PAUSE.Previous());

            var q = new ConcurrentQueue<object>();
            GLB_Flow.PushObject(q, GEN_STATE.RUN, "LOADER", 1, "two");
            // Passing a null queue must not throw.
            GLB_Flow.PushObject(null, GEN_STATE.RUN, "LOADER");
            object item;
            Assert.True(q.TryDequeue(out item));
            // A pushed item is an object array of state, name and the extra arguments packed into
            // one nested array.
            var parts = (object[])item;
            Assert.Equal(GEN_STATE.RUN, parts[0]);
            Assert.Equal("LOADER", parts[1]);
            Assert.Equal(new object[] { 1, "two" }, (object[])parts[2]);
            // GetObject packs the queue itself and the extra arguments into one array.
            var obj = (object[])GLB_Flow.GetObject(q, 5);
            Assert.Same(q, obj[0]);
            Assert.Equal(new object[] { 5 }, (object[])obj[1]);

            // "가" is U+AC00, whose UTF-8 bytes EA B0 80 come back as three chars, one per byte;
            // ASCII is unchanged.
            Assert.Equal("\u00EA\u00B0\u0080A", EncodeUtf16ToUtf8.Utf16ToUtf8("가A"));
            Assert.Equal("abc", EncodeUtf16ToUtf8.Utf16ToUtf8Ansi("abc"));
        }

        [Fact]
        public void CSV_lists_and_classes_are_written_read_back_and_repaired()
        {
            using (var wd = new WorkDir())
            {
                // Logging is initialised from the shipped configuration before the CSV calls run.
                GLB_LOG.INIT_LOG(WorkDir.ConfigSrc);
                var rows = new List<CsvRow> { new CsvRow { Id = 1, Name = "a", Tone = Shade.DARK }, new CsvRow { Id = 2, Name = "b", Tone = Shade.LIGHT } };
                CSV_File.WriteListToCSV_HeaderTop(rows, wd["top.csv"]);
                // The first line can start with a byte-order mark, so it is trimmed before the
                // header is compared.
                Assert.Equal("Id,Name,Tone", File.ReadAllLines(wd["top.csv"])[0].TrimStart('\uFEFF'));
                var back = new List<CsvRow>();
                CSV_File.ReadCSVtoList_HeaderTop(back, wd["top.csv"]);
                Assert.Equal(new[] { "1a" + Shade.DARK, "2b" + Shade.LIGHT }, back.Select(r => r.Id + r.Name + r.Tone));

                // Reading a missing file creates it from the list passed in: one header and two
                // rows make 3 lines.
                CSV_File.ReadCSVtoList_HeaderTop(rows, wd["missing.csv"]);
                Assert.Equal(3, File.ReadAllLines(wd["missing.csv"]).Length);

                // This file lacks the Tone column. The rows must still load, a timestamped .bak
                // copy must be made, and the header must be rewritten with all three properties.
                File.WriteAllLines(wd["old.csv"], new[] { "Id,Name", "7,x" });
                var old = new List<CsvRow>();
                CSV_File.ReadCSVtoList_HeaderTop(old, wd["old.csv"]);
                Assert.Equal(7, old.Single().Id);
                Assert.Single(Directory.GetFiles(wd.Dir, "old_*.bak"));
                Assert.Equal("Id,Name,Tone", File.ReadAllLines(wd["old.csv"])[0].TrimStart('\uFEFF'));

                var one = new CsvRow { Id = 5, Name = "cfg", Tone = Shade.DARK };
                // With the header on the left, each line holds one property name followed by its
                // value.
                CSV_File.WriteClassToCSV_HeaderLeft(typeof(CsvRow), one, wd["left.csv"]);
                var readBack = new CsvRow();
                CSV_File.ReadCSVtoClass_HeaderLeft(typeof(CsvRow), readBack, wd["left.csv"]);
                Assert.Equal("5cfgDARK", readBack.Id + readBack.Name + readBack.Tone);

                // This file holds only Name. That value is read, a backup is kept, and the file is
                // rewritten with one line per property, 3 in all.
                File.WriteAllLines(wd["short.csv"], new[] { "Name,short" });
                var fixedUp = new CsvRow { Id = 9 };
                CSV_File.ReadCSVtoClass_HeaderLeft(typeof(CsvRow), fixedUp, wd["short.csv"]);
                Assert.Equal("short", fixedUp.Name);
                Assert.Single(Directory.GetFiles(wd.Dir, "short_*.bak"));
                Assert.Equal(3, File.ReadAllLines(wd["short.csv"]).Length);

                // A row with more than one value after the name must throw
                // InvalidOperationException.
                File.WriteAllLines(wd["bad.csv"], new[] { "Name,a,b" });
                Assert.Throws<InvalidOperationException>(() => CSV_File.ReadCSVtoClass_HeaderLeft(typeof(CsvRow), new CsvRow(), wd["bad.csv"]));
            }
        }

        [Fact]
        public void General_file_helpers()
        {
            using (var wd = new WorkDir())
            {
                // The generated name is the prefix, an eight-digit date and six-digit time joined
                // by an underscore, then the extension.
                Assert.Matches(@"^pre_\d{8}_\d{6}\.txt$", General_File.GetFileNameFromCurrentDateTime("pre_", ".txt"));
                // Both the slash and the NUL character are replaced by the given text.
                Assert.Equal("a_b_c", General_File.RemoveInvalidFilePathCharacters("a/b\0c", "_"));

                General_File.FolderCreate(wd["x/y"]);
                Assert.True(Directory.Exists(wd["x/y"]));
                // An invalid folder name must not throw.
                General_File.FolderCreate("bad\0name");

                File.WriteAllLines(wd["one.txt"], new[] { "alpha", "beta" });
                File.WriteAllLines(wd["same.txt"], new[] { "alpha", "beta" });
                File.WriteAllLines(wd["swap.txt"], new[] { "beta", "alpha" });
                File.WriteAllLines(wd["other.txt"], new[] { "alpha", "gamma" });
                File.WriteAllLines(wd["anagram.txt"], new[] { "beta", "ahpla" });
                File.WriteAllLines(wd["twice.txt"], new[] { "alpha", "alpha" });
                // CompareTextFile needs the same lines in the same order, and a missing file
                // compares false.
                Assert.True(General_File.CompareTextFile(wd["one.txt"], wd["same.txt"]));
                Assert.False(General_File.CompareTextFile(wd["one.txt"], wd["swap.txt"]));
                Assert.False(General_File.CompareTextFile(wd["one.txt"], wd["none.txt"]));
                // The IgnoreLine form accepts any order of whole lines, but reversed characters in
                // a line or a repeated line still count as different.
                Assert.True(General_File.CompareTextFile_IgnoreLine(wd["one.txt"], wd["swap.txt"]));
                Assert.False(General_File.CompareTextFile_IgnoreLine(wd["one.txt"], wd["other.txt"]));
                Assert.False(General_File.CompareTextFile_IgnoreLine(wd["one.txt"], wd["anagram.txt"]));
                Assert.False(General_File.CompareTextFile_IgnoreLine(wd["twice.txt"], wd["one.txt"]));

                string[] files = null;
                // Only the six text files are counted, not the x folder; a trailing separator
                // makes no difference, and a missing folder gives 0.
                Assert.Equal(6, General_File.GetFileList(wd.Dir + Path.DirectorySeparatorChar, ref files));
                Assert.Equal(6, General_File.GetFileList(wd.Dir, ref files));
                Assert.Equal(0, General_File.GetFileList(wd["none/"], ref files));

                Assert.Equal(wd["one"], General_File.GetFullPathWithoutExtension(wd["one.txt"]));
                // A missing file reads as an empty string.
                Assert.Equal("", General_File.CheckFileAndGetAllText(wd["none.txt"]));
                Assert.StartsWith("alpha", General_File.CheckFileAndGetAllText(wd["one.txt"]));

                // With nothing written, a 50 ms wait ends false. Below, a thread writes the file
                // after 100 ms, well inside the 3000 ms wait.
                Assert.False(General_File.CheckFileExistWithDelay(wd["late.txt"], 50));
                var writer = new Thread(() => { Thread.Sleep(100); File.WriteAllText(wd["late.txt"], "x"); });
                writer.Start();
                Assert.True(General_File.CheckFileExistWithDelay(wd["late.txt"], 3000));
                writer.Join();
                Assert.False(General_File.FileInUse(wd["late.txt"]));
                // Opening with FileShare.None holds the file exclusively, which FileInUse must
                // report.
                using (new FileStream(wd["late.txt"], FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    Assert.True(General_File.FileInUse(wd["late.txt"]));

                // An empty or unset name gives "NULL"; otherwise the path is combined with name
                // plus extension.
                Assert.Equal("NULL", new _Library_.FileInfo { sPath = "p", sName = "", sExtension = ".xml" }.GetFullName());
                Assert.Equal("NULL", new _Library_.FileInfo().GetFullName());
                Assert.Equal(Path.Combine("p", "n.xml"), new _Library_.FileInfo { sPath = "p", sName = "n", sExtension = ".xml" }.GetFullName());
            }
        }

        /// <summary>
        /// Builds a 32x32 checkerboard of 2x2 squares around grey 128. For example, pixel (0,0) has
        /// x/2+y/2 = 0 and is 128+contrast, while pixel (2,0) has 1 and is 128-contrast; a contrast
        /// of 100 therefore gives 228 and 28.
        /// </summary>
        private static Bitmap Checker(int contrast)
        {
            var bmp = new Bitmap(32, 32);
            for (int y = 0; y < 32; y++)
                for (int x = 0; x < 32; x++)
                {
                    int v = ((x / 2 + y / 2) % 2 == 0) ? 128 + contrast : 128 - contrast;
                    bmp.SetPixel(x, y, Color.FromArgb(v, v, v));
                }
            return bmp;
        }

        [Fact]
        public void Auto_focus_finds_the_sharpest_image()
        {
            var af = new GLB_AutoFocus();
            // Contrast peaks at index 2 of five images, so the best focus must come out as 2.0 to
            // three decimals, both for the whole image and inside the region of interest.
            var stack = new[] { 10, 40, 100, 40, 10 }.Select(Checker).ToList();
            Assert.Equal(2.0, af.getBestFocus(stack), 3);
            Assert.Equal(2.0, af.getBestFocus(stack, new Rectangle(4, 4, 16, 16)), 3);
            // The peak at index 0 gives 0.0, and in the next line the peak at the last index gives
            // 2.0.
            var edge = new[] { 100, 40, 10 }.Select(Checker).ToList();
            Assert.Equal(0.0, af.getBestFocus(edge));
            Assert.Equal(2.0, af.getBestFocus(new[] { 10, 40, 100 }.Select(Checker).ToList()));
            // Raw 4x4 byte images can be passed as well, with a null entry at index 1.
            Assert.Equal(2.0, af.getBestFocus(new List<byte[]> { new byte[16], null, new byte[16], new byte[16], new byte[16] }, 4, 4));

            byte[] rgb = { 30, 60, 90, 0, 0, 3 };
            // Each gray value equals the channel average: (30+60+90)/3 = 60 and 3/3 = 1.
            Assert.Equal(new byte[] { 60, 1 }, af.rgb2gray(rgb, 2, 1));
            Assert.Equal(new[] { 5f, 5f, 5f, 5f }, af.gaussianFillter(new[] { 5f, 5f, 5f, 5f }, 2));
            // A constant input stays constant; here {0,3,3} with radius 1 becomes {2,2,3}.
            Assert.Equal(new[] { 2f, 2f, 3f }, af.gaussianFillter(new[] { 0f, 3f, 3f }, 1));
            byte[] flat = Enumerable.Repeat((byte)77, 64).ToArray();
            // A flat image stays within one level of 77 after the filter.
            Assert.All(af.IppFilterGaussian(flat, 1, 8, 8), b => Assert.InRange(b, 76, 77));

            // Alternating pixels of 250 and 0 must score higher than alternating 140 and 110.
            byte[] sharp = af.rgb2gray(Enumerable.Range(0, 64 * 3).Select(i => (byte)((i / 3) % 2 == 0 ? 250 : 0)).ToArray(), 8, 8);
            byte[] soft = af.rgb2gray(Enumerable.Range(0, 64 * 3).Select(i => (byte)((i / 3) % 2 == 0 ? 140 : 110)).ToArray(), 8, 8);
            Assert.True(af.MeasureFocus(sharp, 8, 8) > af.MeasureFocus(soft, 8, 8));
            // Each value is 240 - (i/16)*60, so every two rows of 8 step 240, 180, 120, 60; the
            // lighter image steps 0, 60, 120, 180 instead.
            byte[] darker = Enumerable.Range(0, 64).Select(i => (byte)(240 - i / 16 * 60)).ToArray();   // rows get darker downwards
            byte[] lighter = Enumerable.Range(0, 64).Select(i => (byte)(i / 16 * 60)).ToArray();
            // MeasureFocus2 must rank the darkening image above a flat one, and MeasureFocus3 the
            // lightening image.
            Assert.True(af.MeasureFocus2(darker, 8, 8) > af.MeasureFocus2(flat, 8, 8));
            Assert.True(af.MeasureFocus3(lighter, 8, 8) > af.MeasureFocus3(flat, 8, 8));
        }

        [Fact]
        public void Form_drag_move_and_list_box_that_keeps_the_last_lines()
        {
            var f = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) };
            var lbx = new ListBox { Height = 40 };
            f.Controls.Add(lbx);
            f.Show();
            UI.Pump(50);
            Point start = f.Location;
            // MouseDown stores the grab point (10,10); a move without the left button must leave
            // the form where it is.
            GLB_EventsHandler.ObjectMove_DragDrop.Object_MouseDown(new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            GLB_EventsHandler.ObjectMove_DragDrop.Object_MouseMove(f, new MouseEventArgs(MouseButtons.None, 0, 50, 50, 0));
            Assert.Equal(start, f.Location);
            // With the left button held, a move to (30,15) shifts the form by (20,5) from the grab
            // point.
            GLB_EventsHandler.ObjectMove_DragDrop.Object_MouseMove(f, new MouseEventArgs(MouseButtons.Left, 0, 30, 15, 0));
            Assert.Equal(new Point(start.X + 20, start.Y + 5), f.Location);
            GLB_EventsHandler.ObjectMove_DragDrop.Object_MouseHover(f);
            Assert.Equal(Cursors.NoMove2D, f.Cursor);
            GLB_EventsHandler.ObjectMove_DragDrop.Object_MouseLeave(f);
            Assert.Equal(Cursors.Arrow, f.Cursor);

            // With a limit of 3, the oldest lines are dropped and only the last three stay, with
            // nothing selected.
            for (int i = 1; i <= 5; i++) GLB_EventsHandler.ObjectDisplay.DisplayStringOnListBox(lbx, "line " + i, 3);
            Assert.Equal(new[] { "line 3", "line 4", "line 5" }, lbx.Items.Cast<string>());
            Assert.Null(lbx.SelectedItem);
            f.Close();
        }

        [Fact]
        public void Motion_order_keeps_its_axes_and_limits_the_speed()
        {
            // X asks for speed 120 and Y asks for 40 with acceleration 0.3.
            var order = new MotionMoveOrder(MotionCombination.XY, new MotionMoveOrder.AxisInfo(12.5, 120), new MotionMoveOrder.AxisInfo(-3, 40, 0.3));
            Assert.Equal(MotionCombination.XY, order.Mode);
            Assert.Equal(12.5, order.X.Dest_Pos);
            // X's 120 is cut down to 95, while Y's 40 is kept unchanged.
            Assert.Equal(95, order.X.Dest_Vel);
            Assert.Equal(40, order.Y.Dest_Vel);
            Assert.Equal(0.3, order.Y.Dest_Acc);
            // An XY order leaves the Z and R axes null.
            Assert.Null(order.Z);
            Assert.Null(order.R);
        }
    }
}

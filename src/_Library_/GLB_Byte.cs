/*
 * Collects an outgoing byte message by appending single bytes, arrays and 16-bit values to a list,
 * then copies it to an array, and offers a static hex-text parser.
 */
using System.Collections.Generic;
using System.Linq;

namespace _Library_ {

    public class GLB_Byte {
        /// <summary>
        /// Parses two characters at each even offset, so "0A1f" gives {0x0A, 0x1F}. The length must
        /// be even.
        /// </summary>
        public static byte[] StringToByteArray(string strHex) {
            return Enumerable.Range(0, strHex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => System.Convert.ToByte(strHex.Substring(x, 2), 16))
                             .ToArray();
        }

        IList<byte> data = new List<byte>();

        public GLB_Byte() {
        }

        /// <summary>
        /// Big-endian order: 0x1234 appends 0x12 then 0x34.
        /// </summary>
        public void Append(ushort b) {
            byte[] t = new byte[2];
            t[1] = (byte) (b & 0xFF);   //low
            t[0] = (byte) ((b >> 8) & 0xFF);   //high
            data.Add(t[0]);
            data.Add(t[1]);
        }

        public void Append(byte b) {
            data.Add(b);
        }

        public void Append(byte[] bb) {
            foreach (byte b in bb) {
                data.Add(b);
            }
        }

        public byte[] ToByte() {
            byte[] b = new byte[data.Count];
            int i = 0;
            foreach (byte bb in data) {
                b[i++] = bb;
            }

            return b;
        }

        /// <summary>
        /// Prints the collected bytes as e.g. "Send : 12-34".
        /// </summary>
        public override string ToString() {
            return string.Format("Send : {0}", System.BitConverter.ToString(ToByte()));
        }
    }
}

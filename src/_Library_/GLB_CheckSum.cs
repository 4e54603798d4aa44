/*
 * Provides frame checksum routines: a 16-bit one's-complement word sum with a validator, and a
 * table-driven reflected CRC-16 returned as a number or as bytes. GetCheckSum_string computes a
 * one-byte two's-complement sum over hex text. Each call works only on its arguments.
 */
using System;

namespace _Library_ {
    public class GLB_CheckSum {
        /// <summary>
        /// CheckSum16(LRC) (Xm + Dm)
        /// </summary>
        public class Lrc16 {
            /// <summary>
            /// Skips the first chLen bytes and adds the rest as big-endian 16-bit words, wrapping
            /// at 16 bits; an odd last byte counts as a high byte over zero. The result is the
            /// one's complement: {01 02 03} → 0x0102 + 0x0300 = 0x0402 → 0xFBFD.
            /// </summary>
            public static ushort GetCheckSum(byte[] data, int chLen = 4) {
                byte[] temp = new byte[data.Length - chLen]; //STX(2)+ETX(2)
                Array.Copy(data, chLen, temp, 0, data.Length - chLen);

                int loopcnt = temp.Length % 2 == 0 ? temp.Length / 2 : temp.Length / 2 + 1;
                ushort sum = 0;
                for (int i = 0; i < loopcnt; i++) {
                    int temp1 = temp[i * 2] << 8;
                    int temp2 = 0;
                    if (temp.Length > i * 2 + 1)
                        temp2 = temp[i * 2 + 1];

                    sum += (ushort) (temp1 + temp2);
                }

                return (ushort) ~sum;
                //16비트 값에 0xFFFF을 XOR 하면 16비트의 1'S 보수값을 얻을 수 있다, ~
            }

            /// <summary>
            /// Reads the last two bytes as a big-endian checksum and compares it with GetCheckSum
            /// of all bytes before them. That call also skips the first 4, so inData needs at least
            /// 6 bytes.
            /// </summary>
            public static bool IsValid(byte[] inData) {
                byte[] tmpdata = new byte[inData.Length - (1 + 1)]; //STX ~ ETX
                Array.Copy(inData, tmpdata, tmpdata.Length);

                ushort sum1 = (ushort) (inData[inData.Length - 2] * 0x100 + inData[inData.Length - 1]);
                ushort sum2 = GetCheckSum(tmpdata);

                return sum1 == sum2;
            }
        }

        public class Crc16 {

            public enum Crc16Mode : ushort {
                Standard = 0xA001,
                CcittKermit = 0x8408 //KermitModem
            }

            /// <summary>
            /// 2 byte, returns ushort(C#==uint16)
            /// [STD]0xA001 : Low first, high second
            /// </summary>
            public static ushort GetCheckSum_uint(Crc16Mode mode, params byte[] bytes) {
                // The 256-entry table for the chosen reflected polynomial is rebuilt on every
                // call. The register starts at 0xFFFF and is returned without a final XOR.
                ushort[] table = new ushort[256];
                ushort poly = (ushort) mode;
                for (ushort i = 0; i < table.Length; ++i) {
                    ushort value = 0;
                    ushort temp = i;
                    for (byte j = 0; j < 8; ++j) {
                        if (((value ^ temp) & 0x0001) != 0) {
                            value = (ushort) ((value >> 1) ^ poly);
                        }
                        else {
                            value >>= 1;
                        }
                        temp >>= 1;
                    }
                    table[i] = value;
                }
                ushort crc = 0xffff;
                for (int i = 0; i < bytes.Length; ++i) {
                    byte index = (byte) (crc ^ bytes[i]);
                    crc = (ushort) ((crc >> 8) ^ table[index]);
                }
                return crc;
            }

            /// <summary>
            /// 2 byte, returns byte[]
            /// [STD]0xA001 : Low / High (Low first)
            /// </summary>
            public static byte[] GetCheckSum_bytes(Crc16Mode mode, params byte[] bytes) {
                ushort crc = GetCheckSum_uint(mode, bytes);
                // BitConverter uses host byte order, so little-endian machines put the low byte
                // first.
                return BitConverter.GetBytes(crc);
            }

            /// <summary>
            /// Expects one leading character followed by hex pairs. ":0103" reads 01 and 03, sums
            /// to 4, keeps the low byte and negates it to 0xFC, returning "FC".
            /// </summary>
            public static string GetCheckSum_string(string msg) {
                int[] hex = new int[msg.Length / 2];
                int sum = 0;
                for (int i = 1; i < msg.Length / 2 + 1; i++) //2 글자씩 끊어서, 이진수로 만들어 sum에 더한다.
                {
                    hex[i - 1] = Convert.ToInt32(msg.Substring(i * 2 - 1, 2), 16);
                    sum += hex[i - 1];
                }

                //LRC, 1바이트(8비트)를 넘어가는 부분 잘라냄
                sum &= 0xff;

                //Decimal to Hexa -> Complement : Reversal + 1(One's Complement) -> ASCII
                sum = (~(sum) + 1) & 0xff; //Complement
                return sum.ToString("X2"); //ASCII
            }
        } //end class CRC16

    }

}

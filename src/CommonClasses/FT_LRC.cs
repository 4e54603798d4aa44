/*
 * Computes the same negated ASCII-sum checksum for log text where the frame begins with a space
 * and a colon, so summing starts after that two-character marker.
 */
using System;

namespace _Library_
{
    public static class FT_LRC
    {
        public static string CalculateLRC(string data)
        {
            ushort sum = 0;
            //" :010112000005B7"

            int start_index = data.IndexOf(" :");
            int end_index = data.IndexOf("\r");
            for (int i = start_index + 2; i < (end_index - 2); ++i)
            {
                sum += data[i];
            }
            byte lrc = (byte)((sum * -1) & 0xFF);
            string checksum = string.Format("{0:X2}", lrc);
            return checksum;
        }
    }
}

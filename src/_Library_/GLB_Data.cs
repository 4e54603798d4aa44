/*
 * Finds every case-insensitive, non-overlapping occurrence of a word in a text and returns the
 * start indexes.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace _Library_
{
    public static class GLB_Data
    {
        public static List<int> FindWordPositions(string textString, string word){
            List<int> positions = new List<int>();

            string lowerCase_WholeText = textString.ToLower();
            string lowerCase_InputWord = word.ToLower();

            if (lowerCase_InputWord.Length == 0) return positions;

            int len = 0, startPos = 0;

            while(startPos != -1) 
            {
                // len is 0 on the first pass, so the search starts at 0; later passes resume just
                // past the previous match. "aaaa" with "aa" therefore gives 0 and 2, not 0, 1, 2.
                startPos = lowerCase_WholeText.IndexOf(lowerCase_InputWord, startPos + len);

                if(startPos != -1)
                {
                    positions.Add(startPos);
                }

                len = word.Length;
            }

            return positions;
        }

    }
}

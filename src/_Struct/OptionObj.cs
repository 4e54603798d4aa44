/*
 * Holds one option as three strings: name, type and value.
 */
using System;

namespace _Library_
{
    public class OptionObj
    {
        public string Name;
        public string Type;
        public string Value;

        public OptionObj()
        {
        }
    }
}

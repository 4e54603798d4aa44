/*
 * Steps an enum value to its neighbour in Enum.GetValues order. A default(T) is appended, so Next
 * of the last value yields default.
 */
using System;
using System.Linq;

namespace _Library_
{
    public static class GLB_Extensions
    {
        public static T Next<T>(this T v) where T : struct
        {
            return Enum.GetValues(v.GetType()).Cast<T>().Concat(new[] { default(T) }).SkipWhile(e => !v.Equals(e)).Skip(1).First();
        }

        public static T Previous<T>(this T v) where T : struct
        {
            return Enum.GetValues(v.GetType()).Cast<T>().Concat(new[] { default(T) }).Reverse().SkipWhile(e => !v.Equals(e)).Skip(1).First();
        }
    }
}

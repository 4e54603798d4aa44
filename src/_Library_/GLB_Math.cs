/*
 * Converts degrees to radians; 180 gives π and 90 gives π/2.
 */
using System;

namespace _Library_
{
    public static class GLB_Math
    {
        public static double Get_RadianFromDegree(double degree)
        {
            return degree * Math.PI / 180d;
        }
    }
}

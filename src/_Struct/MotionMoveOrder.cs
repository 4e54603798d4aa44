/*
 * Bundles a combination mode with optional per-axis targets; any axis not passed stays null.
 */
namespace _Library_
{
    public class MotionMoveOrder
    {
        public readonly MotionCombination Mode;
        public readonly AxisInfo X;
        public readonly AxisInfo Y;
        public readonly AxisInfo Z;
        public readonly AxisInfo R;

        public MotionMoveOrder(MotionCombination mode, AxisInfo x = null, AxisInfo y = null, AxisInfo z = null, AxisInfo r = null)
        {
            Mode = mode;

            X = x;
            Y = y;
            Z = z;
            R = r;
        }

        public class AxisInfo
        {
            public readonly double Dest_Pos;
            public readonly double Dest_Vel;
            public readonly double Dest_Acc;

            /// <summary>
            /// Velocity above 95 is clamped, so 120 becomes 95; lower or negative values and
            /// acceleration pass through unchanged.
            /// </summary>
            public AxisInfo(double pos = 0, double vel = 10, double acc = 0.15)
            {
                // 속도는 최대 95로 제한
                if (vel > 95) vel = 95;

                Dest_Pos = pos;
                Dest_Vel = vel;
                Dest_Acc = acc;
            }
        }
    }
}

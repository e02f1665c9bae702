/*
 * Holds two Vector3 values, ForeSide and BackSide, which the constructor fills from its two
 * arguments.
 */
namespace Cylarel.Drawing3D
{
    public class TrapeziumParameters
    {
        public Vector3 ForeSide;
        public Vector3 BackSide;
        public TrapeziumParameters(Vector3 foreSide, Vector3 backSide)
        {
            ForeSide = foreSide;
            BackSide = backSide;
        }
    }
}

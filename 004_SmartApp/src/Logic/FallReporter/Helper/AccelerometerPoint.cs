/*
 * Immutable triple of per-axis float values used for raw and filtered readings; its default value
 * is all zeros.
 */
namespace SmartApp.Logic.FallReporter.Helper
{
    public struct AccelerometerPoint
    {
        public readonly float x;
        public readonly float y;
        public readonly float z;

        public AccelerometerPoint(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}

using System;

namespace SmartApp.Logic.FallReporter.Helper
{
    public static class DetectorHelper
    {
        /// <summary>
        /// This function calculates the magnitude of a vector by the differnce on the x, y and z axis.
        /// </summary>
        /// <param name="x">Difference in traveled distance by mass on the x axis </param>
        /// <param name="y">Difference in traveled distance by mass on the y axis</param>
        /// <param name="z">Difference in traveled distance by mass on the z axis</param>
        public static float CalculateSingleVectorMagnitude(float x, float y, float z)
        {
            // Euclidean length; for (3, 4, 0) it is 5.
            return (float)Math.Sqrt(x * x + y * y + z * z);
        }

        /// <summary>
        /// This function calculates the angle between two vectors by comparing their x, y and z axis. The return is in degrees.
        /// </summary>
        /// <param name="Ax">X axis of vector A</param>
        /// <param name="Bx">X axis of vector B</param>
        /// <param name="Ay">Y axis of vector A</param>
        /// <param name="By">Y axis of vector B</param>
        /// <param name="Az">Z axis of vector A</param>
        /// <param name="Bz">Z axis of vector B</param>
        public static float CalculateAngleBetweenTwoPoints(float Ax, float Bx, float Ay, float By, float Az, float Bz)
        {
            float dotproduct = (Ax * Bx) + (Ay * By) + (Az * Bz);
            float Apowers = Ax * Ax + Ay * Ay + Az * Az;
            float Bpowers = Bx * Bx + By * By + Bz * Bz;
            float divisor = (float)(Math.Sqrt(Apowers) * Math.Sqrt(Bpowers));
            // The cosine is clamped to [-1, 1] because rounding can push it just outside and Acos
            // would return NaN; a zero vector still gives NaN from 0/0.
            return RadianToDegree((float)Math.Acos(Math.Max(-1.0, Math.Min(1.0, dotproduct / divisor))));
        }

        private static float RadianToDegree(float angle)
        {
            return (float)(180.0 / Math.PI) * angle;
        }

        /// <summary>
        /// This function calculates the tilt angle towards the x axis
        /// </summary>
        /// <param name="x">x axis difference in travel distance in mass on the x axis</param>
        /// <param name="y">y axis difference in travel distance in mass on the y axis</param>
        /// <param name="z">z axis difference in travel distance in mass on the z axis</param>
        public static float TiltAngle(float x, float y, float z)
        {
            // Tilt of x against the y-z plane; for (1, 1, 0) the result is 45 degrees.
            float svm = (float)Math.Sqrt(y * y + z * z);
            return RadianToDegree((float)Math.Atan(x / svm));
        }
    }
}

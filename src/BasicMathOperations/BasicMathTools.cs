using System;

namespace BasicMathOperations
{
    /// <summary>
    /// Scalar helpers.
    /// </summary>
    public static class BasicMathTools
    {
        /// <summary>
        /// True when A and B differ by no more than Tolerance.
        /// </summary>
        public static bool Compare(double A, double B, double Tolerance)
        {
            return Math.Abs(A - B) <= Tolerance;
        }
    }
}

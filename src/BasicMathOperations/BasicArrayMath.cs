namespace BasicMathOperations
{
    /// <summary>
    /// Array helpers.
    /// </summary>
    public static class BasicArrayMath
    {
        /// <summary>
        /// Finds the smallest and largest value of Data[StartIndex..EndIndex], both ends
        /// included, and where they stand. A null array, or a range that is empty or leaves the
        /// array, gives false and leaves the four results as they were.
        /// </summary>
        public static bool MinMax(double[] Data, int StartIndex, int EndIndex, ref double Min, ref double Max, ref int MinIndex, ref int MaxIndex)
        {
            if (Data == null || StartIndex < 0 || EndIndex < StartIndex || EndIndex >= Data.Length)
            {
                return false;
            }

            MinIndex = StartIndex;
            MaxIndex = StartIndex;
            for (int i = StartIndex + 1; i <= EndIndex; i++)
            {
                if (Data[i] < Data[MinIndex])
                {
                    MinIndex = i;
                }
                if (Data[i] > Data[MaxIndex])
                {
                    MaxIndex = i;
                }
            }
            Min = Data[MinIndex];
            Max = Data[MaxIndex];
            return true;
        }
    }
}

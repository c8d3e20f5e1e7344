/*
 * Describes one axis of a data vector in one of two modes chosen by ImplicitData. Implicit axes
 * compute evenly spaced positions from First, Last and an element count. Explicit axes keep every
 * position in a data array, of which only a leading populated part is searched, with its extremes
 * cached in m_MinValue and m_MaxValue. The count and data setters keep the array length, populated
 * count and cached extremes in step, and they act differently per mode, so ImplicitData must be
 * set before data or counts are assigned. PositionToIndex and IndexToPosition convert between axis
 * values and indices, and FromRegionToEndRegion builds on them to turn a value range into a
 * clamped index range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorleriaDefines;
using NorleriaUtilities;
using ParamObj;

using DataVectorInterfaces;
using BasicMathOperations;

namespace DataVectorBaseItems
{
    public class VectorAxis : ParamObject,IVectorAxis
    {
        [ParamAttribute]
        private DimensionTypes m_DimensionType;
        [ParamAttribute]
        private double m_First;
        [ParamAttribute]
        private double m_Last;
        [ParamAttribute]
        private int m_NumElements;
        [ParamAttribute]
        private int m_NumPopulatedElements;
        [ParamAttribute]
        private int m_AxisUnit;
        [ParamAttribute]
        private bool m_ImplicitData;
        [ParamAttribute]
        private double[] m_DataArray;
        /// <summary>
        /// Cached extremes of the populated part of m_DataArray. Only CalculateMinMax writes them,
        /// and it does nothing while the array is null, so in implicit mode they keep whatever was
        /// last computed.
        /// </summary>
        private double m_MinValue;
        private double m_MaxValue;
        [ParamAttribute]
        private string m_AxisUnitTextShort = "";
        [ParamAttribute]
        private string m_AxisUnitTextLong = "";
        [ParamAttribute]
        private String m_AxisLongTitle = "";
        [ParamAttribute]
        private String m_AxisShortTitle = "";
        [ParamAttribute]
        private bool m_PeaksUp = true;

        [ParamAttribute]
        private List<double> m_AncillaryData = new List<double>();
        [ParamAttribute]
        private List<int> m_AncillaryDataID = new List<int>();

        public VectorAxis()
        {
        }

        /// <summary>
        /// Builds an explicit axis, since ImplicitData defaults to false, with a zero-filled array
        /// whose elements all count as populated. The cached extremes stay at 0 until
        /// CalculateMinMax runs, which matches the zero data.
        /// </summary>
        public VectorAxis(int NumElements)
        {
            m_DataArray = new double[NumElements];
            m_NumElements = NumElements;
            m_NumPopulatedElements = NumElements;
        }



        #region IVectorAxis Members

        /// <summary>
        /// Order matters here: ImplicitData is copied before NumElements and SetData because both
        /// behave differently per mode, and SetData refuses data on an implicit target. The array
        /// goes into a new buffer, so the two axes never share storage. PeaksUp and the ancillary
        /// lists are not part of the copy.
        /// </summary>
        public bool CopyTo(IVectorAxis Obj)
        {
            Obj.DimensionType = m_DimensionType;
            Obj.First = m_First;
            Obj.Last = m_Last;
            Obj.AxisUnit = m_AxisUnit;
            Obj.AxisUnitTextShort = m_AxisUnitTextShort;
            Obj.AxisUnitTextLong = m_AxisUnitTextLong;
            Obj.ImplicitData = m_ImplicitData;
            if (m_ImplicitData)
            {
                Obj.NumElements = m_NumElements;
            }
            Obj.AxisLongTitle = m_AxisLongTitle;
            Obj.AxisShortTitle = m_AxisShortTitle;
            if (m_DataArray != null)
            {
                double[] DataArray = new double[m_DataArray.GetLength(0)];
                m_DataArray.CopyTo(DataArray, 0);
                Obj.SetData(DataArray);
            }
            // Set after SetData, which resets the target's populated count to the full length.
            Obj.NumPopulatedElements = NumPopulatedElements;
            return true;
        }

        /// <summary>
        /// The clone starts as an explicit axis, and CopyTo then switches it to the source's mode.
        /// </summary>
        public bool CloneTo(out IVectorAxis Obj)
        {
            Obj = new VectorAxis();
            CopyTo(Obj);
            return true;
        }

        public DimensionTypes DimensionType
        {
            get
            {
                return m_DimensionType;
            }
            set
            {
                m_DimensionType = value;
            }
        }

        public bool ImplicitData
        {
            get
            {
                return m_ImplicitData;
            }
            set
            {
                m_ImplicitData = value;
            }
        }

        /// <summary>
        /// Returns the live list, so changes made by callers go straight into the axis;
        /// AncillaryDataID works the same way.
        /// </summary>
        public List<double> AncillaryData
        {
            get
            {
                return m_AncillaryData;
            }
        }

        public List<int> AncillaryDataID
        {
            get
            {
                return m_AncillaryDataID;
            }
        }

        public double First
        {
            get
            {
                return m_First;
            }
            set
            {
                m_First = value;
            }
        }

        public double Last
        {
            get
            {
                return m_Last;
            }
            set
            {
                m_Last = value;
            }
        }

        public double MinValue
        {
            get
            {
                return m_MinValue;
            }
        }

        public double MaxValue
        {
            get
            {
                return m_MaxValue;
            }
        }

        /// <summary>
        /// Returns the step between neighbouring positions, or 0 when there is no single step.
        /// </summary>
        public double Spacing
        {
            get
            {
                double Response = 0.0;

                // A single element has no spacing, so 0 is returned.
                if (NumElements > 1)
                {
                    if (m_ImplicitData)
                    {
                        // Example: First 400, Last 4000, 10 elements gives |(400-4000)/9| = 400.
                        Response = Math.Abs((m_First - m_Last) / (NumElements - 1));
                    }
                    else
                    {
                        // Explicit data has a spacing only if the smallest and largest steps
                        // between populated neighbours match within 0.001 by
                        // BasicMathTools.Compare. Example: 400, 402, 404 gives steps 2 and 2, so
                        // 2; 400, 402, 405 gives steps 2 and 3, so 0.
                        if (m_DataArray != null && NumPopulatedElements > 1)
                        {
                            double minSpacing = 0.0;
                            double maxSpacing = 0.0;
                            double spacing = 0.0;
                            int NumPopulated = NumPopulatedElements;

                            minSpacing = 100000;
                            for (int i = 0; i < NumPopulated - 1; i++)
                            {
                                spacing = Math.Abs(m_DataArray[i] - m_DataArray[i + 1]);

                                if (minSpacing > spacing)
                                {
                                    minSpacing = spacing;
                                }

                                if (maxSpacing < spacing)
                                {
                                    maxSpacing = spacing;
                                }
                            }

                            // check for constant spacing

                            if (BasicMathTools.Compare(minSpacing, maxSpacing, 0.001))
                            {
                                Response = minSpacing;
                            }
                        }
                    }
                }

                return Response;
            }
        }

        /// <summary>
        /// Maps the axis unit to the level a flat baseline sits at: 100 for transmission and
        /// percent reflectance, 1 for relative intensity and ratio, and 0 for every other unit,
        /// including units not listed.
        /// </summary>
        public double BaselineValueForAxisType
        {
            get
            {
                double Value = 0.0;

                switch ((AxisTypes)m_AxisUnit)
                {
                    case AxisTypes.TEMPERATURE:
                    case AxisTypes.POLARIZATION:
                    case AxisTypes.MOLAR_ABSORPTIVITY:
                    case AxisTypes.ENERGY:
                        Value = 0.0;
                        break;

                    case AxisTypes.TRANSMISSION:
                    case AxisTypes.PERCENT_REFLECTANCE:
                        Value = 100.0;
                        break;

                    case AxisTypes.RELATIVE_INTENSITY:
                    case AxisTypes.RATIO:
                        Value = 1.0;
                        break;

                    case AxisTypes.WAVENUMBER:
                    case AxisTypes.WAVELENGTH:
                    case AxisTypes.PIXEL_NUMBER:
                    case AxisTypes.PHOTON_COUNT:
                        // Not Implemented
                        break;
                }

                return Value;
            }
        }

        /// <summary>
        /// The unit can override the stored flag. Temperature, polarization and energy always
        /// report true. Percent reflectance, molar absorptivity, transmission, relative intensity
        /// and ratio always report false. Only the remaining units return what the setter stored.
        /// Example: with AxisUnit TRANSMISSION, setting PeaksUp to true still reads back false.
        /// </summary>
        public bool PeaksUp
        {
            get
            {
                bool Response = m_PeaksUp;

                switch ((AxisTypes)m_AxisUnit)
                {
                    default:
                        Response = m_PeaksUp;
                        break;

                    case AxisTypes.TEMPERATURE:
                    case AxisTypes.POLARIZATION:
                    case AxisTypes.ENERGY:
                        Response = true;
                        break;

                    case AxisTypes.PERCENT_REFLECTANCE:
                    case AxisTypes.MOLAR_ABSORPTIVITY:
                    case AxisTypes.TRANSMISSION:
                    case AxisTypes.RELATIVE_INTENSITY:
                    case AxisTypes.RATIO:
                        Response = false;
                        break;

                    case AxisTypes.WAVENUMBER:
                    case AxisTypes.WAVELENGTH:
                    case AxisTypes.PIXEL_NUMBER:
                    case AxisTypes.PHOTON_COUNT:
                        // not implemented
                        break;
                }

                return Response;
            }
            set
            {
                m_PeaksUp = value;
            }
        }

        /// <summary>
        /// Implicit axes report the stored count; explicit axes report the array length, or 0 with
        /// no array, so explicit axes do not read m_NumElements here.
        /// </summary>
        public int NumElements
        {
            get
            {
                if (m_ImplicitData)
                {
                    return m_NumElements;
                }
                else
                {
                    if (m_DataArray != null)
                    {
                        return m_DataArray.GetLength(0);
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            // In explicit mode the array is resized, keeping the first min(old, new) values and
            // zero-filling the rest. The populated count is then reset to the full new length,
            // which recomputes the extremes. Example: 5 values resized to 8 keeps the 5, adds
            // three zeros, and marks all 8 populated.
            set
            {
                if (m_ImplicitData)
                {
                    m_NumElements = value;
                    NumPopulatedElements = value;
                }
                else
                {
                    if (m_DataArray != null)
                    {
                        if (m_DataArray.GetLength(0) != value)
                        {
                            int Copy = Math.Min(value, m_DataArray.GetLength(0));
                            double[] TempArray = new double[value];

                            for (int i = 0; i < Copy; i++)
                            {
                                TempArray[i] = m_DataArray[i];
                            }
                            m_DataArray = TempArray;
                        }
                    }
                    else
                    {
                        m_DataArray = new double[value];
                    }
                    NumPopulatedElements = value;
                }

            }
        }

        public int NumPopulatedElements
        {
            get
            {
                return m_NumPopulatedElements;
            }
            // In explicit mode with an array, the count is clamped to the array length and the
            // extremes are recomputed over the new prefix: on a 10-element array, setting 12
            // stores 10. In every other case the value is stored unchecked.
            set
            {
                if (!m_ImplicitData)
                {
                    if (m_DataArray != null)
                    {
                        m_NumPopulatedElements = Math.Min(value, m_DataArray.GetLength(0));
                        CalculateMinMax();
                    }
                    else
                    {
                        m_NumPopulatedElements = value;
                    }
                }
                else
                {
                    m_NumPopulatedElements = value;
                }
            }
        }

        public int AxisUnit
        {
            get
            {
                return m_AxisUnit;
            }
            set
            {
                m_AxisUnit = value;
            }
        }

        public string AxisUnitTextShort
        {
            get
            {
                return m_AxisUnitTextShort;
            }
            set
            {
                m_AxisUnitTextShort = value;
            }
        }

        public string AxisUnitTextLong
        {
            get
            {
                return m_AxisUnitTextLong;
            }
            set
            {
                m_AxisUnitTextLong = value;
            }
        }

        public string AxisShortTitle
        {
            get
            {
                return m_AxisShortTitle;
            }
            set
            {
                m_AxisShortTitle = value;
            }
        }

        public string AxisLongTitle
        {
            get
            {
                return m_AxisLongTitle;
            }
            set
            {
                m_AxisLongTitle = value;
            }
        }

        /// <summary>
        /// Returns the index nearest to Position. In implicit mode Result is true only when that
        /// index lies inside the axis, though Index is filled in either way. In explicit mode
        /// Result is always true, and positions beyond the data clamp to the nearest end.
        /// </summary>
        public bool PositionToIndex(double Position, out int Index)
        {
            bool Result = false;
            Index = 0;

            if (m_ImplicitData)
            {
                double HalfSpace = 0.0;
                double LeftPosition = 0.0;
                double RightPosition = 0.0;
                int LeftIndex = 0;
                int RightIndex = 0;

                HalfSpace = Spacing / 2;

                // Truncates the two candidates half a step either side of Position, then keeps
                // whichever maps nearer, with ties going left. Example: First 400, Spacing 2,
                // Position 405 gives Left 2 (404) and Right 3 (406), both 1 away, so 2.
                LeftIndex = (int)((Position - m_First - HalfSpace) / Spacing);
                RightIndex = (int)((Position - m_First + HalfSpace) / Spacing);

                IndexToPosition(LeftIndex, out LeftPosition);
                IndexToPosition(RightIndex, out RightPosition);

                if (Math.Abs(Position - LeftPosition) <= Math.Abs(Position - RightPosition))
                {
                    Index = LeftIndex;
                }
                else
                {
                    Index = RightIndex;
                }

                if (Index >= 0 && Index < NumElements)
                {
                    Result = true;
                }
            }
            else
            {
                Result = true;
                bool DataDescending = false;
                double LocalMin = 0.0;
                double LocalMax = 0.0;

                // Orders the cached extremes so the range test below works whichever way they are
                // stored. This ordering also supplies the direction when too few elements are
                // populated to compare the ends.
                if (m_MinValue < m_MaxValue)
                {
                    LocalMin = m_MinValue;
                    LocalMax = m_MaxValue;
                }
                else
                {
                    DataDescending = true;
                    LocalMin = m_MaxValue;
                    LocalMax = m_MinValue;
                }

                if(NumPopulatedElements > 1)
                {
                    // To calculate the direction we use only the populated elements.
                    DataDescending = false;
                    if (m_DataArray[0] > m_DataArray[NumPopulatedElements - 1])
                    {
                        DataDescending = true;
                    }
                }

                if (Position >= LocalMin && Position <= LocalMax)
                {
                    // Ascending scan: stop at the first element above Position and take the nearer
                    // of it and the one before, with ties going to the later one. Example: data
                    // 10, 20, 30 and Position 14 gives 0; Position 15 gives 1. If no element is
                    // above Position, the preset last populated index stands.
                    if (!DataDescending)
                    {
                        int NumPopulated = NumPopulatedElements;
                        Index = NumPopulated - 1;
                        for (int i = 0; i < NumPopulated - 1; i++)
                        {
                            if (m_DataArray[i + 1] > Position)
                            {
                                double distance = Math.Abs(Position - m_DataArray[i]);
                                if (Math.Abs(Position - m_DataArray[i + 1]) > distance)
                                {
                                    Index = i;
                                    break;
                                }
                                else
                                {
                                    Index = i + 1;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Descending scan from the end: stop at the first element, moving left,
                        // whose predecessor is at or above Position, and take the nearer of the
                        // two, with ties going to the predecessor. Example: data 30, 20, 10 and
                        // Position 14 gives 2; Position 15 gives 1.
                        int NumPopulated = NumPopulatedElements;
                        Index = 0;
                        for (int i = NumPopulated - 1; i > 0; i--)
                        {
                            if (m_DataArray[i - 1] >= Position)
                            {
                                double distance = Math.Abs(Position - m_DataArray[i]);
                                if (Math.Abs(Position - m_DataArray[i - 1]) > distance)
                                {
                                    Index = i;
                                    break;
                                }
                                else
                                {
                                    Index = i - 1;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (Position < LocalMin)
                {
                    // Below the range, the index clamps to the end that holds the smallest value,
                    // which depends on the direction.
                    if (!DataDescending)
                    {
                        Index = 0;
                    }
                    else
                    {
                        Index = NumPopulatedElements - 1;
                    }
                }
                else // (Position > Max)
                {
                    if (!DataDescending)
                    {
                        Index = NumPopulatedElements - 1;
                    }
                    else
                    {
                        Index = 0;
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Index is checked against NumElements, which in explicit mode is the full array length,
        /// so unpopulated slots can still be read. Implicit positions always climb from First
        /// because Spacing is an absolute value: First 400, Spacing 400, Index 3 gives 1600. Out of
        /// range, the method returns false with Position 0.
        /// </summary>
        public bool IndexToPosition(int Index, out double Position)
        {
            bool Result = false;

            Position = 0.0;

            if (Index >= 0 && Index < NumElements)
            {
                Result = true;

                if (m_ImplicitData)
                {
                    Position = Index * Spacing + m_First;
                }
                else
                {
                    Position = m_DataArray[Index];
                }
            }

            return Result;
        }

        /// <summary>
        /// Like PositionToIndex, but in implicit mode the index is not limited to the axis and
        /// Result is always true, so callers can extrapolate. Example: First 400, Spacing 2,
        /// Position 390 gives candidates -5 and -4 (truncation toward zero), which map to 390 and
        /// 392, so -5. Explicit mode falls back to PositionToIndex.
        /// </summary>
        public bool PositionToIndexImplicitExtend(double Position, out int Index)
        {
            bool Result = false;
            Index = 0;

            if (m_ImplicitData)
            {
                double HalfSpace = 0.0;
                double LeftPosition = 0.0;
                double RightPosition = 0.0;
                int LeftIndex = 0;
                int RightIndex = 0;

                HalfSpace = Spacing / 2;

                LeftIndex = (int)((Position - m_First - HalfSpace) / Spacing);
                RightIndex = (int)((Position - m_First + HalfSpace) / Spacing);

                IndexToPositionImplicitExtend(LeftIndex, out LeftPosition);
                IndexToPositionImplicitExtend(RightIndex, out RightPosition);

                if (Math.Abs(Position - LeftPosition) <= Math.Abs(Position - RightPosition))
                {
                    Index = LeftIndex;
                }
                else
                {
                    Index = RightIndex;
                }
                Result = true;
            }
            else
            {
                Result = PositionToIndex(Position, out Index);
            }

            return Result;
        }

        /// <summary>
        /// Implicit mode extrapolates for any index, negative or past the end; explicit mode reads
        /// the array and fails outside it.
        /// </summary>
        public bool IndexToPositionImplicitExtend(int Index, out double Position)
        {
            bool Result = true;
            Position = 0.0;

            if (m_ImplicitData)
            {
                Position = Index * Spacing + m_First;
            }
            else
            {
                Result = IndexToPosition(Index, out Position);
            }

            return Result;
        }

        /// <summary>
        /// With GetFullRange the whole axis is returned, using First and Last as the values; an
        /// empty axis gives EndIndex -1. Otherwise the two values are ordered, mapped to nearest
        /// indices, clamped into the axis, and replaced by the positions actually found, with
        /// NumPoints counting both ends. The call fails only when the whole range lies off one side
        /// of the axis.
        /// </summary>
        public bool FromRegionToEndRegion(ref double StartValue, ref double EndValue, ref int StartIndex, ref int EndIndex, ref int NumPoints, bool GetFullRange)
        {
            bool Result = true;

            NumPoints = NumElements;

            if (GetFullRange)
            {
                NumPoints = NumElements;
                StartValue = First;
                EndValue = Last;

                StartIndex = 0;
                EndIndex = NumPoints - 1;
            }
            else
            {
                double LeftValue = 0;
                double RightValue = 0;

                LeftValue = Math.Min(StartValue, EndValue);
                RightValue = Math.Max(StartValue, EndValue);

                // The return values are ignored: implicit mode can hand back indices outside the
                // axis, which the checks below reject or clamp. Example: First 400, Spacing 2, 100
                // elements, values 590 and 700 give 95 and 149; 149 is clamped to 99, so EndValue
                // is 598 and NumPoints is 5.
                PositionToIndex(LeftValue, out StartIndex);
                PositionToIndex(RightValue, out EndIndex);

                if (StartIndex < 0 && EndIndex < 0)
                {
                    Result = false;
                }

                if (Result)
                {
                    if (StartIndex < 0)
                    {
                        StartIndex = 0;
                    }

                    if (EndIndex < 0)
                    {
                        EndIndex = 0;
                    }

                    if (StartIndex >= NumPoints && EndIndex >= NumPoints)
                    {
                        Result = false;
                    }
                }

                if (Result)
                {
                    if (StartIndex >= NumPoints)
                    {
                        StartIndex = NumPoints - 1;
                    }

                    if (EndIndex >= NumPoints)
                    {
                        EndIndex = NumPoints - 1;
                    }

                    IndexToPosition(StartIndex, out StartValue);
                    IndexToPosition(EndIndex, out EndValue);

                    NumPoints = Math.Abs(EndIndex - StartIndex) + 1;
                }
            }

            return Result;
        }


        /// <summary>
        /// Hands out the axis's own array, not a copy, and always returns true; the result is null
        /// when no array exists. After the array is edited in place, the cached extremes follow
        /// only once SetData with the same array or CalculateMinMax runs.
        /// </summary>
        public bool GetData(out double[] DataArray)
        {
            bool Result = true;
            DataArray = m_DataArray;

            return Result;
        }

        /// <summary>
        /// Fails in implicit mode and when there is no array or it is empty; otherwise returns a
        /// new array that the caller owns.
        /// </summary>
        public bool GetDataCopy(out double[] DataArray)
        {
            bool Result = false;
            DataArray = null;

            if (m_ImplicitData)
            {
                return false;
            }

            if (m_DataArray != null && m_DataArray.GetLength(0) > 0)
            {
                DataArray = new double[m_DataArray.GetLength(0)];
                m_DataArray.CopyTo(DataArray, 0);
                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// Keeps the caller's array by reference, so later edits by the caller change the axis.
        /// Passing the array already held skips the reset and only recomputes the extremes. A
        /// different array, or null, resets the element count and marks every element populated.
        /// Refused with false in implicit mode.
        /// </summary>
        public bool SetData(double[] DataArray)
        {
            if (m_ImplicitData)
            {
                return false;
            }

            if (DataArray != m_DataArray)
            {
                m_DataArray = DataArray;

                if (m_DataArray != null)
                {
                    m_NumElements = m_DataArray.GetLength(0);
                }
                else
                {
                    m_NumElements = 0;
                }

                NumPopulatedElements = m_NumElements;
            }

            CalculateMinMax();
            return true;
        }

        /// <summary>
        /// Copies the values into storage the axis owns, reusing the current buffer when lengths
        /// match. A new buffer is allocated when the lengths differ or when the caller passes the
        /// axis's own array. A null DataArray throws on its GetLength call. The populated count is
        /// set directly to the full length, so the CalculateMinMax that follows covers every
        /// element. Refused with false in implicit mode.
        /// </summary>
        public bool SetDataCopy(double[] DataArray)
        {
            if (m_ImplicitData)
            {
                return false;
            }

            if (m_DataArray == null)
            {
                m_DataArray = new double[DataArray.GetLength(0)];
            }

            if (m_DataArray == DataArray)
            {
                m_DataArray = new double[DataArray.GetLength(0)];
            }

            if (DataArray != m_DataArray)
            {
                if (m_DataArray.GetLength(0) != DataArray.GetLength(0))
                {
                    m_DataArray = new double[DataArray.GetLength(0)];
                }

                DataArray.CopyTo(m_DataArray, 0);
                m_NumElements = m_DataArray.GetLength(0);
                m_NumPopulatedElements = m_NumElements;
            }

            CalculateMinMax();
            return true;
        }


        /// <summary>
        /// Scans indices 0 to populated count minus 1 into the cached extremes; with no array it
        /// leaves them unchanged. Always returns true.
        /// </summary>
        public bool CalculateMinMax()
        {
            if (m_DataArray != null)
            {
                int MinIndex = 0;
                int MaxIndex = 0;

                BasicMathOperations.BasicArrayMath.MinMax(m_DataArray, 0, m_NumPopulatedElements - 1, ref m_MinValue, ref m_MaxValue, ref MinIndex, ref MaxIndex);
            }

            return true;
        }

        /// <summary>
        /// Both indices must lie within 0..NumElements-1 but may come in either order. Explicit
        /// mode swaps them if needed and takes the extremes of the stored values over the inclusive
        /// span, returning what MinMax reports. Out of range, the method returns false with both
        /// outputs 0.
        /// </summary>
        public bool GetMinMaxInRange(int StartIndex, int EndIndex, out double MinValue, out double MaxValue)
        {
            bool Result = false;
            MinValue = 0.0;
            MaxValue = 0.0;
            double Temp = 0.0;

            int ElementCount = NumElements;

            if (StartIndex >= 0 && StartIndex < ElementCount
            && EndIndex >= 0 && EndIndex < ElementCount)
            {
                // In implicit mode the positions are evenly spaced, so the computed positions at the
                // two end indices are the extremes.
                if (m_ImplicitData)
                {
                    IndexToPosition(StartIndex, out MinValue);
                    IndexToPosition(EndIndex, out MaxValue);

                    if (MinValue > MaxValue)
                    {
                        Temp = MinValue;
                        MinValue = MaxValue;
                        MaxValue = Temp;
                    }
                    Result = true;
                }
                else
                {
                    int MinIndex = 0;
                    int MaxIndex = 0;

                    if (StartIndex > EndIndex)
                    {
                        Temp = StartIndex;
                        StartIndex = EndIndex;
                        EndIndex = (int)Temp;
                    }

                    Result = BasicMathOperations.BasicArrayMath.MinMax(m_DataArray, StartIndex, EndIndex, ref MinValue, ref MaxValue, ref MinIndex, ref MaxIndex);
                }
            }

            return Result;
        }

        #endregion
    }
}

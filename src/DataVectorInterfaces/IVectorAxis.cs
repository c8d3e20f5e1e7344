/*
 * Members come in pairs: position to index and back, each also in an ImplicitExtend form; getting
 * and setting data, each also in a Copy form; and CopyTo into an existing axis beside CloneTo into
 * a new one. Every method returns a bool and hands its results through out or ref parameters.
 */
using System.Collections.Generic;

namespace DataVectorInterfaces
{
    /// <summary>
    /// One axis of a curve: its values, given explicitly or by first, last and count, and their
    /// units and titles.
    /// </summary>
    public interface IVectorAxis
    {
        bool CopyTo(IVectorAxis Obj);
        bool CloneTo(out IVectorAxis Obj);
        DimensionTypes DimensionType { get; set; }
        bool ImplicitData { get; set; }
        List<double> AncillaryData { get; }
        List<int> AncillaryDataID { get; }
        double First { get; set; }
        double Last { get; set; }
        double MinValue { get; }
        double MaxValue { get; }
        double Spacing { get; }
        double BaselineValueForAxisType { get; }
        bool PeaksUp { get; set; }
        int NumElements { get; set; }
        int NumPopulatedElements { get; set; }
        int AxisUnit { get; set; }
        string AxisUnitTextShort { get; set; }
        string AxisUnitTextLong { get; set; }
        string AxisShortTitle { get; set; }
        string AxisLongTitle { get; set; }
        /// <summary>
        /// The index comes back through the out parameter, and the bool tells whether the
        /// conversion succeeded.
        /// </summary>
        bool PositionToIndex(double Position, out int Index);
        bool IndexToPosition(int Index, out double Position);
        bool PositionToIndexImplicitExtend(double Position, out int Index);
        bool IndexToPositionImplicitExtend(int Index, out double Position);
        /// <summary>
        /// All five range values are ref, so one call both reads them and may overwrite them. A
        /// caller must pass variables it is ready to see changed.
        /// </summary>
        bool FromRegionToEndRegion(ref double StartValue, ref double EndValue, ref int StartIndex, ref int EndIndex, ref int NumPoints, bool GetFullRange);
        bool GetData(out double[] DataArray);
        bool GetDataCopy(out double[] DataArray);
        bool SetData(double[] DataArray);
        bool SetDataCopy(double[] DataArray);
        bool CalculateMinMax();
        bool GetMinMaxInRange(int StartIndex, int EndIndex, out double MinValue, out double MaxValue);
    }
}

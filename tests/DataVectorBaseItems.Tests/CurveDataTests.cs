/*
 * Checks reading and writing a curve's axis data by dimension type and by axis index. The plain
 * setters store the given array itself, and the copy setters store a copy. Requests for missing
 * axes, negative indexes or implicit axes fail. Changing the axis count appends X axes at the end
 * and trims from the end, a negative count is ignored, and lookup by type returns the first
 * matching axis.
 */
using System.Collections.Generic;
using DataVectorBaseItems;
using DataVectorInterfaces;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class CurveDataTests
    {
        [Fact]
        public void DataIsSetAndReadByTypeAndByIndex()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            double[] Shared = { 1, 2, 3 };
            double[] Copied = { 4, 5, 6 };
            double[] Read;

            Assert.True(Curve.SetDataByType(DimensionTypes.Y, Shared));
            Assert.True(Curve.GetDataByIndex(0, out Read));
            // On an XY pair curve, Y is axis 0 and X is axis 1. The plain setter keeps the
            // caller's array instance.
            Assert.Same(Shared, Read);
            Assert.True(Curve.SetDataByIndex(1, Shared));
            Assert.True(Curve.GetDataByType(DimensionTypes.X, out Read));
            Assert.Same(Shared, Read);

            GeneralXYPairDataVector Other = new GeneralXYPairDataVector();
            Assert.True(Other.SetDataCopyByIndex(1, Copied));
            Assert.True(Other.SetDataCopyByType(DimensionTypes.Y, Copied));
            // Changing the caller's array after a copy-set leaves the stored values at 4, 5, 6.
            Copied[0] = 99;
            Other.GetDataByType(DimensionTypes.X, out Read);
            Assert.Equal(new double[] { 4, 5, 6 }, Read);
            Other.GetDataByIndex(0, out Read);
            Assert.Equal(new double[] { 4, 5, 6 }, Read);
        }

        [Fact]
        public void MissingAxesAndImplicitAxesRefuseData()
        {
            GeneralContinuousDataVector Curve = new GeneralContinuousDataVector();
            double[] Read;
            IVectorAxis Axis;

            // The continuous curve's X axis is implicit, so it refuses data. Index 2 does not
            // exist among its two axes, and -1 is out of range.
            Assert.False(Curve.SetDataByType(DimensionTypes.X, new double[] { 1 }));
            Assert.False(Curve.SetDataByIndex(2, new double[] { 1 }));
            Assert.False(Curve.SetDataCopyByIndex(-1, new double[] { 1 }));
            Assert.False(Curve.GetDataByIndex(2, out Read));
            // A failed read sets the out value to null.
            Assert.Null(Read);
            Assert.False(Curve.GetAxisByIndex(2, out Axis));
            Assert.Null(Axis);

            Curve.NumberOfAxes = 1;
            // With one axis left, X is gone, so both lookups by type fail.
            Assert.False(Curve.GetAxisByType(DimensionTypes.X, out Axis));
            Assert.False(Curve.GetDataByType(DimensionTypes.X, out Read));
        }

        [Fact]
        public void AxisCountGrowsAtTheEndAndShrinksFromTheEnd()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            IVectorAxis YAxis;
            IVectorAxis Axis;
            List<DimensionTypes> Types;

            Curve.GetAxisByIndex(0, out YAxis);
            Curve.NumberOfAxes = 4;
            Curve.GetAxisByIndex(0, out Axis);
            // Growing the axis count keeps the existing axis objects. The added axes are of type
            // X.
            Assert.Same(YAxis, Axis);
            Curve.GetAxisTypes(out Types);
            Assert.Equal(new List<DimensionTypes> { DimensionTypes.Y, DimensionTypes.X, DimensionTypes.X, DimensionTypes.X }, Types);

            Curve.GetAxisByIndex(3, out Axis);
            Axis.DimensionType = DimensionTypes.Y;
            Curve.GetAxisByType(DimensionTypes.Y, out Axis);
            // After axis 3 is made a Y axis, lookup by Y still returns axis 0, because the first
            // match wins.
            Assert.Same(YAxis, Axis);

            Curve.NumberOfAxes = -1;
            // A negative count is ignored.
            Assert.Equal(4, Curve.NumberOfAxes);
            Curve.NumberOfAxes = 1;
            Curve.GetAxisTypes(out Types);
            // Shrinking to one axis keeps only the first axis, which is Y.
            Assert.Equal(new List<DimensionTypes> { DimensionTypes.Y }, Types);
        }
    }
}

/*
 * Tests for building an XY pair curve from a count and either an X range or an X step, checking
 * the X values, the Y values and the explicit X axis.
 */
using System;
using DataVectorBaseItems;
using DataVectorInterfaces;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class XYPairCurveTests
    {
        [Fact]
        public void CurveFromRangeHoldsExplicitAnglesAndScaledSines()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            // Three points from 0 to pi inclusive give X values of 0, pi/2 and pi. Y is 2 *
            // sin(X), so 0, 2 and 0.
            Curve.CreateNewCurve(3, 0, Math.PI, 2, "Pairs");
            double[] XValues;
            double[] YValues;
            IVectorAxis XAxis;

            Curve.GetDataByType(DimensionTypes.X, out XValues);
            Curve.GetDataByType(DimensionTypes.Y, out YValues);
            Curve.GetAxisByType(DimensionTypes.X, out XAxis);
            Assert.Equal(new double[] { 0, Math.PI / 2, Math.PI }, XValues);
            Assert.Equal(0, YValues[0], 9);
            Assert.Equal(2, YValues[1], 9);
            Assert.Equal(0, YValues[2], 9);
            Assert.False(XAxis.ImplicitData);
            Assert.Equal("Pairs", Curve.Title);
        }

        [Fact]
        public void CurveFromStepEndsAtLastSample()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            // Four points from 1 in steps of 0.25 end at 1 + 3 * 0.25 = 1.75. Y is sin(X), and the
            // axis Last sits at that final sample.
            Curve.CreateNewCurve(4, 1, 0.25);
            double[] XValues;
            double[] YValues;
            IVectorAxis XAxis;

            Curve.GetDataByType(DimensionTypes.X, out XValues);
            Curve.GetDataByType(DimensionTypes.Y, out YValues);
            Curve.GetAxisByType(DimensionTypes.X, out XAxis);
            Assert.Equal(new double[] { 1, 1.25, 1.5, 1.75 }, XValues);
            Assert.Equal(Math.Sin(1.75), YValues[3], 9);
            Assert.Equal(1.75, XAxis.Last, 9);
        }
    }
}

/*
 * Checks the sine data a continuous curve generates. The tests cover the default hundred values
 * and both CreateNewCurve overloads. One overload spreads a count of points over an inclusive
 * range, with an amplitude and a title. The other starts at a value and advances by a fixed step.
 * The X axis is marked implicit and is described by its first value, last value, spacing and
 * count.
 */
using System;
using DataVectorBaseItems;
using DataVectorInterfaces;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class ContinuousCurveTests
    {
        [Fact]
        public void DefaultCurveHoldsHundredSineValuesOnImplicitAxis()
        {
            GeneralContinuousDataVector Curve = new GeneralContinuousDataVector();
            double[] YValues;
            IVectorAxis XAxis;

            Assert.True(Curve.GetDataByType(DimensionTypes.Y, out YValues));
            Assert.True(Curve.GetAxisByType(DimensionTypes.X, out XAxis));
            Assert.Equal(100, YValues.Length);
            for (int i = 0; i < 100; i++)
            {
                // Sample i is sin(0.1πi), so the step is 0.1π and the last of 100 samples sits at
                // 9.9π. Values are compared to 9 decimal places.
                Assert.Equal(Math.Sin(i * 0.1 * Math.PI), YValues[i], 9);
            }
            Assert.True(XAxis.ImplicitData);
            Assert.Equal(0, XAxis.First, 9);
            Assert.Equal(9.9 * Math.PI, XAxis.Last, 9);
            Assert.Equal(100, XAxis.NumElements);
        }

        [Fact]
        public void CurveFromRangeScalesSineOverInclusiveRange()
        {
            GeneralContinuousDataVector Curve = new GeneralContinuousDataVector();
            // Five points over the range 0 to π, with both ends included, give a step of π/(5−1) =
            // π/4. The values are scaled by 2, so sample 2 is 2·sin(π/2) = 2.
            Curve.CreateNewCurve(5, 0, Math.PI, 2, "Range");
            double[] YValues;
            IVectorAxis XAxis;
            double Position;

            Curve.GetDataByType(DimensionTypes.Y, out YValues);
            Curve.GetAxisByType(DimensionTypes.X, out XAxis);
            Assert.Equal("Range", Curve.Title);
            Assert.Equal(5, XAxis.NumElements);
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(2 * Math.Sin(i * Math.PI / 4), YValues[i], 9);
                Assert.True(XAxis.IndexToPosition(i, out Position));
                Assert.Equal(i * Math.PI / 4, Position, 9);
            }
        }

        [Fact]
        public void CurveFromStepEndsAtLastSample()
        {
            GeneralContinuousDataVector Curve = new GeneralContinuousDataVector();
            // Ten samples starting at 1 with step 0.5 end at 1 + 9·0.5 = 5.5. The end is the last
            // sample, not start + count·step.
            Curve.CreateNewCurve(10, 1, 0.5);
            double[] YValues;
            IVectorAxis XAxis;

            Curve.GetDataByType(DimensionTypes.Y, out YValues);
            Curve.GetAxisByType(DimensionTypes.X, out XAxis);
            Assert.Equal(10, YValues.Length);
            Assert.Equal(Math.Sin(1 + 9 * 0.5), YValues[9], 9);
            Assert.Equal(1, XAxis.First, 9);
            Assert.Equal(5.5, XAxis.Last, 9);
            Assert.Equal(0.5, XAxis.Spacing, 9);
            // This overload titles the axis "Angle".
            Assert.Equal("Angle", XAxis.AxisLongTitle);
        }
    }
}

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
                Assert.Equal(Math.Sin(i * 0.1 * Math.PI), YValues[i], 9);
            }
            Assert.True(XAxis.ImplicitData);
            Assert.Equal(0, XAxis.First, 9);
            Assert.Equal(9.9 * Math.PI, XAxis.Last, 9);
            Assert.Equal(100, XAxis.NumElements);
        }
    }
}

/*
 * Tests for the vector axis, which maps between element indices and positions. An implicit axis
 * does this by formula from First, Last and NumElements, and an explicit axis does it from a value
 * array. The tests check nearest-index lookup and clamping, even-step spacing, region snapping,
 * min and max over the populated range, resizing, copy independence, cloning, and how the unit
 * sets the baseline and peak direction.
 */
using DataVectorBaseItems;
using DataVectorInterfaces;
using NorleriaDefines;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class VectorAxisTests
    {
        /// <summary>
        /// Implicit axis whose ten positions run 10, 12, ..., 28, so its spacing is (28 - 10) / (10
        /// - 1) = 2.
        /// </summary>
        private static VectorAxis ImplicitAxis()
        {
            VectorAxis Axis = new VectorAxis();
            Axis.ImplicitData = true;
            Axis.First = 10;
            Axis.Last = 28;
            Axis.NumElements = 10;
            return Axis;
        }

        private static VectorAxis ExplicitAxis(params double[] Values)
        {
            VectorAxis Axis = new VectorAxis();
            Axis.SetData(Values);
            return Axis;
        }

        [Fact]
        public void ImplicitAxisMapsPositionsToNearestIndexInsideTheAxisOnly()
        {
            VectorAxis Axis = ImplicitAxis();
            double Position;
            int Index;

            // Positions are First + Index * Spacing, so index 3 gives 16. Index 10 is past the
            // last index 9, so it fails.
            Assert.Equal(2, Axis.Spacing, 9);
            Assert.True(Axis.IndexToPosition(3, out Position));
            Assert.Equal(16, Position, 9);
            Assert.False(Axis.IndexToPosition(10, out Position));
            // Nearest index: (16.9 - 10) / 2 = 3.45 gives 3, and (17.1 - 10) / 2 = 3.55 gives 4.
            // Position 40 lies beyond 28 and fails.
            Assert.True(Axis.PositionToIndex(16.9, out Index));
            Assert.Equal(3, Index);
            Assert.True(Axis.PositionToIndex(17.1, out Index));
            Assert.Equal(4, Index);
            Assert.False(Axis.PositionToIndex(40, out Index));

            // The Extend variants apply the same formula past the ends: (40 - 10) / 2 = 15, and
            // index -1 gives 10 - 2 = 8.
            Assert.True(Axis.PositionToIndexImplicitExtend(40, out Index));
            Assert.Equal(15, Index);
            Assert.True(Axis.IndexToPositionImplicitExtend(-1, out Position));
            Assert.Equal(8, Position, 9);
        }

        [Fact]
        public void ExplicitAxisMapsPositionsToNearestValueInEitherDirection()
        {
            VectorAxis Ascending = ExplicitAxis(0, 1, 2, 3, 4);
            VectorAxis Descending = ExplicitAxis(4, 3, 2, 1, 0);
            double Position;
            int Index;

            // An explicit axis picks the nearest stored value. The tie at 2.5 goes to the higher
            // index, and positions past either end give that end's index.
            Assert.True(Ascending.PositionToIndex(2.4, out Index));
            Assert.Equal(2, Index);
            Ascending.PositionToIndex(2.5, out Index);
            Assert.Equal(3, Index);
            Ascending.PositionToIndex(-1, out Index);
            Assert.Equal(0, Index);
            Ascending.PositionToIndex(9, out Index);
            Assert.Equal(4, Index);

            // A descending array works the same way, so high positions map to index 0 and low ones
            // to the last index.
            Assert.True(Descending.PositionToIndex(2.4, out Index));
            Assert.Equal(2, Index);
            Descending.PositionToIndex(3, out Index);
            Assert.Equal(1, Index);
            Descending.PositionToIndex(9, out Index);
            Assert.Equal(0, Index);
            Descending.PositionToIndex(-1, out Index);
            Assert.Equal(4, Index);
            Assert.True(Descending.IndexToPosition(1, out Position));
            Assert.Equal(3, Position);

            // On an explicit axis, the Extend lookup still clamps position 9 to index 0, but index
            // 5 has no stored value and fails.
            Assert.True(Descending.PositionToIndexImplicitExtend(9, out Index));
            Assert.Equal(0, Index);
            Assert.False(Descending.IndexToPositionImplicitExtend(5, out Position));
        }

        [Fact]
        public void ExplicitSpacingIsGivenOnlyForEvenSteps()
        {
            // Spacing is the step size only when every step is equal. Steps of -0.5 give 0.5,
            // uneven steps of 1 and 2 give 0, and a single value has no step.
            Assert.Equal(0.5, ExplicitAxis(3, 2.5, 2, 1.5).Spacing, 9);
            Assert.Equal(0, ExplicitAxis(0, 1, 3).Spacing);
            Assert.Equal(0, ExplicitAxis(5).Spacing);
        }

        [Fact]
        public void RegionIsSnappedToAxisPositionsAndClampedToTheAxis()
        {
            VectorAxis Axis = ExplicitAxis(0, 1, 2, 3, 4);
            double Start = 3.2;
            double End = 0.9;
            int StartIndex = 0;
            int EndIndex = 0;
            int NumPoints = 0;

            // The reversed region 3.2 to 0.9 is put in order and snapped to the nearest values 1
            // and 3, covering indices 1 to 3, which is three points.
            Assert.True(Axis.FromRegionToEndRegion(ref Start, ref End, ref StartIndex, ref EndIndex, ref NumPoints, false));
            Assert.Equal(1, StartIndex);
            Assert.Equal(3, EndIndex);
            Assert.Equal(1, Start);
            Assert.Equal(3, End);
            Assert.Equal(3, NumPoints);

            VectorAxis Implicit = ImplicitAxis();
            Start = 0;
            End = 15;
            // Start 0 lies below the first position 10 and is clamped to index 0. End 15 is
            // halfway between 14 and 16 and is taken as index 2, giving three points.
            Assert.True(Implicit.FromRegionToEndRegion(ref Start, ref End, ref StartIndex, ref EndIndex, ref NumPoints, false));
            Assert.Equal(0, StartIndex);
            Assert.Equal(2, EndIndex);
            Assert.Equal(10, Start, 9);
            Assert.Equal(3, NumPoints);

            Start = 0;
            End = 5;
            // A region wholly below or wholly above the axis fails when the last argument is
            // false.
            Assert.False(Implicit.FromRegionToEndRegion(ref Start, ref End, ref StartIndex, ref EndIndex, ref NumPoints, false));
            Start = 40;
            End = 50;
            Assert.False(Implicit.FromRegionToEndRegion(ref Start, ref End, ref StartIndex, ref EndIndex, ref NumPoints, false));

            // With the last argument true, the same out-of-axis region 40 to 50 becomes the whole
            // axis, indices 0 to 9 ending at 28.
            Assert.True(Implicit.FromRegionToEndRegion(ref Start, ref End, ref StartIndex, ref EndIndex, ref NumPoints, true));
            Assert.Equal(0, StartIndex);
            Assert.Equal(9, EndIndex);
            Assert.Equal(28, End);
            Assert.Equal(10, NumPoints);
        }

        [Fact]
        public void MinMaxFollowsThePopulatedRangeAndAskedRange()
        {
            VectorAxis Axis = ExplicitAxis(5, 1, 9, -3);
            double Min;
            double Max;

            Assert.Equal(-3, Axis.MinValue);
            Assert.Equal(9, Axis.MaxValue);
            // The two indices form an inclusive range in either order, so 2 and 0 cover 5, 1 and
            // 9. Index 4 is past the last index 3 and fails.
            Assert.True(Axis.GetMinMaxInRange(2, 0, out Min, out Max));
            Assert.Equal(1, Min);
            Assert.Equal(9, Max);
            Assert.False(Axis.GetMinMaxInRange(0, 4, out Min, out Max));

            // Only the first two values, 5 and 1, count for min and max. A populated count above
            // the array length is capped at 4.
            Axis.NumPopulatedElements = 2;
            Assert.Equal(1, Axis.MinValue);
            Assert.Equal(5, Axis.MaxValue);
            Axis.NumPopulatedElements = 10;
            Assert.Equal(4, Axis.NumPopulatedElements);

            // An implicit axis has no array; its range is taken from the computed positions.
            Assert.True(ImplicitAxis().GetMinMaxInRange(4, 1, out Min, out Max));
            // Indices 1 to 4 lie at 12, 14, 16 and 18.
            Assert.Equal(12, Min, 9);
            Assert.Equal(18, Max, 9);

            // An empty axis has no range, so the last min and max stay.
            Axis.SetData(new double[0]);
            Assert.Equal(-3, Axis.MinValue);
            Assert.Equal(9, Axis.MaxValue);
        }

        [Fact]
        public void ResizingKeepsLeadingValuesAndPadsWithZeros()
        {
            VectorAxis Axis = ExplicitAxis(1, 2, 3);
            double[] Data;

            // Growing keeps 1, 2, 3, pads with zeros and marks all five as populated; shrinking
            // drops the trailing values.
            Axis.NumElements = 5;
            Axis.GetData(out Data);
            Assert.Equal(new double[] { 1, 2, 3, 0, 0 }, Data);
            Assert.Equal(5, Axis.NumPopulatedElements);
            Axis.NumElements = 2;
            Axis.GetData(out Data);
            Assert.Equal(new double[] { 1, 2 }, Data);

            VectorAxis Implicit = ImplicitAxis();
            // Spacing is recomputed over the same 10 to 28 span: (28 - 10) / (4 - 1) = 6.
            Implicit.NumElements = 4;
            Assert.Equal(4, Implicit.NumPopulatedElements);
            Assert.Equal(6, Implicit.Spacing, 9);
        }

        [Fact]
        public void DataCopiesAreIndependentAndImplicitAxesHoldNoData()
        {
            double[] Values = { 1, 2, 3 };
            VectorAxis Axis = ExplicitAxis(Values);
            double[] Copy;

            // Writing into the returned copy, and later into the array passed to SetDataCopy,
            // leaves the axis data at 1, 2, 3.
            Assert.True(Axis.GetDataCopy(out Copy));
            Copy[0] = 50;
            Assert.True(Axis.SetDataCopy(Values));
            Values[1] = 60;
            Axis.GetData(out Copy);
            Assert.Equal(new double[] { 1, 2, 3 }, Copy);

            VectorAxis Implicit = ImplicitAxis();
            // An implicit axis holds no array, so setting or copying data fails.
            Assert.False(Implicit.SetData(Values));
            Assert.False(Implicit.SetDataCopy(Values));
            Assert.False(Implicit.GetDataCopy(out Copy));
        }

        [Fact]
        public void CloneKeepsCountUnitsTitlesAndPopulatedRange()
        {
            VectorAxis Partial = ExplicitAxis(1, 2, 3, 4);
            Partial.NumPopulatedElements = 2;
            IVectorAxis PartialClone;
            // The clone keeps the populated count, so its MaxValue is 2 rather than 4.
            Assert.True(Partial.CloneTo(out PartialClone));
            Assert.Equal(2, PartialClone.NumPopulatedElements);
            Assert.Equal(2, PartialClone.MaxValue);

            VectorAxis Axis = ImplicitAxis();
            Axis.AxisUnit = (int)AxisTypes.WAVELENGTH;
            Axis.AxisLongTitle = "Wavelength";
            IVectorAxis Clone;

            Assert.True(Axis.CloneTo(out Clone));
            Assert.True(Clone.ImplicitData);
            Assert.Equal(10, Clone.NumElements);
            Assert.Equal(28, Clone.Last);
            Assert.Equal((int)AxisTypes.WAVELENGTH, Clone.AxisUnit);
            Assert.Equal("Wavelength", Clone.AxisLongTitle);
        }

        [Fact]
        public void BaselineAndPeakDirectionFollowTheUnitGroups()
        {
            VectorAxis Axis = new VectorAxis();
            Axis.PeaksUp = false;

            // The unit sets the baseline value by unit group: 100 for transmission, 1 for ratio,
            // and 0 for temperature and wavenumber.
            Axis.AxisUnit = (int)AxisTypes.TRANSMISSION;
            Assert.Equal(100, Axis.BaselineValueForAxisType);
            Assert.False(Axis.PeaksUp);
            Axis.AxisUnit = (int)AxisTypes.RATIO;
            Assert.Equal(1, Axis.BaselineValueForAxisType);
            Axis.AxisUnit = (int)AxisTypes.TEMPERATURE;
            Assert.Equal(0, Axis.BaselineValueForAxisType);
            // The unit can also set the peak direction: temperature turns it up and wavenumber
            // turns it down.
            Assert.True(Axis.PeaksUp);
            Axis.AxisUnit = (int)AxisTypes.WAVENUMBER;
            Assert.Equal(0, Axis.BaselineValueForAxisType);
            Assert.False(Axis.PeaksUp);
            Axis.AxisUnit = (int)AxisTypes.angle;
            // For the angle unit, an explicit PeaksUp setting stands.
            Axis.PeaksUp = true;
            Assert.True(Axis.PeaksUp);
        }
    }
}

/*
 * Checks how a curve keeps its original data and rebuilds earlier states. The OriginalData getter
 * hands out a fresh clone each time, without history but carrying the curve's signatures, and
 * HasChanged is passed on to the original. CreateDataAtChangeIndex replays the first n history
 * commands on a clone of the original through an application. OriginalDataPO snapshots the title,
 * time and axes and can restore them repeatedly. AddChange appends a history item with the given
 * command text, and YAt reads one Y value from axis 0.
 */
using System;
using DataVectorBaseItems;
using DataVectorInterfaces;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class OriginalDataTests
    {
        private static void AddChange(BaseDataVectorObject Curve, string CommandXML)
        {
            IChangeItem Item = Curve.CreateEmptyChangeItem();
            Item.CommandXML = CommandXML;
            Curve.ChangeList.Add(Item);
        }

        private static double YAt(IDataVector Curve, int Index)
        {
            double[] Values;
            ((BaseDataVectorObject)Curve).GetDataByIndex(0, out Values);
            return Values[Index];
        }

        [Fact]
        public void OriginalDataIsAFreshCloneWithoutHistoryCarryingTheSignatures()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            Assert.Null(Curve.OriginalData);
            GeneralXYPairDataVector Original = new GeneralXYPairDataVector { Title = "Raw" };
            AddChange(Original, "<Scale Factor=\"3\"/>");
            Curve.OriginalData = Original;
            Curve.SignatureObjectList.Add(new SignatureInfo { Meaning = "Approved" });

            IDataVector First = Curve.OriginalData;
            Assert.NotSame(Original, First);
            // Every read of OriginalData returns a new object.
            Assert.NotSame(First, Curve.OriginalData);
            Assert.Equal("Raw", First.Title);
            Assert.Empty(First.ChangeList);
            // The clone has no history, while the stored original keeps its one item.
            Assert.Single(Original.ChangeList);
            // The signature was added to the curve after the original was assigned, yet it appears
            // in the clone, so signatures are taken from the curve when the original is read.
            Assert.Equal("Approved", First.SignatureObjectList[0].Meaning);
        }

        [Fact]
        public void ChangedFlagIsPassedOnToTheOriginal()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            Curve.OriginalData = new GeneralXYPairDataVector();

            Curve.HasChanged = true;

            Assert.True(Curve.OriginalData.HasChanged);
        }

        [Fact]
        public void ReplayRunsTheFirstChangesOnTheOriginalAndRestoresTheActiveContainer()
        {
            GeneralXYPairDataVector Original = new GeneralXYPairDataVector();
            // Three points over 0 to π with amplitude 1 make the Y value at index 1 equal to
            // sin(π/2) = 1.
            Original.CreateNewCurve(3, 0, Math.PI, 1, "Raw");
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            Curve.OriginalData = Original;
            AddChange(Curve, "<Scale Factor=\"2\"/>");
            AddChange(Curve, "<Unknown/>");
            AddChange(Curve, "<Scale Factor=\"10\"/>");
            TestApplication Application = new TestApplication();
            IDataContainer Active = Application.GetActiveContainer();

            // Replaying two changes applies the factor 2, giving 2 at index 1. The unknown command
            // leaves the values unchanged but still counts, and it stays in the rebuilt history as
            // the same item object.
            IDataVector Rebuilt = Curve.CreateDataAtChangeIndex(2, Application);
            Assert.Equal(2, YAt(Rebuilt, 1), 9);
            Assert.Equal(2, Rebuilt.ChangeList.Count);
            Assert.Same(Curve.ChangeList[1], Rebuilt.ChangeList[1]);
            Assert.False(Rebuilt.HasChanged);
            Assert.Equal("Raw", Rebuilt.OriginalData.Title);
            // The replay leaves the application's active container as it found it.
            Assert.Same(Active, Application.GetActiveContainer());
            // The stored original is untouched and still holds 1.
            Assert.Equal(1, YAt(Original, 1), 9);

            // Replaying all three commands gives 1·2·10 = 20.
            Assert.Equal(20, YAt(Curve.CreateDataAtChangeIndex(3, Application), 1), 9);
            IDataVector Unchanged = Curve.CreateDataAtChangeIndex(3, null);
            // Without an application no command runs, so the value stays 1 and the history is
            // empty.
            Assert.Equal(1, YAt(Unchanged, 1), 9);
            Assert.Empty(Unchanged.ChangeList);
            // A curve without original data yields null.
            Assert.Null(new GeneralXYPairDataVector().CreateDataAtChangeIndex(0, Application));
        }

        [Fact]
        public void SnapshotRestoresTitleTimeAndAxesMoreThanOnce()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            // Three points over 0 to 2 give X values 0, 1 and 2, and Y values sin 0, sin 1 and sin
            // 2.
            Curve.CreateNewCurve(3, 0, 2, 1, "Before");
            Curve.Time = new DateTime(2022, 3, 4);
            OriginalDataPO Snapshot = new OriginalDataPO();
            Snapshot.InitializeFromDataVector(Curve);
            double[] Values;

            Curve.Title = "After";
            Curve.Time = DateTime.Now;
            Curve.SetDataByIndex(0, new double[] { 7, 8 });
            Snapshot.ChangeDataVectorToOriginal(Curve);
            Assert.Equal("Before", Curve.Title);
            Assert.Equal(new DateTime(2022, 3, 4), Curve.Time);
            Curve.GetDataByIndex(0, out Values);
            Assert.Equal(new[] { 0, Math.Sin(1), Math.Sin(2) }, Values);

            // Values is the array the curve now holds. The second restore still gives 0, so each
            // restore hands the curve a fresh copy rather than the snapshot's stored array.
            Values[0] = 100;
            Snapshot.ChangeDataVectorToOriginal(Curve);
            Assert.Equal(0, YAt(Curve, 0));
            // The snapshot holds both axes of the curve.
            Assert.Equal(2, Snapshot.AxisList.Count);
        }
    }
}

/*
 * Checks the copying of whole curves. CloneTo builds a new curve of the same type with its own
 * axis arrays, history items, signatures, original data and support curves. CopyTo into an
 * existing curve replaces its history and axis count, and overwrites support curves only under
 * keys the source has. Annotations copied with a curve are new objects whose change events reach
 * only the copy.
 */
using System;
using DataVectorBaseItems;
using DataVectorInterfaces;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class CurveCopyTests
    {
        [Fact]
        public void CloneCopiesAxesHistorySignaturesOriginalAndSupportCurves()
        {
            GeneralXYPairDataVector Source = new GeneralXYPairDataVector();
            Source.CreateNewCurve(5, 0, Math.PI, 2, "Source");
            Source.Time = new DateTime(2020, 5, 6);
            IChangeItem Item = Source.CreateEmptyChangeItem();
            Item.Description = "Scale";
            Item.CommandXML = "<Scale>2</Scale>";
            Item.ItemTime = new DateTime(2021, 1, 2);
            Source.ChangeList.Add(Item);
            Source.SignatureObjectList.Add(new SignatureInfo { Filename = "a.sig", Meaning = "Approved", Status = 3 });
            GeneralContinuousDataVector Original = new GeneralContinuousDataVector();
            Original.Title = "Original";
            Source.OriginalData = Original;
            GeneralContinuousDataVector Support = new GeneralContinuousDataVector();
            Support.Title = "Support";
            Source.SupportDataVectors.Add(7, Support);

            IDataVector Copy;
            Assert.True(Source.CloneTo(out Copy));
            GeneralXYPairDataVector Clone = Assert.IsType<GeneralXYPairDataVector>(Copy);
            // The original is renamed after cloning, but the clone still reports "Original", so
            // the clone does not see this later change.
            Original.Title = "Changed later";

            double[] SourceX;
            double[] CloneX;
            Source.GetDataByType(DimensionTypes.X, out SourceX);
            Clone.GetDataByType(DimensionTypes.X, out CloneX);
            Assert.Equal(SourceX, CloneX);
            // The X values are equal but held in a different array, so the axis data is copied
            // rather than shared.
            Assert.NotSame(SourceX, CloneX);
            Assert.Equal("Source", Clone.Title);
            Assert.Equal(Source.Time, Clone.Time);
            IChangeItem CopiedItem = Assert.Single(Clone.ChangeList);
            // The history item is a new object that keeps its description, command text and time.
            Assert.NotSame(Item, CopiedItem);
            Assert.Equal("Scale", CopiedItem.Description);
            Assert.Equal("<Scale>2</Scale>", CopiedItem.CommandXML);
            Assert.Equal(new DateTime(2021, 1, 2), CopiedItem.ItemTime);
            Assert.Equal("Approved", Clone.SignatureObjectList[0].Meaning);
            // Signatures are copied as new objects.
            Assert.NotSame(Source.SignatureObjectList[0], Clone.SignatureObjectList[0]);
            Assert.Equal("Original", Clone.OriginalData.Title);
            // The support curve under key 7 is a new curve with the same title.
            Assert.NotSame(Support, Clone.SupportDataVectors[7]);
            Assert.Equal("Support", Clone.SupportDataVectors[7].Title);
        }

        [Fact]
        public void CopyIntoExistingCurveReplacesHistoryAndMatchingSupportKeys()
        {
            GeneralContinuousDataVector Source = new GeneralContinuousDataVector();
            Source.SupportDataVectors.Add(1, new GeneralXYPairDataVector { Title = "New" });
            GeneralContinuousDataVector Target = new GeneralContinuousDataVector();
            Target.ChangeList.Add(Target.CreateEmptyChangeItem());
            Target.SupportDataVectors.Add(1, new GeneralXYPairDataVector { Title = "Old" });
            Target.SupportDataVectors.Add(2, new GeneralXYPairDataVector { Title = "Kept" });
            // Before copying, the target has three axes and one history item. The source
            // continuous curve has two axes.
            Target.NumberOfAxes = 3;

            Assert.True(Source.CopyTo(Target));

            // The target's history is replaced by the source's history, which is empty.
            Assert.Empty(Target.ChangeList);
            Assert.Equal(2, Target.NumberOfAxes);
            Assert.Equal("New", Target.SupportDataVectors[1].Title);
            // Key 1 takes the source's curve, while key 2, which the source lacks, keeps the
            // target's curve.
            Assert.Equal("Kept", Target.SupportDataVectors[2].Title);
        }

        [Fact]
        public void CopiedAnnotationsAreNewObjectsReportingToTheCopy()
        {
            GeneralContinuousDataVector Source = new GeneralContinuousDataVector();
            TestCurves.AddText(TestCurves.Holder(Source), "Peak");
            IDataVector Copy;
            Source.CloneTo(out Copy);
            GeneralContinuousDataVector CopyCurve = (GeneralContinuousDataVector)Copy;
            AnnotationObjectsHolder CopyHolder = TestCurves.Holder(CopyCurve);
            AnnotationDataText SourceText = (AnnotationDataText)TestCurves.Holder(Source).AnnotationByIndex(0);
            AnnotationDataText CopyText = (AnnotationDataText)CopyHolder.AnnotationByIndex(0);
            int SourceEnds = 0;
            int CopyEnds = 0;
            Source.OnEndDataVectorChangeHandler += (DataVector, Info) => SourceEnds++;
            CopyCurve.OnEndDataVectorChangeHandler += (DataVector, Info) => CopyEnds++;

            Assert.NotSame(TestCurves.Holder(Source), CopyHolder);
            Assert.NotSame(SourceText, CopyText);
            Assert.Equal("Peak", CopyText.Text);
            CopyText.StartChange();
            CopyText.Text = "Edited";
            // The edit is wrapped in a start and end pair, so it raises one end event.
            CopyText.EndChange();

            Assert.Equal(0, SourceEnds);
            // Only the copy curve is notified, which shows the copied holder reports to the copy.
            Assert.Equal(1, CopyEnds);
            Assert.Equal("Peak", SourceText.Text);
            // The holder records the ID of the annotation that changed last.
            Assert.Equal(CopyText.AnnotationID, CopyHolder.LastChangedObjectID);
        }
    }
}

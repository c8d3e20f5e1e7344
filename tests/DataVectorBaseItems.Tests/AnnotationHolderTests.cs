/*
 * These xunit tests fix how the annotation holder adds, finds, removes, clears and reorders
 * annotations, and how a cloned holder is rewired by LoadComplete. Most tests count or capture
 * AfterParamObjChange events to check how many changes the holder reports and what each carries.
 * TestCurves.AddText is the shared way to add a plain text annotation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DataVectorBaseItems;
using DataVectorInterfaces;
using NorleriaDefines;
using ParamObj;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class AnnotationHolderTests
    {
        [Fact]
        public void EachAddKindAddsOneAnnotationWithOneChange()
        {
            AnnotationObjectsHolder Holder = new AnnotationObjectsHolder();
            int Changes = 0;
            Holder.AfterParamObjChange += (Sender, e) => Changes++;
            // A real 4 by 3 PNG is written to a unique temp path so AddImageObject has a file to
            // read. It is deleted once all adds are done.
            string ImagePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (Bitmap Picture = new Bitmap(4, 3))
            {
                Picture.Save(ImagePath, ImageFormat.Png);
            }

            TestCurves.AddText(Holder, "Plain");
            Holder.AddTextObject(1, 2, 3, "Floating", false, true, Color.Red, "Tahoma", FontStyle.Bold, 12, true, 0, AxisTypes.Y1Axis, true, 0.25, 0.5);
            Holder.AddShapeObject(AnnotationTypes.Rectangle, 1, 2, 3, 4, 2, Color.Blue, 1, AxisTypes.Y1Axis);
            Holder.AddLineWithFitObject(0, 1, 2, 3, 0.1, 0.9, true, 2, Color.Green, 2, AxisTypes.Y2Axis);
            Holder.AddImageObject(1, 2, 3, 4, ImagePath, true, 3, AxisTypes.Y1Axis);
            Holder.AddAttributeTextObject("Attribute", Color.Black, "Tahoma", FontStyle.Italic, 9, 4, AxisTypes.Y1Axis);
            File.Delete(ImagePath);

            // Six adds give six annotations and six after events, so each add reports exactly one
            // change.
            Assert.Equal(6, Holder.AnnotationCount);
            Assert.Equal(6, Changes);
            Assert.True(Holder.HasChanged);
            AnnotationDataText Plain = Assert.IsType<AnnotationDataText>(Holder.AnnotationByIndex(0));
            Assert.Equal(AnnotationTypes.Text, Plain.AnnotationType);
            Assert.False(Plain.Floating);
            // The helper-made text gets XProportion 1 without passing one, while the floating text
            // keeps the 0.5 passed as its last argument.
            Assert.Equal(1, Plain.XProportion);
            Assert.True(Plain.EditableText);
            AnnotationDataText Floating = Assert.IsType<AnnotationDataText>(Holder.AnnotationByIndex(1));
            Assert.True(Floating.Floating);
            Assert.Equal(0.5, Floating.YProportion);
            AnnotationDataShape Shape = Assert.IsType<AnnotationDataShape>(Holder.AnnotationByIndex(2));
            // Bottom is the fourth coordinate passed to AddShapeObject, and 0.9 below is the sixth
            // argument of AddLineWithFitObject.
            Assert.Equal(4, Shape.Bottom);
            AnnotationLineShape Line = Assert.IsType<AnnotationLineShape>(Holder.AnnotationByIndex(3));
            Assert.Equal(AnnotationTypes.SingleLine, Line.AnnotationType);
            Assert.Equal(0.9, Line.RSquaredError);
            AnnotationDataImage Image = Assert.IsType<AnnotationDataImage>(Holder.AnnotationByIndex(4));
            // The image file was deleted before these checks, yet its size is still 4 by 3. The
            // picture was read into memory at add time, and only the file name was kept.
            Assert.Equal(Path.GetFileName(ImagePath), Image.ImageFileName);
            Assert.Equal(new Size(4, 3), Image.Image.Size);
            Assert.True(Image.MaintainAspectRatio);
            Assert.Equal(1, Image.HeightProportion);
            AnnotationAttributeText Attribute = Assert.IsType<AnnotationAttributeText>(Holder.AnnotationByIndex(5));
            Assert.Equal(AnnotationTypes.AttributeText, Attribute.AnnotationType);
            Assert.Equal("Attribute", Attribute.Text);
        }

        [Fact]
        public void ImageThatCannotBeReadAddsNothingAndIsLogged()
        {
            AnnotationObjectsHolder Holder = new AnnotationObjectsHolder();
            int Changes = 0;
            Holder.AfterParamObjChange += (Sender, e) => Changes++;
            StringWriter Errors = new StringWriter();
            // Console.Error is swapped for a StringWriter and restored in finally, so the logged
            // line is captured and later tests get the real stream back even if the add throws.
            TextWriter OldError = Console.Error;
            Console.SetError(Errors);
            try
            {
                Holder.AddImageObject(1, 2, 3, 4, Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png"), false, 0, AxisTypes.Y1Axis);
            }
            finally
            {
                Console.SetError(OldError);
            }

            Assert.Equal(0, Holder.AnnotationCount);
            // A failed add leaves the count at zero and raises no change event.
            Assert.Equal(0, Changes);
            // Logging writes the declaring type's full name and the method name, so this substring
            // matches the logged line.
            Assert.Contains("AnnotationObjectsHolder.AddImageObject", Errors.ToString());
        }

        [Fact]
        public void AnnotationsAreFoundByIndexByIdAndByWalking()
        {
            AnnotationObjectsHolder Holder = new AnnotationObjectsHolder();
            // Starting a walk over an empty holder returns false.
            Assert.False(Holder.StartGetAnnotationObjects());
            TestCurves.AddText(Holder, "A");
            TestCurves.AddText(Holder, "B");
            IAnnotationObject First = Holder.AnnotationByIndex(0);
            IAnnotationObject Second = Holder.AnnotationByIndex(1);

            Assert.Null(Holder.AnnotationByIndex(-1));
            Assert.Null(Holder.AnnotationByIndex(2));
            Assert.Same(Second, Holder.AnnotationByID(Second.AnnotationID));
            Assert.Null(Holder.AnnotationByID(Guid.NewGuid()));
            Assert.True(Holder.StartGetAnnotationObjects());
            Assert.Same(First, Holder.NextAnnotationObject());
            Assert.Same(Second, Holder.NextAnnotationObject());
            // The walk returns null past the last annotation, and starting it again rewinds to the
            // first.
            Assert.Null(Holder.NextAnnotationObject());
            Holder.StartGetAnnotationObjects();
            Assert.Same(First, Holder.NextAnnotationObject());
        }

        [Fact]
        public void RemoveByEventAsksTheListenerAndRemovesDirectlyWithoutOne()
        {
            AnnotationObjectsHolder Alone = new AnnotationObjectsHolder();
            TestCurves.AddText(Alone, "A");
            // With no AfterParamObjChange listener, a removal that asks for an event removes the
            // annotation at once.
            Alone.RemoveAnnotation(Alone.AnnotationByIndex(0), true);
            Assert.Equal(0, Alone.AnnotationCount);

            AnnotationObjectsHolder Watched = new AnnotationObjectsHolder();
            TestCurves.AddText(Watched, "B");
            IAnnotationObject Text = Watched.AnnotationByIndex(0);
            List<ChangeEventArgs> Changes = new List<ChangeEventArgs>();
            Watched.AfterParamObjChange += (Sender, e) => Changes.Add(e);
            // With a listener attached, the same call only raises an "AnnotationDelete" change
            // with no sending object and leaves the annotation in place. LastChangedObjectID names
            // the annotation for the listener.
            Watched.RemoveAnnotation(Text, true);
            Assert.Equal(1, Watched.AnnotationCount);
            ChangeEventArgs Change = Assert.Single(Changes);
            Assert.Equal("AnnotationDelete", Change.ChangeInfo);
            Assert.Null(Change.SendingObject);
            Assert.Equal(Text.AnnotationID, Watched.LastChangedObjectID);

            // Passing false removes directly and raises no further event.
            Watched.RemoveAnnotation(Text, false);
            Assert.Equal(0, Watched.AnnotationCount);
            Assert.Single(Changes);
        }

        [Fact]
        public void ClearingByTypeAndStyleRemovesEveryMatch()
        {
            AnnotationObjectsHolder Holder = new AnnotationObjectsHolder();
            Holder.AddShapeObject(AnnotationTypes.Rectangle, 0, 1, 1, 0, 1, Color.Blue, 1, AxisTypes.Y1Axis);
            Holder.AddShapeObject(AnnotationTypes.Rectangle, 0, 1, 1, 0, 1, Color.Blue, 1, AxisTypes.Y1Axis);
            Holder.AddShapeObject(AnnotationTypes.Rectangle, 0, 1, 1, 0, 1, Color.Blue, 2, AxisTypes.Y1Axis);
            Holder.AddShapeObject(AnnotationTypes.Rectangle, 0, 1, 1, 0, 1, Color.Blue, 1, AxisTypes.Y1Axis);
            TestCurves.AddText(Holder, "Kept");

            // Type plus style class removes only the three style 1 rectangles, leaving the style 2
            // rectangle first and the text after it.
            Holder.ClearAnnotations(AnnotationTypes.Rectangle, 1);
            Assert.Equal(2, Holder.AnnotationCount);
            Assert.Equal(2, Holder.AnnotationByIndex(0).StyleClass);
            Holder.ClearAnnotations(AnnotationTypes.Rectangle);
            Assert.Equal(1, Holder.AnnotationCount);
            Assert.Equal(AnnotationTypes.Text, Holder.AnnotationByIndex(0).AnnotationType);
            // Clearing by type alone removes the remaining rectangle, and clearing with no
            // arguments removes everything.
            Holder.ClearAnnotations();
            Assert.Equal(0, Holder.AnnotationCount);
        }

        [Fact]
        public void FrontAndBackMovesReorderAndReportTheMovedAnnotation()
        {
            AnnotationObjectsHolder Holder = new AnnotationObjectsHolder();
            TestCurves.AddText(Holder, "A");
            TestCurves.AddText(Holder, "B");
            TestCurves.AddText(Holder, "C");
            IAnnotationObject A = Holder.AnnotationByIndex(0);
            IAnnotationObject B = Holder.AnnotationByIndex(1);
            IAnnotationObject C = Holder.AnnotationByIndex(2);
            B.ZOrder = 2;
            C.ZOrder = 5;
            List<ChangeEventArgs> Changes = new List<ChangeEventArgs>();
            Holder.AfterParamObjChange += (Sender, e) => Changes.Add(e);

            // After the move, C has ZOrder 0 and sits last, while B, with the largest ZOrder of 3,
            // sits first. List order runs from highest ZOrder to lowest.
            Holder.SendObjectToFront(C, "Child");
            Assert.Equal(new[] { 3, 1, 0 }, new[] { B.ZOrder, A.ZOrder, C.ZOrder });
            Assert.Same(B, Holder.AnnotationByIndex(0));
            Assert.Same(C, Holder.AnnotationByIndex(2));
            Assert.Equal("AnnotationZOrderChange", Changes[0].ChangeInfo);
            // Unlike the delete event, a move event carries the holder as SendingObject and the
            // passed string as ChildChangeEvent.
            Assert.Same(Holder, Changes[0].SendingObject);
            Assert.Equal("Child", Changes[0].ChildChangeEvent);
            Assert.Equal(C.AnnotationID, Holder.LastChangedObjectID);

            // Sending A to the back gives it 4, one above B's 3, and moves it to index 0.
            Holder.SendObjectToBack(A, null);
            Assert.Equal(4, A.ZOrder);
            Assert.Same(A, Holder.AnnotationByIndex(0));
            Assert.Same(B, Holder.AnnotationByIndex(1));
            Assert.Equal(A.AnnotationID, Holder.LastChangedObjectID);
        }

        [Fact]
        public void LoadCompleteWiresTheAnnotationsOfALoadedHolder()
        {
            AnnotationObjectsHolder Holder = new AnnotationObjectsHolder();
            TestCurves.AddText(Holder, "A");
            // A clone copies only marked members and no event subscriptions, so the copied
            // annotation is a new object that is not yet wired to the copied holder.
            AnnotationObjectsHolder Loaded = (AnnotationObjectsHolder)Holder.Clone();
            ParamObject Text = (ParamObject)Loaded.AnnotationByIndex(0);
            int Changes = 0;
            Loaded.AfterParamObjChange += (Sender, e) => Changes++;

            Assert.NotSame(Holder.AnnotationByIndex(0), Text);
            // Before LoadComplete, ending a change on the annotation does not reach the holder's
            // listener. After LoadComplete it does, exactly once.
            Text.EndChange();
            Assert.Equal(0, Changes);
            Loaded.LoadComplete();
            Text.EndChange();
            Assert.Equal(1, Changes);
        }
    }
}

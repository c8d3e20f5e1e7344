/*
 * Checks nested change notifications on a curve. Every start raises the start event, but the end
 * event fires only when the count of open edits falls back to zero. An annotation edit is followed
 * up through the holder to the curve as a chain of ChangeEventArgs. A signature added to the list
 * raises the end event at once only when no edit is open.
 */
using System.Collections.Generic;
using DataVectorBaseItems;
using DataVectorInterfaces;
using ParamObj;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class ChangeNotificationTests
    {
        [Fact]
        public void NestedEditsRaiseTheEndEventOnceAtTheOutermostEnd()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            int Starts = 0;
            int Ends = 0;
            Curve.OnStartDataVectorChangeHandler += (DataVector, Info) => Starts++;
            Curve.OnEndDataVectorChangeHandler += (DataVector, Info) => Ends++;

            Curve.StartObjectChange();
            Curve.StartObjectChange();
            Curve.EndObjectChange();
            Assert.Equal(0, Ends);
            Curve.EndObjectChange();
            Assert.Equal(1, Ends);
            // Both starts raised the start event, but only the outermost end raised the end event.
            Assert.Equal(2, Starts);

            // An extra end raises again but leaves no open count behind for the next edit.
            Curve.EndObjectChange();
            Curve.StartObjectChange();
            Curve.EndObjectChange();
            // The three end events are one from the nested pair, one from the unmatched end and
            // one from the new pair.
            Assert.Equal(3, Ends);
        }

        [Fact]
        public void AnnotationChangesReachTheCurveAsOneAnnotationChangeCarryingTheChild()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            AnnotationObjectsHolder Holder = TestCurves.Holder(Curve);
            List<object> Infos = new List<object>();
            Curve.OnEndDataVectorChangeHandler += (DataVector, Info) => Infos.Add(Info);

            TestCurves.AddText(Holder, "Peak");
            // Adding a text raises exactly one end event. Its info is "Annotation", the sender is
            // the holder, and the text's own event is wrapped as the child.
            ChangeEventArgs Change = Assert.IsType<ChangeEventArgs>(Assert.Single(Infos));
            Assert.Equal("Annotation", Change.ChangeInfo);
            Assert.Same(Holder, Change.SendingObject);
            Assert.IsType<ChangeEventArgs>(Change.ChildChangeEvent);

            AnnotationDataText Text = (AnnotationDataText)Holder.AnnotationByIndex(0);
            // ChangeInfo set before the edit becomes the info of the innermost event. It is reset
            // to null once the outer EndChange has run.
            Text.ChangeInfo = "Text";
            Text.StartChange();
            Text.StartChange();
            Text.EndChange();
            Assert.Single(Infos);
            Text.EndChange();
            Assert.Equal(2, Infos.Count);
            Assert.Null(Text.ChangeInfo);
            // The chain runs from the curve event to the holder event "AnnotationChange", which is
            // sent by the text, and then to the text's own event carrying "Text".
            ChangeEventArgs HolderChange = (ChangeEventArgs)((ChangeEventArgs)Infos[1]).ChildChangeEvent;
            Assert.Equal("AnnotationChange", HolderChange.ChangeInfo);
            Assert.Same(Text, HolderChange.SendingObject);
            Assert.Equal("Text", ((ChangeEventArgs)HolderChange.ChildChangeEvent).ChangeInfo);
        }

        [Fact]
        public void SignatureChangeRaisesTheEndEventOnlyOutsideAnOpenEdit()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            int Ends = 0;
            Curve.OnEndDataVectorChangeHandler += (DataVector, Info) => Ends++;

            Curve.SignatureObjectList.Add(new SignatureInfo { Meaning = "First" });
            Assert.Equal(1, Ends);
            Curve.StartObjectChange();
            Curve.SignatureObjectList.Add(new SignatureInfo { Meaning = "Second" });
            // Inside an open edit the add raises nothing. The closing EndObjectChange then raises
            // a single end event.
            Assert.Equal(1, Ends);
            Curve.EndObjectChange();
            Assert.Equal(2, Ends);
        }
    }
}

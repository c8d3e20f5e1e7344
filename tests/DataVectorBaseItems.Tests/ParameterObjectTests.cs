/*
 * Checks the parameter object manager behind a curve. Objects are found by full type name, and a
 * curve reports its annotation holder as its only sub-component. CopyTo replaces the target's
 * contents with clones, and lookup returns the first object of a type. The manager's IList
 * behaviour is also checked: reads at out-of-range indexes return null, writes there are ignored,
 * and the enumerator walks the live list, so items added during a walk are visited.
 */
using System.Collections;
using DataVectorBaseItems;
using ParamObj;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class ParameterObjectTests
    {
        [Fact]
        public void CurveReportsItsParameterObjectsFoundByFullTypeName()
        {
            GeneralContinuousDataVector Curve = new GeneralContinuousDataVector();
            IParamObjectManager Manager;

            Assert.True(Curve.GetParamManager(out Manager));
            object Holder = Curve.GetParamObjectByName("DataVectorBaseItems.AnnotationObjectsHolder");
            Assert.IsType<AnnotationObjectsHolder>(Holder);
            Assert.Same(Holder, Manager.GetParamObjectByName("DataVectorBaseItems.AnnotationObjectsHolder"));
            // A type name without its namespace finds nothing.
            Assert.Null(Curve.GetParamObjectByName("AnnotationObjectsHolder"));
            Assert.Same(Holder, Assert.Single(Curve.SubComponents));
            Assert.Empty(((IReportable)Holder).SubComponents);
        }

        [Fact]
        public void CopyReplacesTheTargetsObjectsWithClonesAndTheFirstOfATypeIsFound()
        {
            ParameterObjectManager Source = new ParameterObjectManager();
            IList SourceList = Source;
            SourceList.Add(new OriginalDataPO { Title = "First" });
            SourceList.Add(new OriginalDataPO { Title = "Second" });
            ParameterObjectManager Target = new ParameterObjectManager();
            ((IList)Target).Add(new ChangeItem());

            Assert.True(Source.CopyTo(Target));
            IList TargetList = Target;
            Assert.Equal(2, TargetList.Count);
            Assert.NotSame(SourceList[0], TargetList[0]);
            // The target holds two OriginalDataPO objects, and lookup returns the first.
            Assert.Equal("First", ((OriginalDataPO)Target.GetParamObjectByName("DataVectorBaseItems.OriginalDataPO")).Title);
            Assert.Null(Target.GetParamObjectByName("DataVectorBaseItems.ChangeItem"));

            IParamObjectManager Clone;
            Assert.True(Source.CloneTo(out Clone));
            Assert.Equal("Second", ((OriginalDataPO)((IList)Clone)[1]).Title);
        }

        [Fact]
        public void ListForgivesOutOfRangeIndexesAndItsEnumeratorWalksTheLiveList()
        {
            IList List = new ParameterObjectManager();
            ChangeItem A = new ChangeItem();
            ChangeItem B = new ChangeItem();
            ChangeItem C = new ChangeItem();

            Assert.Equal(0, List.Add(A));
            List.Insert(0, B);
            Assert.Equal(1, List.IndexOf(A));
            // Index 2 lies past the two items, so the read returns null instead of throwing.
            Assert.Null(List[2]);
            // A write at index 5 is dropped, and C is not added.
            List[5] = C;
            Assert.False(List.Contains(C));
            List[1] = C;
            Assert.Same(C, List[1]);

            IEnumerator Walker = List.GetEnumerator();
            // Before the first MoveNext, Current is null.
            Assert.Null(Walker.Current);
            Assert.True(Walker.MoveNext());
            Assert.Same(B, Walker.Current);
            // A is added after the walk started, so the walk visits B, C and then A.
            List.Add(A);
            Assert.True(Walker.MoveNext());
            Assert.True(Walker.MoveNext());
            Assert.Same(A, Walker.Current);
            Assert.False(Walker.MoveNext());
            // After the end, Current is null again, and Reset restarts the walk at B.
            Assert.Null(Walker.Current);
            Walker.Reset();
            Assert.True(Walker.MoveNext());
            Assert.Same(B, Walker.Current);

            List.Remove(B);
            // Removing B leaves C and A. RemoveAt(0) then removes C, leaving only A.
            List.RemoveAt(0);
            object[] Items = new object[1];
            List.CopyTo(Items, 0);
            Assert.Same(A, Items[0]);
            Assert.Equal(1, List.Count);
        }
    }
}

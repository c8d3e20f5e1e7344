/*
 * Tests for the signature list. They cover the placeholder entry an empty list reports, which
 * edits raise the change event and with which owning curve, how copying and cloning duplicate
 * entries, and how the enumerator restarts.
 */
using System.Collections.Generic;
using DataVectorBaseItems;
using DataVectorInterfaces;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class SignatureTests
    {
        [Fact]
        public void EmptyListShowsOneDefaultUnsignedEntryButEnumeratesNone()
        {
            // For an empty list, Count and the indexer report one placeholder entry, but
            // enumeration walks only real entries, so Walked stays 0. Index 1 is past that
            // placeholder and gives null rather than throwing.
            SignatureObjectList List = new SignatureObjectList();
            int Walked = 0;
            foreach (SignatureInfo Signature in List)
            {
                Walked++;
            }

            Assert.Equal(0, Walked);
            Assert.Equal(1, List.Count);
            Assert.Equal("Signature: Not Signed", List[0].Meaning);
            Assert.Equal((int)SignatureStatusTypes.UNSAVED_UNSIGNED, List[0].Status);
            Assert.Null(List[1]);
        }

        [Fact]
        public void EveryEditRaisesTheChangeEventWithTheCurve()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            ISignatureObjectList List = Curve.SignatureObjectList;
            List<IDataVector> Parents = new List<IDataVector>();
            List.OnSignatureChange += DataVector => Parents.Add(DataVector);
            SignatureInfo A = new SignatureInfo { Meaning = "A" };
            SignatureInfo B = new SignatureInfo { Meaning = "B" };
            SignatureInfo C = new SignatureInfo { Meaning = "C" };

            // Trace: Add gives [A], Insert gives [B, A], and setting index 1 gives [B, C]. Index 5
            // is past the end, so it stores nothing and raises no event, which leaves three
            // events.
            List.Add(A);
            List.Insert(0, B);
            List[1] = C;
            List[5] = A;
            Assert.Equal(3, Parents.Count);
            Assert.Same(B, List[0]);
            Assert.Same(C, List[1]);
            // A was overwritten, so Remove finds nothing and returns false, yet the event count
            // still rises to four.
            Assert.False(List.Remove(A));
            Assert.Equal(4, Parents.Count);
            List.RemoveAt(0);
            Assert.Same(C, List[0]);
            Assert.Equal(1, List.Count);
            Assert.Equal(5, Parents.Count);
            // Each event passes the curve that owns the list, not the list itself.
            Assert.All(Parents, Parent => Assert.Same(Curve, Parent));
        }

        [Fact]
        public void CopyAndCloneHoldNewEntriesWithTheSameValues()
        {
            SignatureObjectList Source = new SignatureObjectList();
            SignatureInfo Signed = new SignatureInfo { Filename = "a.sig", Meaning = "Approved", Status = 2 };
            Source.Add(Signed);
            SignatureObjectList Target = new SignatureObjectList();
            Target.Add(new SignatureInfo { Meaning = "Old" });
            Target.Add(new SignatureInfo { Meaning = "Older" });
            int Changes = 0;
            Target.OnSignatureChange += DataVector => Changes++;

            // CopyTo replaces the two old target entries with new objects holding the source
            // values, and the target raises its event twice during the copy.
            Assert.True(Source.CopyTo(Target));
            Assert.Equal(1, Target.Count);
            Assert.NotSame(Signed, Target[0]);
            Assert.Equal("a.sig", Target[0].Filename);
            Assert.Equal("Approved", Target[0].Meaning);
            Assert.Equal(2, Target[0].Status);
            Assert.Equal(2, Changes);

            ISignatureObjectList Clone;
            Assert.True(Source.CloneTo(out Clone));
            Assert.Equal("Approved", Clone[0].Meaning);
            IDataVector Parent = new GeneralXYPairDataVector();
            Clone.OnSignatureChange += DataVector => Parent = DataVector;
            // The clone belongs to no curve, so its Clear raises the event with a null parent,
            // which overwrites the non-null starting value.
            Clone.Clear();
            Assert.Null(Parent);
        }

        [Fact]
        public void ResetStartsTheWalkAgainAtTheFirstSignature()
        {
            SignatureObjectList List = new SignatureObjectList();
            SignatureInfo First = new SignatureInfo { Meaning = "First" };
            List.Add(First);
            List.Add(new SignatureInfo { Meaning = "Second" });
            IEnumerator<SignatureInfo> Walker = List.GetEnumerator();

            Walker.MoveNext();
            Walker.MoveNext();
            // Reset after passing both entries must put the walk back before the first entry.
            Walker.Reset();

            Assert.True(Walker.MoveNext());
            Assert.Same(First, Walker.Current);
        }
    }
}

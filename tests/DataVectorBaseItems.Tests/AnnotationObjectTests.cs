/*
 * Tests annotation objects through reflection and direct use. Each annotation kind is filled with
 * changed values, cloned, and compared member by member. Further tests cover where a floating
 * read-only text clone is placed, the write-once rule of read-only text, the flag bits behind the
 * simple-text booleans, and the shared font pool. The helper Changed returns a value that differs
 * from the current one, so a clone that kept its defaults fails the comparison.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DataVectorBaseItems;
using DataVectorInterfaces;
using NorleriaDefines;
using ParamObj;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class AnnotationObjectTests
    {
        /// <summary>
        /// A value of the given type that differs from Current.
        /// </summary>
        private static object Changed(Type Kind, object Current)
        {
            if (Kind == typeof(bool))
            {
                // Negating the current value always gives a different bool. Current is not null
                // here, because a bool property returns a boxed value.
                return !(bool)Current;
            }
            if (Kind == typeof(string))
            {
                return "Changed";
            }
            if (Kind == typeof(Color))
            {
                return Color.Red;
            }
            if (Kind == typeof(Guid))
            {
                return Guid.NewGuid();
            }
            if (Kind == typeof(Image))
            {
                // Images are compared only by size later, so any new bitmap is enough.
                return new Bitmap(3, 2);
            }
            if (Kind.IsEnum)
            {
                Array Values = Enum.GetValues(Kind);
                object Last = Values.GetValue(Values.Length - 1);
                // The helper takes the last declared value, or the first if Current already is the
                // last. For example, with values A, B and C and Current C, the result is A. An
                // enum with a single value returns that same value.
                return Last.Equals(Current) ? Values.GetValue(0) : Last;
            }
            // The numeric fallback adds 3 to Current read as a double and converts back. A null
            // Current, used for list elements, starts from 0, so an int element becomes 3. Any
            // type not handled above must accept Convert.ChangeType.
            return Convert.ChangeType(Convert.ToDouble(Current ?? 0) + 3, Kind);
        }

        [Fact]
        public void CloneOfEachKindCopiesEveryMemberButTheId()
        {
            // These are the eight annotation kinds, each checked in turn.
            IAnnotationObject[] Sources = { new AnnotationDataText(), new AnnotationDataSimpleText(), new AnnotationDataShape(), new AnnotationLineShape(),
                new AnnotationDataImage(), new AnnotationAttributeText(), new AnnotationMultiRect(), new AnnotationPeakSticks() };

            foreach (IAnnotationObject Source in Sources)
            {
                // Only public properties are listed. Members declared on ParamObject and members
                // of type Font are skipped. AnnotationID is skipped because a clone gets a new ID,
                // as the second test asserts.
                PropertyInfo[] Properties = Source.GetType().GetProperties()
                    .Where(Property => Property.DeclaringType != typeof(ParamObject) && Property.Name != "AnnotationID" && Property.PropertyType != typeof(Font))
                    .ToArray();
                foreach (PropertyInfo Property in Properties)
                {
                    object Value = Property.GetValue(Source, null);
                    // A list member is changed by adding one element of its generic argument type,
                    // so the list object on the source stays the same.
                    if (Value is IList)
                    {
                        ((IList)Value).Add(Changed(Property.PropertyType.GetGenericArguments()[0], null));
                    }
                    else
                    {
                        // Every listed non-list property must have a public setter, or SetValue
                        // throws.
                        Property.SetValue(Source, Changed(Property.PropertyType, Value), null);
                    }
                }

                IAnnotationObject Clone;
                Assert.True(Source.CloneTo(out Clone));
                Assert.IsType(Source.GetType(), Clone);
                foreach (PropertyInfo Property in Properties)
                {
                    object Expected = Property.GetValue(Source, null);
                    object Actual = Property.GetValue(Clone, null);
                    if (Expected is IList)
                    {
                        // Each list must be a separate instance with equal contents in the same
                        // order, so a clone that shared the list would fail here.
                        Assert.NotSame(Expected, Actual);
                        Assert.Equal(((IList)Expected).Cast<object>().ToList(), ((IList)Actual).Cast<object>().ToList());
                    }
                    else if (Expected is Image)
                    {
                        // Images are compared only by their size.
                        Assert.Equal(((Image)Expected).Size, ((Image)Actual).Size);
                    }
                    else
                    {
                        // object.Equals compares boxed values by value. The message names the kind
                        // and the member that differ.
                        Assert.True(Equals(Expected, Actual), Source.GetType().Name + "." + Property.Name + " was not copied");
                    }
                }
            }
        }

        [Fact]
        public void CloneOfFloatingReadOnlyTextKeepsItsPlacementAndStaysReadOnly()
        {
            AnnotationObjectsHolder Holder = new AnnotationObjectsHolder();
            // This call makes a floating, non-editable text "Fixed" at proportions 0.25 and 0.75,
            // as the asserts below confirm.
            Holder.AddTextObject(1, 2, 3, "Fixed", false, true, Color.Black, "Tahoma", FontStyle.Regular, 10, true, 0, AxisTypes.Y1Axis, true, 0.25, 0.75, false);
            AnnotationDataText Source = (AnnotationDataText)Holder.AnnotationByIndex(0);
            IAnnotationObject Copy;

            Source.CloneTo(out Copy);
            AnnotationDataText Clone = (AnnotationDataText)Copy;
            // The clone is read-only and already holds text, so this assignment is ignored and
            // "Fixed" stays.
            Clone.Text = "Changed";

            Assert.True(Clone.Floating);
            Assert.Equal(0.25, Clone.XProportion);
            Assert.Equal(0.75, Clone.YProportion);
            Assert.False(Clone.EditableText);
            Assert.Equal("Fixed", Clone.Text);
            // The clone receives its own new ID.
            Assert.NotEqual(Source.AnnotationID, Clone.AnnotationID);
        }

        [Fact]
        public void ReadOnlyTextCanBeSetOnlyWhileEmpty()
        {
            AnnotationDataText Text = new AnnotationDataText();
            Text.EditableText = false;
            // The text starts empty, so this first assignment is accepted even though editing is
            // off. The next assignment is dropped.
            Text.Text = "First";
            Text.Text = "Second";
            Assert.Equal("First", Text.Text);
            Text.EditableText = true;
            Text.Text = "Third";
            Assert.Equal("Third", Text.Text);
        }

        [Fact]
        public void SimpleTextFlagsUseTheBitsOfSimpleTextClassItems()
        {
            AnnotationDataSimpleText Text = new AnnotationDataSimpleText();
            // Only the Selected bit is set at this point. AttachToCurve reads true because it is
            // the inverse of the NoLine bit, as the expected flags below show.
            Text.AnnotationClass = (ushort)SimpleTextClassItems.Selected;
            Assert.True(Text.AttachToCurve);
            Assert.False(Text.HasBaseline);

            Text.AttachToCurve = false;
            Text.HasBaseline = true;
            Text.HasAreaMarks = true;
            Text.HasHeightMarks = true;
            // Clearing AttachToCurve sets NoLine, each other boolean sets its own bit, and
            // Selected is kept.
            Assert.Equal(SimpleTextClassItems.Selected | SimpleTextClassItems.NoLine | SimpleTextClassItems.HasBaseline
                | SimpleTextClassItems.HasAreaMarks | SimpleTextClassItems.HasHeightMark, (SimpleTextClassItems)Text.AnnotationClass);

            Text.HasBaseline = false;
            // Writing the same value twice must not toggle the bit back, so each setter sets or
            // clears its bit rather than flipping it.
            Text.HasBaseline = false;
            Text.AttachToCurve = true;
            Text.AttachToCurve = true;
            Text.HasAreaMarks = false;
            // Only HasHeightMark survives beside Selected, because HasAreaMarks was cleared and
            // NoLine was removed when AttachToCurve was set.
            Assert.Equal(SimpleTextClassItems.Selected | SimpleTextClassItems.HasHeightMark, (SimpleTextClassItems)Text.AnnotationClass);
            Assert.True(Text.HasHeightMarks);
        }

        [Fact]
        public void AnnotationFontsComeFromTheSharedPool()
        {
            AnnotationDataText Text = new AnnotationDataText();
            AnnotationAttributeText Attribute = new AnnotationAttributeText();
            Font First = Text.AnnotationFont;

            // Two different annotation kinds that both use the default font get the same Font
            // instance.
            Assert.Same(First, Attribute.AnnotationFont);
            Text.Font_Size = 12;
            // A new size yields a different pooled instance, here with size 12.
            Assert.NotSame(First, Text.AnnotationFont);
            Assert.Equal(12, Text.AnnotationFont.Size);

            AnnotationDataSimpleText Simple = new AnnotationDataSimpleText();
            // Assigning a Font splits it into the name, style and size members read below.
            Simple.AnnotationFont = new Font(FontFamily.GenericSerif, 8, FontStyle.Bold);
            Assert.Equal(FontFamily.GenericSerif.Name, Simple.Font_Name);
            Assert.Equal(FontStyle.Bold, Simple.Font_Style);
            Assert.Equal(8, Simple.Font_Size);
        }
    }
}

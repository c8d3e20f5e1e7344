using System.Drawing;
using DataVectorBaseItems;
using NorleriaDefines;

namespace DataVectorBaseItems.Tests
{
    /// <summary>
    /// Shared steps of the tests: a curve's annotation holder, and a plain text annotation.
    /// </summary>
    internal static class TestCurves
    {
        public static AnnotationObjectsHolder Holder(BaseDataVectorObject Curve)
        {
            return (AnnotationObjectsHolder)Curve.GetParamObjectByName("DataVectorBaseItems.AnnotationObjectsHolder");
        }

        public static void AddText(AnnotationObjectsHolder Holder, string Text)
        {
            Holder.AddTextObject(1, 2, 3, Text, false, true, Color.Black, "Tahoma", FontStyle.Regular, 10, true, 0, AxisTypes.Y1Axis);
        }
    }
}

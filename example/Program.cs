/*
 * Builds a curve, adds one text annotation through its holder, clones the curve and then reads
 * everything from the clone rather than the source. The printout therefore shows what the copy
 * carried over: title, X and Y arrays, the annotation and an axis lookup.
 */
using System;
using System.Drawing;
using DataVectorBaseItems;
using DataVectorInterfaces;
using NorleriaDefines;

namespace Example
{
    /// <summary>
    /// Makes a sine curve, annotates it, clones it and prints what the clone holds.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            GeneralXYPairDataVector Curve = new GeneralXYPairDataVector();
            Curve.CreateNewCurve(5, 0, Math.PI, 2, "Example");

            // The holder is fetched by its namespace-qualified type name and cast; the clone's
            // holder is fetched the same way below.
            AnnotationObjectsHolder Holder = (AnnotationObjectsHolder)Curve.GetParamObjectByName("DataVectorBaseItems.AnnotationObjectsHolder");
            Holder.AddTextObject(Math.PI / 2, Math.PI / 2, 2, "Peak", false, true, Color.Black, "Tahoma", FontStyle.Regular, 10, true, 0, AxisTypes.Y1Axis);

            IDataVector Copy;
            // CloneTo hands back an IDataVector, so it is cast to the concrete type to reach
            // GetDataByType and Title.
            Curve.CloneTo(out Copy);
            GeneralXYPairDataVector Clone = (GeneralXYPairDataVector)Copy;

            double[] XValues;
            double[] YValues;
            IVectorAxis XAxis;
            int Index;
            Clone.GetDataByType(DimensionTypes.X, out XValues);
            Clone.GetDataByType(DimensionTypes.Y, out YValues);
            Clone.GetAxisByType(DimensionTypes.X, out XAxis);
            XAxis.PositionToIndex(1.6, out Index);
            AnnotationObjectsHolder CloneHolder = (AnnotationObjectsHolder)Clone.GetParamObjectByName("DataVectorBaseItems.AnnotationObjectsHolder");

            Console.WriteLine("Title: " + Clone.Title);
            for (int i = 0; i < XValues.Length; i++)
            {
                Console.WriteLine("X = {0:F4}  Y = {1:F4}", XValues[i], YValues[i]);
            }
            // The first annotation is cast to AnnotationDataText; if it were another kind the cast
            // would throw InvalidCastException.
            Console.WriteLine("Annotation: " + ((AnnotationDataText)CloneHolder.AnnotationByIndex(0)).Text);
            Console.WriteLine("X index nearest 1.6: " + Index);
        }
    }
}

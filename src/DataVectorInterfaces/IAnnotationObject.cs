/*
 * Gives each annotation an ID, a kind, a style class and a stacking order, and copies it into a
 * new or an existing object.
 */
using System;

namespace DataVectorInterfaces
{
    /// <summary>
    /// One annotation of a chart.
    /// </summary>
    public interface IAnnotationObject
    {
        Guid AnnotationID { get; set; }
        AnnotationTypes AnnotationType { get; set; }
        int StyleClass { get; set; }
        int ZOrder { get; set; }
        bool CloneTo(out IAnnotationObject AnnotData);
        bool CopyTo(IAnnotationObject AnnotData);
    }
}

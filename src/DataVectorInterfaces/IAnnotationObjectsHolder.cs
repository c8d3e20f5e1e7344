namespace DataVectorInterfaces
{
    /// <summary>
    /// Holds the annotations of a curve.
    /// </summary>
    public interface IAnnotationObjectsHolder
    {
    }
}

using System;

namespace ParamObj
{
    /// <summary>
    /// Marks a field that is kept with its object but is not a user parameter; DeepCopyUtil
    /// copies it as well.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PersistOnlyAttribute : Attribute
    {
    }
}

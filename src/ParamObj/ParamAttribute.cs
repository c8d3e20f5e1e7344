using System;

namespace ParamObj
{
    /// <summary>
    /// Marks a field or property as a parameter of its object: DeepCopyUtil copies it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ParamAttribute : Attribute
    {
    }
}

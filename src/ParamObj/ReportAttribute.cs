using System;

namespace ParamObj
{
    /// <summary>
    /// Marks a property that belongs in a report of its object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ReportAttribute : Attribute
    {
    }
}

using System;

namespace NorleriaDefines
{
    /// <summary>
    /// Marks a class that the application can load as a plug-in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NorleriaPluginAttribute : Attribute
    {
    }
}

using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace NorleriaUtilities
{
    /// <summary>
    /// Reports caught exceptions on standard error.
    /// </summary>
    public static class Logging
    {
        /// <summary>
        /// Called inside a catch: names the method that caught the exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogException()
        {
            MethodBase Caller = new StackFrame(1).GetMethod();
            Console.Error.WriteLine("An exception was caught in " + Caller.DeclaringType.FullName + "." + Caller.Name);
        }
    }
}

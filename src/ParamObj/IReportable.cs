using System.Collections.ObjectModel;

namespace ParamObj
{
    /// <summary>
    /// An object that can be reported, together with the parts it is made of.
    /// </summary>
    public interface IReportable
    {
        ReadOnlyCollection<IReportable> SubComponents { get; }
    }
}

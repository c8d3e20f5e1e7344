using System;

namespace DataVectorInterfaces
{
    /// <summary>
    /// One entry of a curve's history, with the command that made the change.
    /// </summary>
    public interface IChangeItem
    {
        string Description { get; set; }
        string FullDescription { get; set; }
        DateTime ItemTime { get; set; }
        string OperatorName { get; set; }
        string CommandXML { get; set; }
        bool ViewItem { get; set; }
    }
}

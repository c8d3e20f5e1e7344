using DataVectorInterfaces;

namespace CommandInterfaces
{
    /// <summary>
    /// The calling application, as the replay of a curve's history sees it.
    /// </summary>
    public interface IAppContext
    {
        IMacroContext MacroContext { get; }
        IContainerContext ContainerContext { get; }
    }
}

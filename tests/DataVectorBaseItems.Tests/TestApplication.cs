using System.Xml.Linq;
using CommandInterfaces;
using DataVectorBaseItems;
using DataVectorInterfaces;

namespace DataVectorBaseItems.Tests
{
    /// <summary>
    /// The calling application as a replay sees it: one active container, and commands made from
    /// XML such as &lt;Scale Factor="2"/&gt;; any other XML makes no command.
    /// </summary>
    internal class TestApplication : IAppContext, IMacroContext, IContainerContext
    {
        private IDataContainer m_ActiveContainer = new BaseDataContainer();

        public IMacroContext MacroContext
        {
            get { return this; }
        }

        public IContainerContext ContainerContext
        {
            get { return this; }
        }

        public IDataContainer GetActiveContainer()
        {
            return m_ActiveContainer;
        }

        public void SetActiveContainer(IDataContainer Container)
        {
            m_ActiveContainer = Container;
        }

        public ICommandInterface CreateInitializedCommand(string CommandXML)
        {
            XElement Command = XElement.Parse(CommandXML);
            return Command.Name == "Scale" ? new ScaleCommand((double)Command.Attribute("Factor")) : null;
        }
    }
}

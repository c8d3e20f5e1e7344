namespace CommandInterfaces
{
    /// <summary>
    /// Makes commands from the XML that a history entry holds.
    /// </summary>
    public interface IMacroContext
    {
        ICommandInterface CreateInitializedCommand(string CommandXML);
    }
}

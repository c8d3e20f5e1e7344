namespace CommandInterfaces
{
    /// <summary>
    /// How a command runs.
    /// </summary>
    public enum RunModes
    {
        Silent,
    }
}

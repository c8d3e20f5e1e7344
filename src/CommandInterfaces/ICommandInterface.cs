namespace CommandInterfaces
{
    /// <summary>
    /// A command of the application, ready to run.
    /// </summary>
    public interface ICommandInterface
    {
        bool Run(RunModes Mode, object AppContext);
    }
}

namespace DataVectorInterfaces
{
    /// <summary>
    /// Knows which container of the application is active.
    /// </summary>
    public interface IContainerContext
    {
        IDataContainer GetActiveContainer();
        void SetActiveContainer(IDataContainer Container);
    }
}

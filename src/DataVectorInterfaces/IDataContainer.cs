namespace DataVectorInterfaces
{
    /// <summary>
    /// A container of curves; a replayed command finds its curve here.
    /// </summary>
    public interface IDataContainer
    {
        void AddDataHolder(DataVectorHolder Holder, bool Notify);
        DataVectorHolder GetDataHolder(int Index);
    }
}

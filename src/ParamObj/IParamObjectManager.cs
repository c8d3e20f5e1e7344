namespace ParamObj
{
    /// <summary>
    /// Holds the parameter objects attached to an item.
    /// </summary>
    public interface IParamObjectManager
    {
        bool CopyTo(IParamObjectManager Obj);
        bool CloneTo(out IParamObjectManager Obj);
        object GetParamObjectByName(string ObjectName);
    }
}

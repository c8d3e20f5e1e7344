namespace ParamObj
{
    /// <summary>
    /// An item that gives access to its parameter objects.
    /// </summary>
    public interface IParamObjectList
    {
        bool GetParamManager(out IParamObjectManager ParamObjectManager);
        object GetParamObjectByName(string ObjectName);
    }
}

namespace DataVectorInterfaces
{
    /// <summary>
    /// An item read from or written to a file.
    /// </summary>
    public interface IFileInformation
    {
        string FileName { get; set; }
    }
}

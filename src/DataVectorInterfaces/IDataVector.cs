using System;
using System.Collections.Generic;

namespace DataVectorInterfaces
{
    /// <summary>
    /// A curve: its axes, its history, its signatures and the original it was made from.
    /// </summary>
    public interface IDataVector
    {
        string Title { get; set; }
        DateTime Time { get; set; }
        bool HasChanged { get; set; }
        int NumberOfAxes { get; set; }
        List<IChangeItem> ChangeList { get; }
        ISignatureObjectList SignatureObjectList { get; }
        IDataVector OriginalData { get; set; }
        bool GetAxisByIndex(int Index, out IVectorAxis VectorAxis);
        void SetAxisByIndex(int Index, IVectorAxis axisObject);
        bool CloneTo(out IDataVector Obj);
    }
}

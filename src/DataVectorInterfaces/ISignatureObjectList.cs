using System.Collections.Generic;

namespace DataVectorInterfaces
{
    /// <summary>
    /// The signatures of a curve; every change is reported.
    /// </summary>
    public interface ISignatureObjectList : IList<SignatureInfo>
    {
        bool CopyTo(ISignatureObjectList Obj);
        bool CloneTo(out ISignatureObjectList Obj);
        event SignatureChangeHandler OnSignatureChange;
    }
}

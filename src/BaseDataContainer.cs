using System.Collections.Generic;
using DataVectorInterfaces;

namespace DataVectorBaseItems
{
    /// <summary>
    /// Keeps curve holders in the order they are added. It has no listeners, so Notify has
    /// nobody to tell.
    /// </summary>
    public class BaseDataContainer : IDataContainer
    {
        private List<DataVectorHolder> m_Holders = new List<DataVectorHolder>();

        public void AddDataHolder(DataVectorHolder Holder, bool Notify)
        {
            m_Holders.Add(Holder);
        }

        /// <summary>
        /// Null when Index is out of range.
        /// </summary>
        public DataVectorHolder GetDataHolder(int Index)
        {
            if (Index >= 0 && Index < m_Holders.Count)
            {
                return m_Holders[Index];
            }
            return null;
        }
    }
}

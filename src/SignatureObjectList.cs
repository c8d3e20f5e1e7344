/*
 * Holds an ordered list of signature records for a parent data vector and raises
 * OnSignatureChange, passing that parent, after each insert, removal, in-range assignment, add or
 * clear. When nothing is stored, the list presents one placeholder record: Count reports 1 and the
 * indexer returns a fresh unsigned default at index 0. CopyTo, Contains, IndexOf and the
 * enumerator work only on the records actually stored. CopyTo and CloneTo copy field by field into
 * new SignatureInfo objects, so a copy does not share record instances with its source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataVectorInterfaces;

namespace DataVectorBaseItems
{
    public class SignatureObjectList : ISignatureObjectList
    {
        /// <summary>
        /// Passed as the argument of every OnSignatureChange call; stays null when the list is
        /// built with the parameterless constructor, as CloneTo does.
        /// </summary>
        public IDataVector m_Parent;

        public const string m_UnsavedSigMeaning = "Signature: Data is not saved";
        /// <summary>
        /// Meaning text given to the placeholder record returned for an empty list.
        /// </summary>
        public const string m_DefaultSigMeaning = "Signature: Not Signed";

        /// <summary>
        /// Stored records; may be empty even though Count never reports less than 1.
        /// </summary>
        private List<SignatureInfo> signatureObjects = new List<SignatureInfo>();
        public SignatureObjectList()
        {

        }

        public SignatureObjectList(IDataVector Parent)
        {
            m_Parent = Parent;
        }

        #region ISignatureObjectList Members

        /// <summary>
        /// Clears the target first, so its previous records are dropped, then appends a new
        /// SignatureInfo for each stored record with Filename, Meaning and Status copied. The
        /// target's own Clear and Add may raise its change event once, plus once per record. The
        /// placeholder is not copied, and a null target is skipped while still returning true.
        /// </summary>
        public bool CopyTo(ISignatureObjectList Obj)
        {
            if (Obj != null)
            {
                SignatureInfo Temp = new SignatureInfo();

                Obj.Clear();
                foreach (SignatureInfo SigInfo in signatureObjects)
                {
                    Temp = new SignatureInfo();
                    Temp.Filename = SigInfo.Filename;
                    Temp.Meaning = SigInfo.Meaning;
                    Temp.Status = SigInfo.Status;
                    Obj.Add(Temp);
                }
            }

            return true;
        }

        /// <summary>
        /// The clone has no parent, so change events it raises later pass null.
        /// </summary>
        public bool CloneTo(out ISignatureObjectList Obj)
        {
            Obj = new SignatureObjectList();
            CopyTo(Obj);
            return true;
        }

        #endregion

        #region IList<SignatureInfo> Members

        /// <summary>
        /// Handlers receive m_Parent rather than this list.
        /// </summary>
        public event SignatureChangeHandler OnSignatureChange;

        public int IndexOf(SignatureInfo item)
        {
            return signatureObjects.IndexOf(item);
        }

        /// <summary>
        /// The event fires only after List.Insert succeeds; an index outside 0..stored count throws
        /// before any notification.
        /// </summary>
        public void Insert(int index, SignatureInfo item)
        {
            signatureObjects.Insert(index, item);
            if (OnSignatureChange != null)
            {
                OnSignatureChange(m_Parent);
            }

        }

        public void RemoveAt(int index)
        {
            signatureObjects.RemoveAt(index);
            if (OnSignatureChange != null)
            {
                OnSignatureChange(m_Parent);
            }
        }

        /// <summary>
        /// Out-of-range reads return null rather than throwing, except index 0 on an empty list,
        /// which yields a new placeholder on each call, so changes made to it are not kept. Writes
        /// outside the stored range are ignored without an event, so the placeholder slot cannot be
        /// assigned; Add stores a first record.
        /// </summary>
        public SignatureInfo this[int index]
        {
            get
            {
                if (index >= 0 && index < signatureObjects.Count)
                {
                    return signatureObjects[index];
                }
                else
                {
                    if (index == 0 && signatureObjects.Count == 0)
                    {
                        return new SignatureInfo() { Filename = "", Meaning = m_DefaultSigMeaning, Status = (int)SignatureStatusTypes.UNSAVED_UNSIGNED };
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                if (index >= 0 && index < signatureObjects.Count)
                {
                    signatureObjects[index] = value;
                    if (OnSignatureChange != null)
                    {
                        OnSignatureChange(m_Parent);
                    }
                }
            }
        }

        public void Add(SignatureInfo item)
        {
            signatureObjects.Add(item);
            if (OnSignatureChange != null)
            {
                OnSignatureChange(m_Parent);
            }
        }

        /// <summary>
        /// Raises the change event even when the list was already empty.
        /// </summary>
        public void Clear()
        {
            signatureObjects.Clear();
            if (OnSignatureChange != null)
            {
                OnSignatureChange(m_Parent);
            }
        }

        public bool Contains(SignatureInfo item)
        {
            return signatureObjects.Contains(item);
        }

        /// <summary>
        /// Copies only stored records; on an empty list nothing is written even though Count is 1.
        /// </summary>
        public void CopyTo(SignatureInfo[] array, int arrayIndex)
        {
            signatureObjects.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Reports at least 1 so callers looping 0..Count-1 through the indexer see the
        /// placeholder: 0 stored gives 1, and 3 stored gives 3.
        /// </summary>
        public int Count
        {
            get
            {
                int value = signatureObjects.Count;

                if (value > 0)
                {
                    return value;
                }
                else
                {
                    return 1;
                }
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The event fires whether or not the item was found; the return value tells which.
        /// </summary>
        public bool Remove(SignatureInfo item)
        {
            bool Response = signatureObjects.Remove(item);
            if (OnSignatureChange != null)
            {
                OnSignatureChange(m_Parent);
            }

            return Response;
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return new SignatureEnumerator(this);
        }

        public IEnumerator<SignatureInfo> GetEnumerator()
        {
            return new SignatureEnumerator(this);
        }

        /// <summary>
        /// Reads the owner's private list directly, so it reflects changes made to the list after
        /// it was created.
        /// </summary>
        private class SignatureEnumerator : IEnumerator<SignatureInfo>
        {
            private SignatureObjectList m_SignatureObjectList;

            private int m_Location = 0;

            public SignatureEnumerator(SignatureObjectList TheSignatureObjectList)
            {
                m_SignatureObjectList = TheSignatureObjectList;
                // just like d3d enumerators. ones begins before the beginning of the list
                // before performeing anything that get the pleasure to acces the elements
                // must perform MoveNext operation or Reset operation
                m_Location = -1;
            }

            public void Reset()
            {
                // Back before the first entry, as in the constructor, so the next MoveNext starts
                // at the first entry.
                m_Location = -1;
            }

            /// <summary>
            /// Returns null outside the stored range, including before the first MoveNext and after
            /// the last. The placeholder branch needs position 0 on an empty list, a position
            /// MoveNext never reports as valid.
            /// </summary>
            private SignatureInfo GetCurrent()
            {
                SignatureInfo Return = null;

                if (m_Location >= 0 && m_Location < m_SignatureObjectList.signatureObjects.Count)
                {
                    Return = m_SignatureObjectList.signatureObjects[m_Location];
                }
                else
                {
                    if (m_Location == 0 && m_SignatureObjectList.signatureObjects.Count == 0)
                    {
                        Return = new SignatureInfo() { Filename = "", Meaning = m_DefaultSigMeaning, Status = (int)SignatureStatusTypes.UNSAVED_UNSIGNED };
                    }
                }

                return Return;
            }


            public object Current
            {
                get
                {
                    return GetCurrent();
                }
            }

            SignatureInfo IEnumerator<SignatureInfo>.Current
            {
                get
                {
                    return GetCurrent();
                }
            }

            public void Dispose()
            {
            }

            /// <summary>
            /// Advances first, then checks against the stored count: with 2 records the calls
            /// return true, true, false, and an empty list returns false at once.
            /// </summary>
            public bool MoveNext()
            {
                bool Response = false;
                m_Location++;

                if (m_Location < m_SignatureObjectList.signatureObjects.Count)
                {
                    Response = true;
                }

                return Response;
            }
        }

        #endregion
    }
}

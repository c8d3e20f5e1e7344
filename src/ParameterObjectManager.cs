/*
 * Stores parameter objects in an ArrayList and exposes them through explicit IList, ICollection
 * and IEnumerable members, so callers must cast to those interfaces to add or enumerate.
 * GetParamObjectByName finds entries by the full name of their runtime type, and CopyTo fills
 * another manager with clones of every entry. A private enumerator walks the live list by index.
 */
using System;

using System.Collections;

using System.Windows.Forms;

using ParamObj;
using DataVectorInterfaces;


namespace DataVectorBaseItems
{
	public class ParameterObjectManager : IParamObjectManager, IList, ICollection, IEnumerable
	{
		private ArrayList parameterObjects = new ArrayList();

		public ParameterObjectManager()
			{
			}
		#region IParamObjectManager Members

		public bool CopyTo(IParamObjectManager Obj)
			{
			// A target of any other IParamObjectManager type is left untouched, yet true is still
			// returned.
			ParameterObjectManager TheNewObject = Obj as ParameterObjectManager;
			if (TheNewObject != null)
				{
				TheNewObject.parameterObjects.Clear();
				ParamObject tempObj = null;
				foreach ( object obj in this.parameterObjects)
					{
					// Every entry must be a ParamObject, or this cast throws; the target receives
					// clones and never shares instances with this manager.
					tempObj = ((ParamObject)obj).Clone() as ParamObject;
					TheNewObject.parameterObjects.Add(tempObj);
					}
				}
			return (true);
			}

		public bool CloneTo(out IParamObjectManager Obj)
			{
			Obj = new ParameterObjectManager();
			this.CopyTo(Obj);
			return(true);			
			}


		/// <summary>
		/// Compares against GetType().ToString(), the namespace-qualified type name. When two
		/// entries have the same type, the first one added is returned; null is returned if none
		/// match.
		/// </summary>
		public object GetParamObjectByName(string ObjectName)
			{
			object ret = null;
			foreach (object obj in parameterObjects)
				{
				if (obj.GetType().ToString().CompareTo(ObjectName) == 0)
					{
					ret = obj; 
					break;
					}
				}
			return ret;
			}


		#endregion






		#region IList Members

		int System.Collections.IList.Add(object value)
		{
			return parameterObjects.Add(value);
		}

		void System.Collections.IList.Clear()
		{
			parameterObjects.Clear();
		}

		bool System.Collections.IList.Contains(object value)
		{
			return parameterObjects.Contains(value);
		}

		int System.Collections.IList.IndexOf(object value)
		{
			return parameterObjects.IndexOf(value);
		}

		void System.Collections.IList.Insert(int index, object value)
		{
			parameterObjects.Insert(index, value);
		}

		bool System.Collections.IList.IsFixedSize
		{
			get
			{
				return false;
			}
		}

		bool System.Collections.IList.IsReadOnly
		{
			get
			{
				return false;
			}
		}

		void System.Collections.IList.Remove(object value)
		{
			parameterObjects.Remove(value);
		}

		void System.Collections.IList.RemoveAt(int index)
		{
			parameterObjects.RemoveAt(index);
		}

		/// <summary>
		/// An out-of-range index reads as null, and an out-of-range write is ignored, instead of
		/// throwing as ArrayList does.
		/// </summary>
		object System.Collections.IList.this[int index]
		{
			get
			{
				if (0 <= index && index < parameterObjects.Count) 
				{
					return parameterObjects[index];
				}
				return null;
			}
			set
			{
				if (0 <= index && index < parameterObjects.Count) 
				{
					parameterObjects[index] = value;
				}
			}
		}
		#endregion

		#region ICollection Members

		void System.Collections.ICollection.CopyTo(Array array, int index)
		{
			parameterObjects.CopyTo(array, index);
		}

		int System.Collections.ICollection.Count
		{
			get
			{
				return parameterObjects.Count;
			}
		}

		bool System.Collections.ICollection.IsSynchronized
		{
			get
			{
				return parameterObjects.IsSynchronized;
			}
		}

		object System.Collections.ICollection.SyncRoot
		{
			get
			{
				return parameterObjects.SyncRoot;
			}
		}
		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return new POEnumerator(this);
		}

		//enumerator
		private class POEnumerator : System.Collections.IEnumerator
		{
			private ParameterObjectManager m_ParameterObjectManager;
			private int m_Location;

			public POEnumerator(ParameterObjectManager TheParameterObjectManager)
			{
				m_ParameterObjectManager = TheParameterObjectManager;
				m_Location = -1;
			}

			public void Reset()
			{
				m_Location = -1;
			}

			public object Current
			{
				get
				{
					object ret = null;
					if (0 <= m_Location && m_Location < m_ParameterObjectManager.parameterObjects.Count)
					{
						ret = m_ParameterObjectManager.parameterObjects[m_Location];
					}
					return ret;
				}
			}


			/// <summary>
			/// Checks against the live count, so adding or removing entries during enumeration is
			/// not detected. Current yields null before the first MoveNext and after the end.
			/// </summary>
			public bool MoveNext()
			{
				bool ret = false;
				m_Location++;
				if (m_Location < m_ParameterObjectManager.parameterObjects.Count)
				{
					ret = true;
				}
				return ret;
			}
		}

		#endregion



	}
}

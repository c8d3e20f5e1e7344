/*
 * Holds a data vector made of a list of axes, together with a title, a time, a change history,
 * support vectors keyed by integer, parameter objects, signatures and a stored original vector.
 * Edits are bracketed by StartObjectChange and EndObjectChange. These keep a nesting count: the
 * start event is raised on every call, but the end event only when the count returns to zero, and
 * both carry m_ChangeInfo. The annotation holder registered in the constructor feeds its before
 * and after events into this bracket, and signature changes raise the end event when no bracket is
 * open. CopyTo fills another vector field by field and then rehooks its annotation events.
 * CreateDataAtChangeIndex rebuilds an intermediate state by replaying the first change items
 * against a clone of the original.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Collections.ObjectModel;
using NorleriaDefines;
using NorleriaUtilities;
using CommandInterfaces;
using DataVectorInterfaces;
using ParamObj;


namespace DataVectorBaseItems
	{
	public abstract class BaseDataVectorObject : ParamObject,IDataVector,IParamObjectList , IFileInformation
		{
		/// <summary>
		/// Default timestamp, kept until a caller assigns Time.
		/// </summary>
		private DateTime m_DateTime = new DateTime(1950,1,1,11,0,0);
		private string m_Title = "";
		private List<IChangeItem> m_ChangeList = new List<IChangeItem>();
		private List<IVectorAxis> m_AxisObjects = new List<IVectorAxis>();
		/// <summary>
		/// Holds the parameter objects. The constructor adds an annotation holder here, and CopyTo
		/// replaces the target's entries with clones.
		/// </summary>
		private IParamObjectManager paramObjectManager = new ParameterObjectManager();
		private object m_Tag;
		private string m_FileName = "";
		/// <summary>
		/// Depth of open StartObjectChange calls; the end event fires only when this drops back to
		/// zero.
		/// </summary>
		private int m_ChangeCount = 0;
		/// <summary>
		/// Vectors keyed by integer. CopyTo clones each one into the target, replacing any entry
		/// already under the same key.
		/// </summary>
		private Dictionary<int, IDataVector> m_SupportDataVectors = new Dictionary<int, IDataVector>();

		private ISignatureObjectList signatureObjectList;
		/// <summary>
		/// Payload passed to both change events; EndObjectChange resets it to null after the
		/// outermost end event has fired.
		/// </summary>
		private object m_ChangeInfo = null;
		/// <summary>
		/// Unprocessed source vector. OriginalData hands out clones of it and never this reference.
		/// </summary>
		private IDataVector m_OriginalDataVector;


		public abstract bool CloneTo(out IDataVector Obj);

		public BaseDataVectorObject()
			{
			// Created before its event is hooked at the end of the constructor, so a signature
			// change can reach the handler only after construction.
			signatureObjectList = new SignatureObjectList(this);
			AnnotationObjectsHolder aoh = new AnnotationObjectsHolder();
			aoh.BeforeParamObjChange += new ParamObject.ParamObjChangeHandler(AnnotHolder_OnStartChangeHandler);
			aoh.AfterParamObjChange += new ParamObject.ParamObjChangeHandler(AnnotHolder_OnEndChangeHandler);
			// The holder is stored only if the manager also works as an IList, which
			// ParameterObjectManager does.
			IList localList = paramObjectManager as IList;
			if (localList != null)
				{
				localList.Add(aoh);
				}

			signatureObjectList.OnSignatureChange += new SignatureChangeHandler(signatureObjectList_OnSignatureChange);
			}

		/// <summary>
		/// A signature edit made outside any open bracket is reported at once as a finished change;
		/// one made inside a bracket is left for the outer EndObjectChange to report. m_ChangeInfo
		/// is not reset on this path.
		/// </summary>
		void signatureObjectList_OnSignatureChange(IDataVector DataVector)
			{
			if (m_ChangeCount == 0 && OnEndDataVectorChangeHandler != null)
				{
				OnEndDataVectorChangeHandler(this, m_ChangeInfo);
				}

			}


		public void AnnotHolder_OnStartChangeHandler(object SendingParamObject, ChangeEventArgs e)
			{
			this.StartObjectChange();
			}

		/// <summary>
		/// Wraps the annotation's own arguments in an "Annotation" event, so listeners of the end
		/// event can tell which child object changed.
		/// </summary>
		public void AnnotHolder_OnEndChangeHandler(object SendingParamObject, ChangeEventArgs e)
			{
			ChangeEventArgs localChange = new ChangeEventArgs("Annotation");
			localChange.ChildChangeEvent = e;
			localChange.SendingObject = SendingParamObject;
			m_ChangeInfo = localChange;
			this.EndObjectChange();
			}

		/// <summary>
		/// Hooks this vector onto the annotation holder found by its full type name. CopyTo needs
		/// this: it replaces the target's parameter objects with clones, so the holder the target's
		/// constructor hooked is no longer in its list.
		/// </summary>
		private void UpdateEvents()
			{
			AnnotationObjectsHolder aoh = this.paramObjectManager.GetParamObjectByName("DataVectorBaseItems.AnnotationObjectsHolder") as AnnotationObjectsHolder;
			if ( aoh != null )
				{
				aoh.BeforeParamObjChange += new ParamObject.ParamObjChangeHandler(AnnotHolder_OnStartChangeHandler);
				aoh.AfterParamObjChange += new ParamObject.ParamObjChangeHandler(AnnotHolder_OnEndChangeHandler);

				aoh.UpdateAnnotationEvents();
				}
			}

		#region Public members

		[Report()]
		public string Title
			{
			get
				{
				return m_Title;
				}
			set
				{
				m_Title = value;
				}
			}

		[Report()]
		public DateTime Time
			{
			get
				{
				return m_DateTime;
				}
			set
				{
				m_DateTime = value;
				}
			}

		public object Tag
			{
			get
				{
				return m_Tag;
				}
			set
				{
				m_Tag = value;
				}
			}

		/// <summary>
		/// Resizes the axis list, dropping axes from the end or appending new VectorAxis objects;
		/// negative values are ignored. Example: three axes set to 1 removes index 2, then index 1.
		/// </summary>
		public int NumberOfAxes
			{
			get
				{
				return m_AxisObjects.Count;
				}
			set
				{
				VectorAxis NewAxis = null;

				if (value >= 0)
					{
					while (m_AxisObjects.Count > value)
						{
						m_AxisObjects.RemoveAt(m_AxisObjects.Count - 1);
						}
					while (m_AxisObjects.Count < value)
						{
						NewAxis = new VectorAxis();
						m_AxisObjects.Add(NewAxis);
						}
					}
				}
			}

		public List<IChangeItem> ChangeList
			{
			get
				{
				return m_ChangeList;
				}
			}

		public override bool HasChanged
			{
			get
				{
				return base.HasChanged;
				}
			// Setting the flag is also passed on to the stored original curve.
			set
				{
				base.HasChanged = value;
				if ( m_OriginalDataVector != null )
					{
					m_OriginalDataVector.HasChanged = value;
					}
				}
			}

		/// <summary>
		/// Obj must derive from BaseDataVectorObject, because its private lists and manager are
		/// written directly. The axis count is set first so that GetAxisByIndex finds a destination
		/// for every source axis.
		/// </summary>
		public virtual bool CopyTo(IDataVector Obj)
			{
			IVectorAxis TheDestinationAxis = null;
			IVectorAxis TheSourceAxis = null;
			BaseDataVectorObject TheNewObject = Obj as BaseDataVectorObject;

			Obj.NumberOfAxes = this.NumberOfAxes;
			Obj.Time = this.Time;
			Obj.Title = this.Title;
			Obj.HasChanged = this.HasChanged;

			// Each change item is deep-copied, so editing the copy's history leaves the source
			// untouched.
			TheNewObject.m_ChangeList.Clear();
			foreach (IChangeItem ci in m_ChangeList)
				{
				IChangeItem NewItem = new ChangeItem();
				DeepCopyUtil.DeepCopyObject(ci, NewItem);
				TheNewObject.m_ChangeList.Add(NewItem);
				}

			for (int i = 0; i < m_AxisObjects.Count; i++)
				{
				Obj.GetAxisByIndex(i, out TheDestinationAxis);
				TheSourceAxis = m_AxisObjects[i];
				if (TheDestinationAxis != null && TheSourceAxis != null)
					{
					TheSourceAxis.CopyTo(TheDestinationAxis);
					}
				}

			
			// Copying the manager replaces the target's annotation holder with a clone, so
			// UpdateEvents must follow it.
			this.paramObjectManager.CopyTo(TheNewObject.paramObjectManager);
			this.signatureObjectList.CopyTo(TheNewObject.signatureObjectList);
			TheNewObject.UpdateEvents();
			// The original is cloned rather than shared. If this vector has none, the target keeps
			// whatever original it already had.
			if (this.m_OriginalDataVector != null)
				{
				this.m_OriginalDataVector.CloneTo(out TheNewObject.m_OriginalDataVector);
				}

			IDataVector tempDataVector = null;
			IDataVector newDataVector = null;
			// Keys present only in the target are kept; keys present in both end up holding a
			// fresh clone of the source's vector.
			foreach (int inKey in SupportDataVectors.Keys)
				{
				tempDataVector = SupportDataVectors[inKey];
				if (tempDataVector != null)
					{
					tempDataVector.CloneTo(out newDataVector);
					if (newDataVector != null)
						{
						if (TheNewObject.SupportDataVectors.ContainsKey(inKey))
							{
							TheNewObject.SupportDataVectors.Remove(inKey);
							}
						TheNewObject.SupportDataVectors.Add(inKey, newDataVector);
						}


					}
				}

			return true;
			}

		#endregion

		#region Change provisions

		public override object ChangeInfo
			{
			set
				{
				m_ChangeInfo = value;
				}
			}

		/// <summary>
		/// Raises the start event on every call, nested or not.
		/// </summary>
		public bool StartObjectChange()
			{
			m_ChangeCount++;
			if (OnStartDataVectorChangeHandler != null)
				{
				OnStartDataVectorChangeHandler(this, m_ChangeInfo);
				}
			return true;
			}

		public bool EndObjectChange()
			{
			// Keeps the count from going below zero when End is called without a matching Start.
			if (m_ChangeCount > 0)
				{
				m_ChangeCount--;
				}
			if (m_ChangeCount == 0 && OnEndDataVectorChangeHandler != null)
				{
				OnEndDataVectorChangeHandler(this, m_ChangeInfo);
				m_ChangeInfo = null;
				}
			return true;
			}

		public event StartDataVectorChangeHandler OnStartDataVectorChangeHandler;
		public event EndDataVectorChangeHandler OnEndDataVectorChangeHandler;
		#endregion

		#region Data setting and getting

		/// <summary>
		/// Only the first axis with the matching dimension type receives the data; returns false if
		/// no axis has that type.
		/// </summary>
		public bool SetDataByType(DimensionTypes DimensionType, double[] DataArray)
			{
			bool ret = false;

			foreach (IVectorAxis va in m_AxisObjects)
				{
				if (va.DimensionType == DimensionType)
					{
					ret = va.SetData(DataArray);
					break;
					}
				}
			return ret;
			}

		/// <summary>
		/// Same lookup as SetDataByType, but the axis is given the data through SetDataCopy.
		/// </summary>
		public bool SetDataCopyByType(DimensionTypes DimensionType, double[] DataArray)
			{
			bool ret = false;

			foreach (IVectorAxis va in m_AxisObjects)
				{
				if (va.DimensionType == DimensionType)
					{
					ret = va.SetDataCopy(DataArray);
					break;
					}
				}
			return ret;
			}


		/// <summary>
		/// DataArray stays null and the result is false when no axis has the requested type.
		/// </summary>
		public bool GetDataByType(DimensionTypes DimensionType, out double[] DataArray)
			{
			bool ret = false;
			DataArray = null;

			foreach (IVectorAxis va in m_AxisObjects)
				{
				if (va.DimensionType == DimensionType)
					{
					ret = va.GetData(out DataArray);
					break;
					}
				}
			return ret;
			}

		/// <summary>
		/// An out-of-range index yields false and a null axis instead of throwing.
		/// </summary>
		public bool GetAxisByIndex(int Index, out IVectorAxis VectorAxis)
			{
			bool ret = false;
			VectorAxis = null;

			if (Index >= 0 && Index < m_AxisObjects.Count)
				{
				VectorAxis = m_AxisObjects[Index];
				ret = true;
				}
			return ret;
			}

		public bool GetAxisByType(DimensionTypes DimensionType, out IVectorAxis VectorAxis)
			{
			bool ret = false;
			VectorAxis = null;

			foreach (IVectorAxis va in m_AxisObjects)
				{
				if (va.DimensionType == DimensionType)
					{
					VectorAxis = va;
					ret = true;
					break;
					}
				}
			return ret;
			}

		public bool SetDataByIndex(int Index, double[] DataArray)
			{
			bool ret = false;

			if (Index >= 0 && Index < m_AxisObjects.Count)
				{
				ret = m_AxisObjects[Index].SetData(DataArray);
				}
			return ret;
			}

		public bool SetDataCopyByIndex(int Index, double[] DataArray)
			{
			bool ret = false;

			if (Index >= 0 && Index < m_AxisObjects.Count)
				{
				ret = m_AxisObjects[Index].SetDataCopy(DataArray);
				}
			return ret;
			}


		/// <summary>
		/// Lists the types in axis order, so position i matches GetAxisByIndex(i).
		/// </summary>
		public bool GetAxisTypes(out List<DimensionTypes> DimensionList)
			{
			DimensionList = new List<DimensionTypes>();

			foreach (IVectorAxis va in m_AxisObjects)
				{
				DimensionList.Add(va.DimensionType);
				}

			return (true);
			}

		public bool GetDataByIndex(int Index, out double[] DataArray)
			{
			bool ret = false;
			DataArray = null;

			if (Index >= 0 && Index < m_AxisObjects.Count)
				{
				ret = m_AxisObjects[Index].GetData(out DataArray);
				}
			return ret;
			}
		#endregion

		#region Special functions

		/// <summary>
		/// This property provides the original data object for processed data.
		/// Important to note that this is a clone - and should be disposed of as appropriate.
		/// </summary>
		public IDataVector OriginalData
			{
			// Returns null when there is no original. Otherwise each call builds a fresh clone,
			// clears its change history and copies in this vector's signatures.
			get
				{
				IDataVector ret = null;
				if (m_OriginalDataVector != null)
					{
					m_OriginalDataVector.CloneTo(out ret);
					if ( ret != null)
						{
						ret.ChangeList.Clear();
						signatureObjectList.CopyTo(ret.SignatureObjectList);
						}
					}
				return ret;
				}
			set
				{
				m_OriginalDataVector = value;
				}
			}

		public void SetAxisByIndex(int Index, IVectorAxis axisObject)
			{
			// The List indexer throws if Index is not an existing position.
			m_AxisObjects[Index] = axisObject;
			}


		/// <summary>
		/// Replays ChangeList[0..index-1] on a clone of the original. For example, index 2 runs the
		/// commands from items 0 and 1 silently, with the clone as the only holder in a temporary
		/// active container. The result gets those two items as its history, a fresh original and
		/// the HasChanged value the clone had before the replay. Without a container context or an
		/// original, the unchanged clone (or null) is returned.
		/// </summary>
		public IDataVector CreateDataAtChangeIndex(int index, object AppContextObj)
			{
			IContainerContext ConCxt = null;
			IMacroContext MacroCxt = null;
			IDataVector OriginalDataObj = this.OriginalData;
			IDataVector ret = OriginalDataObj;
			bool OriginalHasChanged = ret != null && ret.HasChanged;

			IAppContext appContext = AppContextObj as IAppContext;
			if (appContext != null)
				{
				MacroCxt = appContext.MacroContext;
				ConCxt = appContext.ContainerContext;
				}

			if ( ConCxt != null && OriginalDataObj != null )
				{
				IDataContainer NewContainer = new BaseDataContainer();
				DataVectorHolder ndc = new DataVectorHolder();
				ndc.Data = OriginalDataObj;
				ndc.DateTime = OriginalDataObj.Time;
				ndc.ToolTip = OriginalDataObj.Title;
				NewContainer.AddDataHolder(ndc,false);

				// The active container is swapped so that the replayed commands act on the
				// container holding the clone; the previous one is restored after the replay.
				IDataContainer OldContainer = ConCxt.GetActiveContainer();
				ConCxt.SetActiveContainer(NewContainer);

				for (int i = 0; i < index; i++)
					{
					IChangeItem ci = this.ChangeList[i];
					ICommandInterface tempCmd = MacroCxt.CreateInitializedCommand(ci.CommandXML);
					if ( tempCmd != null)
						{
						tempCmd.Run(RunModes.Silent, appContext);
						}
					}

				if ( ret != null)
					{
					ret.ChangeList.Clear();
					for (int i = 0; i < index; i++)
						{
						IChangeItem ci = this.ChangeList[i];
						ret.ChangeList.Add(ci);
						}
					// Each read of OriginalData makes a new clone, so the result does not share
					// its original with this vector.
					ret.OriginalData = this.OriginalData;
					}

				ret.HasChanged = OriginalHasChanged;
				ConCxt.SetActiveContainer(OldContainer);

				}


			return ret;
			}

		public IChangeItem CreateEmptyChangeItem()
			{
			return new ChangeItem();
			}


		public Dictionary<int, IDataVector> SupportDataVectors
			{
			get
				{
				return m_SupportDataVectors;
				}
			}

		public ISignatureObjectList SignatureObjectList
			{
			get
				{
				return signatureObjectList;
				}
			}

		#endregion	
	
		#region Parameter Object Access

		public bool GetParamManager(out IParamObjectManager ParamObjectManager)
			{
			ParamObjectManager = this.paramObjectManager;
			return (true);
			}

		public object GetParamObjectByName(string ObjectName)
			{
			object ret = null;
			if ( this.paramObjectManager != null )
				{
				ret = this.paramObjectManager.GetParamObjectByName(ObjectName);
				}
			return ret;
			}

		#endregion


		#region IFileInformation Members

		public string FileName
			{
			get
				{
				return (m_FileName);
				}
			set
				{
				m_FileName = value;
				}
			}

		#endregion

		/// <summary>
		/// Reports every parameter object as a sub-component; each entry must implement
		/// IReportable, or the cast in the loop throws.
		/// </summary>
		public override ReadOnlyCollection<IReportable> SubComponents
			{
			get
				{
				List<IReportable> tempList = new List<IReportable>();

				if (this.paramObjectManager != null)
					{
					foreach (IReportable localParam in this.paramObjectManager as IList)
						{
						tempList.Add(localParam);
						}
					}

				ReadOnlyCollection<IReportable> retList = new ReadOnlyCollection<IReportable>(tempList);
				return retList;
				}
			}


		}
	}

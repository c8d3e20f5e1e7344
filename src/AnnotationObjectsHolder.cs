using System;
using System.Collections.Generic;
using NorleriaDefines;
using System.Drawing;
using DataVectorInterfaces;
using ParamObj;
using NorleriaUtilities;

namespace DataVectorBaseItems
{
	/// <summary>
	/// This class holds a set of annotations objects and allows them to be manipulated or listed.
	/// </summary>
	[NorleriaPlugin]
	public class AnnotationObjectsHolder : ParamObject, IAnnotationObjectsHolder
	{
		private int m_AnnotationIndex;
		private Guid m_LastChangedObjectID = Guid.Empty;
		
		/// <summary>
		/// This list contains all the annotation object in the data vector.
		/// </summary>
		[PersistOnlyAttribute]
		private List<IAnnotationObject> m_AnnotationObjects = new List<IAnnotationObject>();

		//----------------------------------------------------------------
		/// <summary>
		/// This constructor performs required ops.
		/// </summary>
		public AnnotationObjectsHolder()
		{
			// Do nothing
		}

		//----------------------------------------------------------------
		public override void LoadComplete()
		{
			// A loaded list holds annotations with no handler attached, so each one is wired here;
			// without it, edits to loaded annotations would not reach the chart.
			UpdateAnnotationEvents();
		}
					
		//----------------------------------------------------------------
		/// <summary>
		/// This function updates the annotation events. This is used to force the events
		/// when an update in the annotation objects is performed.
		/// </summary>
		public void UpdateAnnotationEvents()
		{
			// The direct cast throws if an item is not a ParamObject, unlike AddAnnotation, which
			// skips such items. A second call adds a second handler to every item, so each change
			// would then be reported twice.
			foreach (IAnnotationObject AnnotationObj in m_AnnotationObjects)
			{
                ((ParamObject)AnnotationObj).AfterParamObjChange += new ParamObjChangeHandler(AnnotParam_AfterParamObjChange);
			}
		}

        //----------------------------------------------------------------
        /// <summary>
        /// This property refers to the number of annotations that this holder contain.
        /// </summary>
        public int AnnotationCount
        {
            // Counts every annotation held, whatever its type or style class.
            get { return m_AnnotationObjects.Count; }
        }

        //----------------------------------------------------------------
        /// <summary>
        /// This property returns the last ID that was changed
        /// </summary>
        public Guid LastChangedObjectID
        {
            // Holds the ID of the annotation passed to the last NotifyChange call. It stays
            // Guid.Empty until the first one.
            get { return m_LastChangedObjectID; }
        }


        //----------------------------------------------------------------
		/// <summary>
		/// This function allows adding a new annotation object to the vector data holded list.
		/// </summary>
		/// <param name="AnnotData">This is the annotation data to be added.</param>
		public void AddAnnotation(IAnnotationObject AnnotData)
		{
            // New items go to the end of the list and keep their current ZOrder. The list is
            // re-sorted only by SortByZOrder.
            m_AnnotationObjects.Add(AnnotData);

            // Only ParamObject items can raise change events. Other IAnnotationObject types are
            // still stored but never report their own edits.
            ParamObject paramObj = AnnotData as ParamObject;
            if (paramObj != null)
            {
                paramObj.AfterParamObjChange += new ParamObjChangeHandler(AnnotParam_AfterParamObjChange);
            }
        }

        //----------------------------------------------------------------
		/// <summary>
		/// This function allows getting an annotation object from the vector data holded list
		/// based on its index.
		/// </summary>
		/// <param name="Index">This is the annotation index.</param>
		public IAnnotationObject AnnotationByIndex(int Index)
		{
			IAnnotationObject RetObj = null;
			// Out-of-range indexes, negative ones included, give null instead of throwing.
			if (Index >= 0 && Index < m_AnnotationObjects.Count)
			{
				RetObj = m_AnnotationObjects[Index];
			}
			return RetObj;
		}

        //----------------------------------------------------------------
		/// <summary>
		/// This function allow getting an annotation from its ID, by searching over all
		/// annotation objects.
		/// </summary>
		/// <param name="AnnotationID">This is the annotation ID.</param>
		/// <returns>Returns the annotation or null if not found.</returns>
		public IAnnotationObject AnnotationByID(Guid AnnotationID)
		{
			IAnnotationObject RetObj = null;
			// This is a linear search that returns the first match, so a duplicated AnnotationID
			// hides every later item that shares it.
			foreach (IAnnotationObject AnnotObj in m_AnnotationObjects)
			{
				if (AnnotObj.AnnotationID == AnnotationID)
				{
					RetObj = AnnotObj;
					break;
				}
			}

			return RetObj;
		}

        //----------------------------------------------------------------
		/// <summary>
		/// This function defines that this instance of the object has changed, and
		/// performs an indication for the event triggering.
		/// </summary>
		void AnnotParam_AfterParamObjChange(object SendingObject, ChangeEventArgs e)
		{
			// Events from senders that are not annotations are ignored.
			IAnnotationObject AnnotObj = SendingObject as IAnnotationObject;
			if (AnnotObj != null)
			{
				// A property edit on one annotation is reported as a change of the whole holder,
				// with the annotation's own event args passed along as the child change.
				NotifyChange(AnnotObj, "AnnotationChange", e, SendingObject);
			}
		}

        //----------------------------------------------------------------
		/// <summary>
		/// This function notifies the third business objects that the items has changed.
		/// </summary>
		/// <param name="AnnotData">This is the annotation object.</param>
		/// <param name="ChangeType">This is type of change.</param>
		/// <param name="ChildChange">This is a child class change event.</param>
		/// <param name="SendingObject">This is the sending object.</param>
		private void NotifyChange(IAnnotationObject AnnotData, string ChangeType, object ChildChange, object SendingObject)
		{
			// End the current change event
			if (AnnotData != null)
			{
				// LastChangedObjectID must be set before EndChange so that listeners reading it
				// inside the event see this annotation. A null annotation sends no event at all.
				m_LastChangedObjectID = AnnotData.AnnotationID;
				ChangeInfo = ChangeType;
                HasChanged = true;
				ChildChangeEvent = ChildChange;
				// The base SendingObject is set so listeners can tell who started the change: the
				// annotation itself, this holder for z-order moves, or null for deletes.
				base.SendingObject = SendingObject;
                base.EndChange();
            }
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This function prepares to get the annotation objects.
		/// </summary>
		/// <returns>This is true if there's anything to be listed.</returns>
		public bool StartGetAnnotationObjects()
		{
			bool RetVal = false;
			// Resets the single shared cursor, so two enumerations cannot run at the same time.
			// Adding or removing items during a walk shifts what NextAnnotationObject returns.
			m_AnnotationIndex = 0;
			
			// Do we have annotation to be listed?
			if (m_AnnotationObjects.Count > 0)
			{
				RetVal = true;
			}
			return RetVal;
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This function gets the next annotation object.
		/// </summary>
		/// <returns>This returns the next annotation object or null if there aren't other.</returns>
		public IAnnotationObject NextAnnotationObject()
		{
			IAnnotationObject RetObj = null;
			// Returns null once the cursor passes the end. A walk started without
			// StartGetAnnotationObjects continues from wherever the last one stopped.
			if (m_AnnotationIndex < m_AnnotationObjects.Count)
			{
				RetObj = m_AnnotationObjects[m_AnnotationIndex];
				m_AnnotationIndex++;
			}
			return RetObj;
		}

        //----------------------------------------------------------------
		/// <summary>
		/// This function will remove a annotation item from the data vector object.
		/// </summary>
		/// <param name="AnnotationObject">This is the annotation to be removed.</param>
		public void RemoveAnnotation(IAnnotationObject AnnotationObject)
		{
			// Removes silently and raises no event. The item's change handler is detached, so
			// later edits to a removed annotation are no longer reported.
			m_AnnotationObjects.Remove(AnnotationObject);
			DetachAnnotationEvents(AnnotationObject);
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This function detaches the holder's change handler from an annotation that leaves the list.
		/// </summary>
		/// <param name="AnnotData">This is the annotation that was removed.</param>
		private void DetachAnnotationEvents(IAnnotationObject AnnotData)
		{
			ParamObject paramObj = AnnotData as ParamObject;
			if (paramObj != null)
			{
				paramObj.AfterParamObjChange -= new ParamObjChangeHandler(AnnotParam_AfterParamObjChange);
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This function will remove a annotation item from the data vector object.
		/// </summary>
		/// <param name="AnnotationObject">This is the annotation to be removed.</param>
		/// <param name="RemoveByEvent">This indicates whether the remove is going to be done on change event or not.</param>
		public void RemoveAnnotation(IAnnotationObject AnnotationObject, bool RemoveByEvent)
		{
			if (RemoveByEvent)
			{
                // With a listener attached, the item is not removed here. An "AnnotationDelete"
                // event is raised instead, and that event is what triggers the real removal. With
                // no listener, the item is removed directly so the request is not lost.
                if(IsEndChangeDelegate() )
                    NotifyChange(AnnotationObject, "AnnotationDelete", null, null);
                else
    				RemoveAnnotation(AnnotationObject);
			}
			else
			{
				RemoveAnnotation(AnnotationObject);
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This is responsible for clearing all annotations from data vector.
		/// </summary>
		public void ClearAnnotations()
		{
			// Clears without raising a change event, and detaches the handlers from the items.
			foreach (IAnnotationObject AnnotationObj in m_AnnotationObjects)
			{
				DetachAnnotationEvents(AnnotationObj);
			}
			m_AnnotationObjects.Clear();
		}

        //----------------------------------------------------------------
        /// <summary>
		/// This is responsible for clearing annotations of a certain type from a data vector.
		/// </summary>
		/// <param name="AnnotationType">This is the annotation type to be cleared.</param>
		public void ClearAnnotations(AnnotationTypes AnnotationType)
		{
			if (m_AnnotationObjects.Count > 0)
			{
				// Walks backwards so RemoveAt does not shift the items still to be checked. A
				// forward loop would skip the item right after each one removed.
				for (int i = m_AnnotationObjects.Count- 1; i >= 0; i--)
				{
					if (m_AnnotationObjects[i].AnnotationType == AnnotationType)
					{
						DetachAnnotationEvents(m_AnnotationObjects[i]);
						m_AnnotationObjects.RemoveAt(i);
					}
				}
			}
		}

        //----------------------------------------------------------------
        /// <summary>
        /// This is responsible for clearing annotations of a certain type from a data vector.
        /// </summary>
        /// <param name="AnnotationType">This is the annotation type to be cleared.</param>
        public void ClearAnnotations(AnnotationTypes AnnotationType, int StyleClass)
        {
            if (m_AnnotationObjects.Count > 0)
            {
                // Same backward walk as above, but both the type and the style class must match.
                for (int i = m_AnnotationObjects.Count - 1; i >= 0; i--)
                {
                    if (m_AnnotationObjects[i].AnnotationType == AnnotationType && m_AnnotationObjects[i].StyleClass == StyleClass)
                    {
                        DetachAnnotationEvents(m_AnnotationObjects[i]);
                        m_AnnotationObjects.RemoveAt(i);
                    }
                }
            }
        }


        /// <summary>
        /// Zero is the front. Values above 10000 are never picked as the minimum, so if every item
        /// is above 10000 nothing is shifted. The moved object is then set to 0, ahead of all the
        /// others. Example: orders {0,2,5} become {1,3,6} and the moved object becomes 0.
        /// </summary>
        public void SendObjectToFront(IAnnotationObject AnnotationObject, object ChildChange)
		{
			//update the z-order value
			int topZOrder = 10000;
			foreach (IAnnotationObject annot in m_AnnotationObjects)
			{
				if (annot.ZOrder < topZOrder)
					topZOrder = annot.ZOrder;
			}
			// All items, the moved one included, move back by one only when 0 is already taken.
			// This frees 0 without reordering the rest.
			if (topZOrder == 0)
			{
				foreach (IAnnotationObject annot in m_AnnotationObjects)
					annot.ZOrder++;
			}
			// The object should be in the list. If it is not, it still gets ZOrder 0 and its
			// change is still reported, but it is never drawn from here.
			AnnotationObject.ZOrder = 0;

			//re-sort the annotations list in
			//descending order of their z-value
			SortByZOrder();

			//notify that the z-value of an annotation has changed
			NotifyChange(AnnotationObject, "AnnotationZOrderChange", ChildChange, this);
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This function sends an annotation object behind all the others.
		/// </summary>
		/// <param name="AnnotationObject">This is the annotation to be moved.</param>
		/// <param name="ChildChange">This is a child class change event.</param>
		public void SendObjectToBack(IAnnotationObject AnnotationObject, object ChildChange)
		{
			//update the z-order value
			int backZOrder = 0;
			// The highest value is the back. Starting at 0 means an empty list, or all-negative
			// orders, gives the moved object a ZOrder of 1.
			foreach (IAnnotationObject annot in m_AnnotationObjects)
			{
				if (annot.ZOrder > backZOrder)
					backZOrder = annot.ZOrder;
			}
			// Example: orders {0,3,7} give the moved object 8. It is already in the list, so its
			// old value also counts in finding the maximum.
			AnnotationObject.ZOrder = backZOrder + 1;

			//re-sort the annotations list in
			//descending order of their z-value
			SortByZOrder();

			//notify that the z-value of an annotation has changed
            NotifyChange(AnnotationObject, "AnnotationZOrderChange", ChildChange, this);
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This function rearranges the list of objects according to their z-Order
		/// </summary>
		public void SortByZOrder()
		{
			IAnnotationObject tempObj = null;
			// A simple O(n²) exchange sort into descending ZOrder, so the back-most item comes
			// first in the list and is drawn first. Items with equal ZOrder may change their
			// relative order.
			if (m_AnnotationObjects.Count > 1)
			{
				for (int i = 0; i < m_AnnotationObjects.Count - 1; i++)
				{
					for (int j = i + 1; j < m_AnnotationObjects.Count; j++)
					{
						if (m_AnnotationObjects[i].ZOrder < m_AnnotationObjects[j].ZOrder)
						{
							tempObj = m_AnnotationObjects[i];
							m_AnnotationObjects[i] = m_AnnotationObjects[j];
							m_AnnotationObjects[j] = tempObj;
						}
					}
				}
			}
		}

        //----------------------------------------------------------------
		/// <summary>
		/// This function allows adding a Text type annotation to a data vector instance.
		/// </summary>
        /// <param name="XLinePosition">This indicates the position where an arrow is going to be drawn.</param>
		/// <param name="XTextPosition">This is the X location of the Annotation Text.</param>
		/// <param name="YTextPosition">This is the Y location of the Annotation Text.</param>
		/// <param name="AnnotationText">This is the Annotation Text.</param>
		/// <param name="RotateText">This sets whether to rotate the text according to curve angle..</param>
		/// <param name="AttachToCurve">This indicates whether the annotation is attached to the curve or not.</param>
		/// <param name="DrawColor">This is a color object defining the annotation color.</param>
		/// <param name="Font_Name">This is the font name.</param>
		/// <param name="Font_Style">This is the font style.</param>
		/// <param name="Font_Size">This is the font size.</param>
        /// <param name="StyleClass">This is the style class reference.</param>
        public void AddTextObject(double XLinePosition, double XTextPosition, double YTextPosition, string AnnotationText, 
			bool RotateText, bool AttachToCurve, Color DrawColor, string Font_Name, FontStyle Font_Style, float Font_Size, 
			bool PeaksUp, int StyleClass, AxisTypes YAxisType)
		{
			// This overload is a non-floating label with proportions 1 and editable text.
			AddTextObject(XLinePosition, XTextPosition, YTextPosition, AnnotationText, RotateText, AttachToCurve,DrawColor, Font_Name, Font_Style, Font_Size, 
				PeaksUp, StyleClass, YAxisType,false,1,1,true);
		}
		
		//****************************************************************
		public void AddTextObject(double XLinePosition, double XTextPosition, double YTextPosition, string AnnotationText, 
			bool RotateText, bool AttachToCurve, Color DrawColor, string Font_Name, FontStyle Font_Style, float Font_Size, 
			bool PeaksUp, int StyleClass, AxisTypes YAxisType, bool floating, double xProportion, double yProportion)
		{
			AddTextObject(XLinePosition, XTextPosition, YTextPosition, AnnotationText, RotateText, AttachToCurve,
				DrawColor, Font_Name, Font_Style, Font_Size, 
				PeaksUp, StyleClass, YAxisType,floating,xProportion,yProportion,
				true);
		}

		//****************************************************************
		public void AddTextObject(double XLinePosition, double XTextPosition, double YTextPosition, string AnnotationText, 
			bool RotateText, bool AttachToCurve, Color DrawColor, string Font_Name, FontStyle Font_Style, float Font_Size,
			bool PeaksUp, int StyleClass, AxisTypes YAxisType, bool floating, double xProportion, double yProportion, bool EditableText)
		{
			// The `new` expression never returns null, so this check always passes.
			AnnotationDataText AnnotData = new AnnotationDataText();
			if (AnnotData != null)
			{
				// StartChange and EndChange wrap the setters and the add, so listeners get one
				// change event for the new object and not one per property.
				base.StartChange();
				
				// We need to define all properties to avoid any junk in the structure.
				AnnotData.AnnotationType = AnnotationTypes.Text;
				AnnotData.XLinePosition = XLinePosition;
				AnnotData.XTextPosition = XTextPosition;
				AnnotData.YTextPosition = YTextPosition;
				AnnotData.Text = AnnotationText;
				AnnotData.AttachToCurve = AttachToCurve;
				AnnotData.RotateText = RotateText;
				AnnotData.StyleClass = StyleClass;
				AnnotData.DrawColor = DrawColor;
				AnnotData.Font_Name = Font_Name;
				AnnotData.Font_Style = Font_Style;
				AnnotData.Font_Size = Font_Size;
				AnnotData.PeaksUp = PeaksUp;
				AnnotData.YAxisType = YAxisType;
				AnnotData.Floating = floating;
				AnnotData.XProportion = xProportion;
				AnnotData.YProportion = yProportion;
				AnnotData.EditableText = EditableText;

				AddAnnotation(AnnotData);
				HasChanged = true;
				base.EndChange();
			}
		}

	
		/// <summary>
		/// This function allows adding a general shape annotation to a data vector instance.
		/// </summary>
		/// <param name="AnnotationType">This is the annotation type.</param>
		/// <param name="Left">This is the left part of the rectangle.</param>
		/// <param name="Right">This is the right part of the rectangle.</param>
		/// <param name="Top">This is the top part of the rectangle.</param>
		/// <param name="Bottom">This is the bottom part of the rectangle.</param>
		/// <param name="LineThickness">This is the line thickness of the rectangle.</param>
		/// <param name="DrawColor">This is the drawing color of the rectangle.</param>
		/// <param name="StyleClass">This is the style class applied to the annotation.</param>
        public void AddShapeObject(AnnotationTypes AnnotationType, double Left, double Right, 
			double Top, double Bottom, float LineThickness, Color DrawColor, int StyleClass, AxisTypes YAxisType)
		{
			// Add a new rectangle
			AnnotationDataShape AnnotData = new AnnotationDataShape();

			// Set its values
			if (AnnotData != null)
			{
				base.StartChange();
				AnnotData.AnnotationType = AnnotationType;
				AnnotData.Bottom = Bottom;
				AnnotData.DrawColor = DrawColor;
				AnnotData.Left = Left;
				AnnotData.LineThickness = LineThickness;
				AnnotData.Right = Right;
				AnnotData.StyleClass = StyleClass;
				AnnotData.Top = Top;
				AnnotData.YAxisType = YAxisType;
				AddAnnotation(AnnotData);
				HasChanged = true;
				base.EndChange();
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This function allows adding a general line shape annotation to a data vector instance.
		/// </summary>
		/// <param name="LineThickness">This is the line thickness of the line.</param>
		/// <param name="DrawColor">This is the drawing color of the line.</param>
		/// <param name="StyleClass">This is the style class applied to the annotation.</param>
        public void AddLineWithFitObject(double X0, double Y0, double X1, double Y1, double RMSError, double RSquaredError, bool LockToCurve, 
			float LineThickness, Color DrawColor, int StyleClass, AxisTypes YAxisType)
		{
			// Add a new line
			AnnotationLineShape AnnotData = new AnnotationLineShape();

			// Set its values
			if (AnnotData != null)
			{
                base.StartChange();
				AnnotData.X0 = X0;
				AnnotData.Y0 = Y0;
				AnnotData.X1 = X1;
				AnnotData.Y1 = Y1;
				AnnotData.RMSError = RMSError;
				AnnotData.RSquaredError = RSquaredError;
				AnnotData.LockToCurve = LockToCurve;
				AnnotData.DrawColor = DrawColor;
				AnnotData.LineThickness = LineThickness;
				AnnotData.StyleClass = StyleClass;
				AnnotData.YAxisType = YAxisType;
				AddAnnotation(AnnotData);
				HasChanged = true;
				base.EndChange();
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This function allows adding an Image annotation to a data vector instance.
		/// </summary>
		/// <param name="Left">This is the left part of the rectangle.</param>
		/// <param name="Right">This is the right part of the rectangle.</param>
		/// <param name="Top">This is the top part of the rectangle.</param>
		/// <param name="Bottom">This is the bottom part of the rectangle.</param>
		/// <param name="ImageFilename">This is the image file name.</param>
		/// <param name="MaintainAspectRatio">This indicates whether we must maitain aspec ratio or not.</param>
        /// <param name="StyleClass">This is the style class reference.</param>
        public void AddImageObject(double Left, double Right, double Top, double Bottom, 
            string ImageFilename, bool MaintainAspectRatio, int StyleClass, AxisTypes YAxisType)
		{
			// This overload is a non-floating image with all proportions set to 1.
			AddImageObject(Left, Right, Top, Bottom, ImageFilename, MaintainAspectRatio, StyleClass, YAxisType, false, 1, 1, 1, 1);
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This function allows adding an Image annotation to a data vector instance.
		/// </summary>
		/// <param name="Left">This is the left part of the rectangle.</param>
		/// <param name="Right">This is the right part of the rectangle.</param>
		/// <param name="Top">This is the top part of the rectangle.</param>
		/// <param name="Bottom">This is the bottom part of the rectangle.</param>
		/// <param name="ImageFilename">This is the image file name.</param>
		/// <param name="MaintainAspectRatio">This indicates whether we must maitain aspec ratio or not.</param>
		/// <param name="StyleClass">This is the style class reference.</param>
		public void AddImageObject(double Left, double Right, double Top, double Bottom, 
			string ImageFilename, bool MaintainAspectRatio, int StyleClass, AxisTypes YAxisType, 
			bool floating, double xProportion, double yProportion, double widthProportion, double heightProportion)
		{
            Image tempImage;
            try
            {
                // The file is loaded first. If it cannot be read, the error is logged and nothing
                // is added or reported, so callers cannot tell the call failed.
                tempImage = Image.FromFile(ImageFilename);
            }
            catch
            {
                Logging.LogException();
                return;
            }

            AnnotationDataImage AnnotData = new AnnotationDataImage();
			if (AnnotData != null)
			{
				base.StartChange();
				AnnotData.Bottom = Bottom;
				AnnotData.Left = Left;
				AnnotData.Right = Right;
				AnnotData.Top = Top;
				AnnotData.StyleClass = StyleClass;
				// Only the file name is kept, not the folder. The loaded Image object itself is
				// stored with the annotation.
				AnnotData.ImageFileName = System.IO.Path.GetFileName(ImageFilename);
				AnnotData.Image = tempImage;
				AnnotData.MaintainAspectRatio = MaintainAspectRatio;
				AnnotData.YAxisType = YAxisType;
				AnnotData.Floating = floating;
				AnnotData.XProportion = xProportion;
				AnnotData.YProportion = yProportion;
				AnnotData.WidthProportion = widthProportion;
				AnnotData.HeightProportion = heightProportion;
				AddAnnotation(AnnotData);
				HasChanged = true;
				base.EndChange();
			}
		}

        //----------------------------------------------------------------
        /// <summary>
        /// This function allows adding an attribute text annotation to a data vector instance.
        /// </summary>
        /// <param name="AnnotationText">This is the annotation text.</param>
        /// <param name="DrawColor">This is the drawing color of the text.</param>
        /// <param name="Font_Name">This is the font name.</param>
        /// <param name="Font_Style">This is the font style.</param>
        /// <param name="Font_Size">This is the font size.</param>
        /// <param name="StyleClass">This is the style class applied to the annotation.</param>
        public void AddAttributeTextObject(string AnnotationText, Color DrawColor, string Font_Name, FontStyle Font_Style, float Font_Size, 
            int StyleClass, AxisTypes YAxisType)
        {
            // Add a new attribute text
            AnnotationAttributeText AnnotData = new AnnotationAttributeText();

            // Set its values
            if (AnnotData != null)
            {
                base.StartChange();
                AnnotData.AnnotationType = AnnotationTypes.AttributeText;
                AnnotData.Text = AnnotationText;
                AnnotData.StyleClass = StyleClass;
                AnnotData.DrawColor = DrawColor;
                AnnotData.Font_Name = Font_Name;
                AnnotData.Font_Style = Font_Style;
                AnnotData.Font_Size = Font_Size;
                AnnotData.YAxisType = YAxisType;
                AddAnnotation(AnnotData);
                HasChanged = true;
                base.EndChange();
            }
        }
    }
}

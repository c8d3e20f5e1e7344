using System;
using ParamObj;
using NorleriaDefines;
using System.Drawing;
using DataVectorInterfaces;
using NorleriaUtilities;

namespace DataVectorBaseItems
{
	/// <summary>
	/// This class holds the parameters of a text annotation in the graph.
	/// </summary>
	[NorleriaPlugin]
	public class AnnotationDataText : ParamObject, IAnnotationObject
	{
		/// <summary>
		/// A text annotation with separate positions for its arrow line and its label.
		/// AddTextObject sets AnnotationType, so a bare new instance keeps the enum's default
		/// value.
		/// </summary>
		private AnnotationTypes m_AnnotationType;
		private int m_StyleClass;
		private bool m_RotateText;
		private string m_Text = "";
		private double m_XLinePosition;
		private double m_XTextPosition;
		private double m_YTextPosition;
		private bool m_AttachToCurve = true;
		private Color m_DrawColor = Color.Black;
		private string m_Font_Name = "Tahoma";
		private FontStyle m_Font_Style;
		private float m_Font_Size = 10;
		private bool m_PeaksUp;
		private int m_ZOrder;
        private bool m_Floating;
        /// <summary>
        /// Each instance gets a new unique ID. Loading saved data or calling the setter replaces
        /// it.
        /// </summary>
        private Guid m_AnnotationID = System.Guid.NewGuid();
        private AxisTypes m_YAxisType = AxisTypes.Left;
        private double m_XProportion = 1.0;
        private double m_YProportion = 1.0;
		private bool m_EditableText = true;

		//----------------------------------------------------------------
		public AnnotationDataText()
		{
			// Do nothing
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This property refers to the annotation text.
		/// </summary>
		[Param]
		public string Text
		{
			get { return m_Text; }
			set 
			{
				// When the text is not editable, it can still be set once, while it is empty.
				// After that, further sets are silently ignored. This depends on the order of
				// setters: EditableText must be set after Text, as AddTextObject does.
				if(m_EditableText || m_Text.Length == 0)
				    m_Text = value; 
			}
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This property refers to whether the annotation text should be rotated or not.
		/// </summary>
		[Param]
		public bool RotateText
		{
			get { return m_RotateText; }
			set
			{
				m_RotateText = value;
            }
        }

		//----------------------------------------------------------------
		/// <summary>
		/// This property defines whether the angle of the text will be according to the peaks being clicked.
		/// </summary>
		[Param]
		public bool PeaksUp
		{
			get { return m_PeaksUp; }
			set
			{
				m_PeaksUp = value;
            }
        }

		//----------------------------------------------------------------
		/// <summary>
		/// This property defines whether or not the text is attached to the curve baseline. It is used
		/// for display purposes. Usually it is true.
		/// </summary>
		[Param]
		public bool AttachToCurve
		{
			get { return m_AttachToCurve; }
			set 
			{ 
				m_AttachToCurve = value;
            }
        }

		//----------------------------------------------------------------
		/// <summary>
		/// This property reffers to an object that indicates the color being used to draw
		/// the annotation.
		/// </summary>
		[Param]
		public Color DrawColor
		{
			get { return m_DrawColor; }
			set 
			{
				m_DrawColor = value;
            }
        }

		//----------------------------------------------------------------
		/// <summary>
		/// This property refers to the annotation X position at the graph.
		/// </summary>
		[Param]
		public double XLinePosition
		{
			get { return m_XLinePosition; }
			set 
			{
				m_XLinePosition = value;
            }
        }

		//----------------------------------------------------------------
		/// <summary>
		/// This property refers to the X coordinate of the annotation text position.
		/// </summary>
		[Param]
		public double XTextPosition
		{
			get { return m_XTextPosition; }
			set 
			{
				m_XTextPosition = value;
            }
        }

		//----------------------------------------------------------------
		/// <summary>
		/// This property refers to the Y coordinate of the annotation text position.
		/// </summary>
		[Param]
		public double YTextPosition
		{
			get { return m_YTextPosition; }
			set 
			{
				m_YTextPosition = value;
            }
        }

		//----------------------------------------------------------------
		[Param]
		public string Font_Name
		{
			get { return m_Font_Name; }
			set 
			{
				m_Font_Name = value;
			}
		}

		//----------------------------------------------------------------
		[Param]
		public FontStyle Font_Style
		{
			get { return m_Font_Style; }
			set 
			{
				m_Font_Style = value;
            }
        }

		//----------------------------------------------------------------
		[Param]
		public float Font_Size
		{
			get { return m_Font_Size; }
			set 
			{
				m_Font_Size = value; 
			}
		}

		//----------------------------------------------------------------
        /// <summary>
        /// This is for compatibility with LabWorks
        /// </summary>
		public Font AnnotationFont
		{
			// Fonts come from a shared pool keyed by name, style and size, so this getter does not
			// create a new Font on each call.
			get { return FontPoolSingleton.Instance.GetFontObject(m_Font_Name, m_Font_Style, m_Font_Size); }
			set 
			{ 
				// A null Font value throws NullReferenceException here.
				m_Font_Name = value.Name;
				m_Font_Style = value.Style;
				m_Font_Size = value.Size;
            }
        }

		//----------------------------------------------------------------
		/// <summary>
		/// This object uniquely identifies this annotation.
		/// </summary>
		[Param]
        public Guid AnnotationID
		{
			get { return m_AnnotationID; }
			set 
			{ 
				m_AnnotationID = value;
            }
        }

        //----------------------------------------------------------------
        /// <summary>
        /// Sets the annotation Y
        /// </summary>
        [Param]
        public AxisTypes YAxisType
        {
            get { return m_YAxisType; }
            set { m_YAxisType = value; }
        }

        //----------------------------------------------------------------
        /// <summary>
        /// This property refers to the type of the annotation.
        /// </summary>
        [Param]
        public AnnotationTypes AnnotationType
        {
            get { return m_AnnotationType; }
            set { m_AnnotationType = value; }
        }

        //----------------------------------------------------------------
        /// <summary>
        /// This property refers to the annotation class, for formatting purposes.
        /// </summary>
        [Param]
        public int StyleClass
        {
            get { return m_StyleClass; }
            set { m_StyleClass = value; }
        }

        //----------------------------------------------------------------
        /// <summary>
        /// This property defines the z-order of the annotation.
        /// </summary>
        [Param]
        public int ZOrder
        {
            get { return m_ZOrder; }
            set 
            { 
                m_ZOrder = value;
            }
        }
        //----------------------------------------------------------------
		/// <summary>
		/// This property defines the flag to determine whether the program should has the capability to
		/// control the look of the text related to mouse events. When this flag is true, the program has
		/// the privilege to move it around as well as showing the text with shadow effects, and vice versa.
		/// </summary>
		[Param]
        public bool Floating
		{
            get { return m_Floating; }
            set { m_Floating = value; }
		}

        //----------------------------------------------------------------
        [Param]
        public double XProportion
        {
            get { return m_XProportion; }
            set { m_XProportion = value; }
        }

        //----------------------------------------------------------------
        [Param]
        public double YProportion
        {
            get { return m_YProportion; }
            set { m_YProportion = value; }
        }

		//----------------------------------------------------------------
		/// <summary>
		/// This property defines if the text is editable in the program GUI.
		/// </summary>
		[Param]
		public bool EditableText
		{
			get { return m_EditableText; }
			set { m_EditableText = value; }
		}

		//----------------------------------------------------------------
        /// <summary>
        /// This function is a copy constructor.
        /// </summary>
        public bool CloneTo(out IAnnotationObject AnnotData)
        {
            // The clone gets its own new AnnotationID. It is not a copy of the source ID.
            AnnotData = new AnnotationDataText();
            CopyTo(AnnotData);
            return true;
        }
					
		//----------------------------------------------------------------
        /// <summary>
        /// This function performs copy.
        /// </summary>
        public bool CopyTo(IAnnotationObject AnnotData)
        {
            // Every field but the ID is copied. A target of another type is left untouched, and
            // false is returned.
            AnnotationDataText ADTCopy = AnnotData as AnnotationDataText;
            if (ADTCopy != null)
            {
                ADTCopy.m_AnnotationType = this.m_AnnotationType;
                ADTCopy.m_StyleClass = this.m_StyleClass;
                ADTCopy.m_RotateText = this.m_RotateText;
                ADTCopy.m_AttachToCurve  = this.m_AttachToCurve;
                ADTCopy.m_Text = this.m_Text;
                ADTCopy.m_XLinePosition = this.m_XLinePosition;
                ADTCopy.m_XTextPosition = this.m_XTextPosition;
                ADTCopy.m_YTextPosition = this.m_YTextPosition;
                ADTCopy.m_DrawColor = this.m_DrawColor;
                ADTCopy.m_Font_Name = this.m_Font_Name;
                ADTCopy.m_Font_Style = this.m_Font_Style;
                ADTCopy.m_Font_Size = this.m_Font_Size;
                ADTCopy.m_PeaksUp = this.m_PeaksUp;
                ADTCopy.m_ZOrder = this.m_ZOrder;
                ADTCopy.m_YAxisType = this.m_YAxisType;
                ADTCopy.m_Floating = this.m_Floating;
                ADTCopy.m_XProportion = this.m_XProportion;
                ADTCopy.m_YProportion = this.m_YProportion;
                ADTCopy.m_EditableText = this.m_EditableText;
            }
            return ADTCopy != null;
        }
    }
}

using System;
using ParamObj;
using NorleriaDefines;
using System.Drawing;
using DataVectorInterfaces;
using NorleriaUtilities;

namespace DataVectorBaseItems
{
	/// <summary>
	/// This is a general shape annotation. It is defined by a rectangle.
	/// </summary>
	[NorleriaPlugin]
	public class AnnotationDataShape : ParamObject, IAnnotationObject
	{
        /// <summary>
        /// A rectangle-like annotation. AddShapeObject can overwrite the type, so one class serves
        /// several shape kinds. It defaults to Rectangle, a 3-unit line and DodgerBlue.
        /// </summary>
        private AnnotationTypes m_AnnotationType = AnnotationTypes.Rectangle;
        private int m_StyleClass;
		private double m_Left;
		private double m_Right;
		private double m_Top;
		private double m_Bottom;
		private float m_LineThickness = 3;
		private Color m_DrawColor = Color.DodgerBlue;
		private int m_ZOrder;
        private Guid m_AnnotationID = System.Guid.NewGuid();
        private AxisTypes m_YAxisType = AxisTypes.Left;

        //----------------------------------------------------------------
        public AnnotationDataShape()
        {
            // Do nothing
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
			set { m_DrawColor = value; }
		}

        //----------------------------------------------------------------
		[Param]
		public double Left
		{
			get { return m_Left; }
			set { m_Left = value; }
		}

		//----------------------------------------------------------------
		[Param]
		public double Right
		{
			get { return m_Right; }
			set { m_Right = value; }
		}

		//----------------------------------------------------------------
		[Param]
		public double Top
		{
			get { return m_Top; }
			set { m_Top = value; }
		}

		//----------------------------------------------------------------
		[Param]
		public double Bottom
		{
			get { return m_Bottom; }
			set { m_Bottom = value; }
		}

		//----------------------------------------------------------------
		/// <summary>
		/// The line width for drawing the annotation.
		/// </summary>
		[Param]
		public float LineThickness
		{
			get { return m_LineThickness; }
			set { m_LineThickness = value; }
		}

		//----------------------------------------------------------------
		/// <summary>
		/// This object uniquely identifies this annotation.
		/// </summary>
		[Param]
        public Guid AnnotationID
		{
			get { return m_AnnotationID; }
			set { m_AnnotationID = value; }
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
        /// This function is a copy constructor.
        /// </summary>
        public bool CloneTo(out IAnnotationObject AnnotData)
        {
            AnnotData = new AnnotationDataShape();
            CopyTo(AnnotData);
            return true;
        }

        //----------------------------------------------------------------
        /// <summary>
        /// This function performs copy.
        /// </summary>
        public bool CopyTo(IAnnotationObject AnnotData)
        {
            // AnnotationID is not copied, and a target of another type is left unchanged, with
            // false returned.
            AnnotationDataShape ShapeCopy = AnnotData as AnnotationDataShape;
            if (ShapeCopy != null)
            {
                ShapeCopy.m_AnnotationType = this.m_AnnotationType;
                ShapeCopy.m_StyleClass = this.m_StyleClass;
                ShapeCopy.m_Left = this.m_Left;
                ShapeCopy.m_Right = this.m_Right;
                ShapeCopy.m_Top = this.m_Top;
                ShapeCopy.m_Bottom = this.m_Bottom;
                ShapeCopy.m_LineThickness = this.m_LineThickness;
                ShapeCopy.m_DrawColor = this.m_DrawColor;
                ShapeCopy.m_ZOrder = this.m_ZOrder;
                ShapeCopy.m_YAxisType = this.m_YAxisType;
            }
            return ShapeCopy != null;
        }
	}
}

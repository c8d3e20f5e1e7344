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
    public class AnnotationDataSimpleText : ParamObject, IAnnotationObject
    {
        /// <summary>
        /// A peak label whose display flags are packed as bits in AnnotationClass. The
        /// AttachToCurve, HasHeightMarks, HasBaseline and HasAreaMarks properties only read and
        /// write those bits.
        /// </summary>
        private AnnotationTypes m_AnnotationType = AnnotationTypes.SimpleXTxt;
        private int m_StyleClass;
        private string m_Text = "";
        private ushort m_AnnotationClass;
        bool m_RotateText;
        private float m_XLocation;
        private Color m_DrawColor = Color.Black;
        private string m_Font_Name = "Tahoma";
        private FontStyle m_Font_Style;
        private float m_Font_Size = 10;
        private float m_DeltaX;
        private float m_DeltaY;
        private float m_AreaStart;
        private float m_AreaEnd;
        private float m_BaseStart;
        private float m_BaseEnd;
        private bool m_PeaksUp;
        private int m_ZOrder;
        private Guid m_AnnotationID = System.Guid.NewGuid();
        private AxisTypes m_YAxisType = AxisTypes.Left;

        //----------------------------------------------------------------
        public AnnotationDataSimpleText()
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
            set { m_Text = value; }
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
        /// This property refers to the annotation class. This is useful for identifying
        /// some special annotations in the future.
        /// </summary>
        [Param]
        public ushort AnnotationClass
        {
            get { return m_AnnotationClass; }
            set { m_AnnotationClass = value; }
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
            get
            {
                bool RetVal = true;
                // The AttachedToCurve bit has inverted meaning: when set, it means not attached. A
                // clear bit, as in a new object, reads as attached.
                if ((m_AnnotationClass & (ushort)AnnotationInternalClasses.AttachedToCurve) == (ushort)AnnotationInternalClasses.AttachedToCurve)
                {
                    RetVal = false;
                }
                return RetVal;
            }
            set
            {
                if (!value)
                {
                    // Setting false sets the bit. The OR makes repeated calls harmless.
                    m_AnnotationClass |= (ushort)AnnotationInternalClasses.AttachedToCurve;
                }
                else
                {
                    // If we were attached to the curve and this is to remove that.
                    if ((m_AnnotationClass & (ushort)AnnotationInternalClasses.AttachedToCurve) == (ushort)AnnotationInternalClasses.AttachedToCurve)
                    {
                        // The bit is subtracted only after checking that it is set. Without that
                        // check the ushort would underflow and damage the other flags.
                        m_AnnotationClass -= (ushort)AnnotationInternalClasses.AttachedToCurve;
                    }
                }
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
            set { m_DrawColor = value; }
        }

        //----------------------------------------------------------------
        /// <summary>
        /// This property refers to the annotation font.
        /// </summary>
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
        /// <summary>
        /// This property refers to the annotation font style.
        /// </summary>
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
        /// <summary>
        /// This property refers to the annotation font size.
        /// </summary>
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
            get { return FontPoolSingleton.Instance.GetFontObject(m_Font_Name, m_Font_Style, m_Font_Size); }
            set
            {
                m_Font_Name = value.Name;
                m_Font_Style = value.Style;
                m_Font_Size = value.Size;
            }
        }

        //----------------------------------------------------------------
        /// <summary>
        /// This property defines whether the arrows will be drawn over the height of the peak.
        /// </summary>
        [Param]
        public bool HasHeightMarks
        {
            get
            {
                bool RetVal = false;
                // These flags are true when the bit is set, the opposite of the AttachToCurve
                // convention.
                if ((m_AnnotationClass & (ushort)AnnotationInternalClasses.HasHeightMarks) == (ushort)AnnotationInternalClasses.HasHeightMarks)
                {
                    RetVal = true;
                }
                return RetVal;
            }
            set
            {
                if (value)
                {
                    m_AnnotationClass |= (ushort)AnnotationInternalClasses.HasHeightMarks;
                }
                else
                {
                    if ((m_AnnotationClass & (ushort)AnnotationInternalClasses.HasHeightMarks) == (ushort)AnnotationInternalClasses.HasHeightMarks)
                    {
                        // As with the other flags, the bit is subtracted only while it is set, so
                        // the other bits stay intact.
                        m_AnnotationClass -= (ushort)AnnotationInternalClasses.HasHeightMarks;
                    }
                }
            }
        }

        //----------------------------------------------------------------
        /// <summary>
        /// This property defines whether the annotation has baseline markings or not.
        /// </summary>
        [Param]
        public bool HasBaseline
        {
            get
            {
                bool RetVal = false;
                if ((m_AnnotationClass & (ushort)AnnotationInternalClasses.HasBaseline) == (ushort)AnnotationInternalClasses.HasBaseline)
                {
                    RetVal = true;
                }
                return RetVal;
            }
            set
            {
                if (value)
                {
                    m_AnnotationClass |= (ushort)AnnotationInternalClasses.HasBaseline;
                }
                else
                {
                    // Clears the HasBaseline bit only if it is present.
                    if ((m_AnnotationClass & (ushort)AnnotationInternalClasses.HasBaseline) == (ushort)AnnotationInternalClasses.HasBaseline)
                    {
                        m_AnnotationClass -= (ushort)AnnotationInternalClasses.HasBaseline;
                    }
                }
            }
        }

        //----------------------------------------------------------------
        /// <summary>
        /// This property defines whether the annotation has marks showing the peak area.
        /// </summary>
        [Param]
        public bool HasAreaMarks
        {
            get
            {
                bool RetVal = false;
                if ((m_AnnotationClass & (ushort)AnnotationInternalClasses.HasAreaMarks) == (ushort)AnnotationInternalClasses.HasAreaMarks)
                {
                    RetVal = true;
                }
                return RetVal;
            }
            set
            {
                if (value)
                {
                    m_AnnotationClass |= (ushort)AnnotationInternalClasses.HasAreaMarks;
                }
                else
                {
                    // Clears the HasAreaMarks bit only if it is present.
                    if ((m_AnnotationClass & (ushort)AnnotationInternalClasses.HasAreaMarks) == (ushort)AnnotationInternalClasses.HasAreaMarks)
                    {
                        m_AnnotationClass -= (ushort)AnnotationInternalClasses.HasAreaMarks;
                    }
                }
            }
        }

        //----------------------------------------------------------------
        [Param]
        public float XLocation
        {
            get { return m_XLocation; }
            set { m_XLocation = value; }
        }

        //----------------------------------------------------------------
        [Param]
        public float DeltaX
        {
            get { return m_DeltaX; }
            set { m_DeltaX = value; }
        }

        //----------------------------------------------------------------
        [Param]
        public float DeltaY
        {
            get { return m_DeltaY; }
            set { m_DeltaY = value; }
        }

        //----------------------------------------------------------------
        [Param]
        public float AreaStart
        {
            get { return m_AreaStart; }
            set { m_AreaStart = value; }
        }

        //----------------------------------------------------------------
        [Param]
        public float AreaEnd
        {
            get { return m_AreaEnd; }
            set { m_AreaEnd = value; }
        }

        //----------------------------------------------------------------
        [Param]
        public float BaseStart
        {
            get { return m_BaseStart; }
            set { m_BaseStart = value; }
        }

        //----------------------------------------------------------------
        [Param]
        public float BaseEnd
        {
            get { return m_BaseEnd; }
            set { m_BaseEnd = value; }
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
            // The clone keeps its own new AnnotationID.
            AnnotData = new AnnotationDataSimpleText();
            CopyTo(AnnotData);
            return true;
        }

        //----------------------------------------------------------------
        /// <summary>
        /// This function performs copy.
        /// </summary>
        public bool CopyTo(IAnnotationObject AnnotData)
        {
            AnnotationDataSimpleText ADTCopy = AnnotData as AnnotationDataSimpleText;
            if (ADTCopy != null)
            {
                ADTCopy.m_AnnotationType = this.m_AnnotationType;
                ADTCopy.m_StyleClass = this.m_StyleClass;
                ADTCopy.m_RotateText = this.m_RotateText;
                ADTCopy.m_Text = this.m_Text;
                ADTCopy.m_XLocation = this.m_XLocation;
                ADTCopy.m_DeltaX = this.m_DeltaX;
                ADTCopy.m_DeltaY = this.m_DeltaY;
                ADTCopy.m_AreaStart = this.m_AreaStart;
                ADTCopy.m_AreaEnd = this.m_AreaEnd;
                ADTCopy.m_BaseStart = this.m_BaseStart;
                ADTCopy.m_BaseEnd = this.m_BaseEnd;
                ADTCopy.m_PeaksUp = this.m_PeaksUp;
                ADTCopy.m_ZOrder = this.m_ZOrder;
                // Copying AnnotationClass also copies all four packed display flags.
                ADTCopy.m_AnnotationClass = this.m_AnnotationClass;
                ADTCopy.m_YAxisType = this.m_YAxisType;
                ADTCopy.m_DrawColor = this.m_DrawColor;
                ADTCopy.m_Font_Name = this.m_Font_Name;
                ADTCopy.m_Font_Style = this.m_Font_Style;
                ADTCopy.m_Font_Size = this.m_Font_Size;
            }
            return ADTCopy != null;
        }
    }
}

/*
 * Holds the settings of an image annotation: the Image and its file name, a Left/Right/Top/Bottom
 * box, aspect-ratio and floating flags, four proportion factors, draw order, style class, Y axis
 * and an ID. Each value sits in a plain field behind a [Param]-marked property, with no checks or
 * side effects. CloneTo creates a new instance and hands it to CopyTo. CopyTo leaves the copying
 * to DeepCopyUtil.DeepCopyObject and then sets the Y-axis type itself when the target is an
 * AnnotationDataImage.
 */
using System;
using System.Collections.Generic;
using ParamObj;
using DataVectorInterfaces;
using System.Drawing;
using NorleriaUtilities;
using System.Drawing.Imaging;
using CommandInterfaces;
using System.Runtime.Serialization.Formatters.Binary;

using NorleriaDefines;


namespace DataVectorBaseItems
{
    [NorleriaPlugin]

    public class AnnotationDataImage : ParamObject, IAnnotationObject
    {

        /// <summary>
        /// Preset to Image but writable through AnnotationType.
        /// </summary>
        private AnnotationTypes m_AnnotationType = AnnotationTypes.Image;

        public AnnotationDataImage()
        {

        }


        /// <summary>
        /// All four edges start at 0, so a new annotation has a zero-size box until they are set.
        /// </summary>
        private double m_Left = 0;
        private double m_Right = 0;
        private double m_Top = 0;
        private double m_Bottom = 0;
        private int m_StyleClass = 0;

        /// <summary>
        /// Holds the Image reference exactly as given; this class neither copies nor disposes it.
        /// </summary>
        private Image m_Image = null;
        private string m_ImageFileName = "";
        private int m_ZOrder = 0;

        /// <summary>
        /// MaintainAspectRatio starts false and its anchor starts at Bottom; this class only stores
        /// the two and never applies them.
        /// </summary>
        private  bool m_MaintainAspectRatio=false;
        private AspectRatioAnchorTypes m_AspectRatioAnchorType = AspectRatioAnchorTypes.Bottom;

        private Guid m_AnnotationID = Guid.NewGuid();

        

        /// <summary>
        /// Floating starts false and is stored without affecting any other field.
        /// </summary>
        private bool m_Floating = false;

        /// <summary>
        /// Image annotations default to Y1Axis.
        /// </summary>
        private AxisTypes m_YAxisType = AxisTypes.Y1Axis;


        [Param()]
        public String ImageFileName
        {
            get { return m_ImageFileName; }
            set { m_ImageFileName = value; }
        }

        [Param()]
        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        [Param()]
        public double Left
        {
            get { return m_Left; }
            set { m_Left = value; }
        }
        [Param()]
        public double Right
        {
            get { return m_Right; }
            set { m_Right = value; }
        }
        [Param()]
        public double Top
        {
            get { return m_Top; }
            set { m_Top = value; }
        }
        [Param()]
        public double Bottom
        {
            get { return m_Bottom; }
            set { m_Bottom = value; }
        }

        [Param()]
        public bool MaintainAspectRatio
        {
            get { return m_MaintainAspectRatio; }
            set { m_MaintainAspectRatio = value; }
        }

        [Param()]
        public bool Floating
        {
            get { return m_Floating; }
            set { m_Floating = value; }
        }

        [Param()]
        public double XProportion
        {
            get { return m_XProportion; }
            set { m_XProportion = value; }
        }
        /// <summary>
        /// Each of the four proportion fields defaults to 1 and is stored unchecked, so zero or
        /// negative values are kept as given.
        /// </summary>
        private double m_XProportion = 1;

        [Param()]
        public double YProportion
        {
            get { return m_YProportion; }
            set { m_YProportion = value; }
        }
        private double m_YProportion = 1;


        [Param()]
        public double WidthProportion
        {
            get { return m_WidthProportion; }
            set { m_WidthProportion = value; }
        }
        private double m_WidthProportion = 1;

        [Param()]
        public double HeightProportion
        {
            get { return m_HeightProportion; }
            set { m_HeightProportion = value; }
        }
        private double m_HeightProportion = 1;

        [Param()]
        public Guid AnnotationID
        {
            get { return m_AnnotationID; }
            set { m_AnnotationID = value; }
        }

        [Param()]
        public AxisTypes YAxisType
        {
            get { return m_YAxisType; }
            set { m_YAxisType = value; }
        }

        [Param()]
        public AnnotationTypes AnnotationType
        {
            get { return m_AnnotationType; }
            set { m_AnnotationType = value; }
        }

        [Param()]
        public AspectRatioAnchorTypes  AspectRatioAnchorType
        {
            get { return m_AspectRatioAnchorType; }
            set { m_AspectRatioAnchorType = value; }
           
        }

        #region IAnnotationObject Members

        [Param]
        public Int32 StyleClass
        {
            get
            {
                return this.m_StyleClass;
            }
            set
            {
                // Assigns only on a change; nothing else happens, so the result equals a plain
                // assignment.
                if (value != this.m_StyleClass)
                {
                    this.m_StyleClass = value;
                }
            }
        }

        [Param]
        public int ZOrder
        {
            get
            {
                return m_ZOrder;
            }
            set
            {
                if (m_ZOrder != value)
                {
                    m_ZOrder = value;
                }
            }
        }

        

        #region IAnnotationObject Members


        /// <summary>
        /// Returns true without looking at CopyTo's result.
        /// </summary>
        public bool CloneTo(out IAnnotationObject AnnotData)
        {
            AnnotData = new AnnotationDataImage();
            this.CopyTo(AnnotData);

            return true;
        }

        /// <summary>
        /// Returns true in every case, including a null target, for which nothing is copied.
        /// </summary>
        public bool CopyTo(IAnnotationObject AnnotData)
        {
            if (AnnotData != null)
            {

                // DeepCopyUtil.DeepCopyObject decides what is copied. The target can be any
                // IAnnotationObject here, not only an image annotation.
                DeepCopyUtil.DeepCopyObject(this, AnnotData);

                AnnotationDataImage imaged_annot = AnnotData as AnnotationDataImage;
                if (imaged_annot != null)
                {
                    // For an image target, the Y-axis type is then assigned directly from this
                    // instance's field, whatever the deep copy did with it.
                    imaged_annot.m_YAxisType = this.m_YAxisType;
                }
            }

            return true;
        }


        #endregion
        #endregion

        
    }
}

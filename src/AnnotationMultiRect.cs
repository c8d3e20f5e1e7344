/*
 * Holds the settings of an annotation built from several rectangles. It stores an outer
 * Left/Right/Top/Bottom box, line thickness, gradient and attach-to-top flags, and four lists of
 * left values, right values, top/bottom values and colours. It also keeps draw order, style class,
 * Y axis and an ID. Scalar settings sit behind [Param]-marked properties, while the four lists are
 * exposed get-only and callers fill them in place. CloneTo builds a new instance and passes it to
 * CopyTo, which copies the scalar fields and rebuilds each of the target's lists element by
 * element.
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
    public class AnnotationMultiRect : ParamObject, IAnnotationObject
    {

        /// <summary>
        /// Preset to MultiRect but writable later; CopyTo copies the current value.
        /// </summary>
        private AnnotationTypes m_AnnotationType = AnnotationTypes.MultiRect;

        public AnnotationMultiRect()
        {

        }


        private int m_StyleClass = 0;

        private double m_Left = 0;
        private double m_Right = 0;
        private double m_Top = 0;
        private double m_Bottom = 0;
        /// <summary>
        /// Thickness starts at 1, and the gradient and attach-to-top flags below both start false.
        /// </summary>
        private float m_LineThickness = 1;

        private int m_ZOrder = 0;

        private bool m_DrawGradient = false;
        private bool m_AttachToTop = false;

        /// <summary>
        /// The four lists are created empty with the instance and never replaced. The properties
        /// hand out these same objects, so callers add to or clear them directly. This class puts
        /// no rule on their lengths.
        /// </summary>
        List<double> m_LeftList = new List<double>();
        List<double> m_RightList = new List<double>();
        List<double> m_TopBottomList = new List<double>();
        List<Color> m_ColorList = new List<Color>();

        Guid m_AnnotationID = Guid.NewGuid();
        AxisTypes m_YAxisType = AxisTypes.Y1Axis;

        /// <summary>
        /// Has no setter and no [Param] mark, unlike the scalar settings, and returns the list
        /// itself rather than a copy.
        /// </summary>
        public List<double> LeftList
        {
            get { return m_LeftList; }
        }
        public List<double> RightList
        {
            get { return m_RightList; }
        }

        public List<double> TopBottomList
        {
            get { return m_TopBottomList; }
        }

        public List<Color> ColorList
        {
            get { return m_ColorList; }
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
        public float LineThickness
        {
            get { return m_LineThickness; }
            set { m_LineThickness = value; }
        }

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
                // A changed value is stored and nothing else happens; an equal value leaves the
                // field as it was.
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

        [Param]
        public bool DrawGradient
        {
            get
            {
                return m_DrawGradient;
            }
            set
            {
                m_DrawGradient = value;
            }
        }

        [Param]
        public bool AttachToTop
        {
            get
            {
                return m_AttachToTop;
            }
            set
            {
                m_AttachToTop = value;
            }
        }



        #region IAnnotationObject Members


        /// <summary>
        /// Returns true without checking CopyTo, whose type check a new AnnotationMultiRect always
        /// passes.
        /// </summary>
        public bool CloneTo(out IAnnotationObject AnnotData)
        {
            AnnotData = new AnnotationMultiRect();
            this.CopyTo(AnnotData);

            return true;
        }

        /// <summary>
        /// Only copies into another AnnotationMultiRect; any other target, or null, is left
        /// untouched and false is returned.
        /// </summary>
        public bool CopyTo(IAnnotationObject AnnotData)
        {
            AnnotationMultiRect MultipleRectAnnotData;

            MultipleRectAnnotData = AnnotData as AnnotationMultiRect;

            if (MultipleRectAnnotData != null)
            {
                // Writes target fields directly, so its property setters are skipped, and
                // AnnotationID is not among the copied fields.
                MultipleRectAnnotData.m_AnnotationType = m_AnnotationType;
                MultipleRectAnnotData.m_StyleClass = m_StyleClass;
                MultipleRectAnnotData.m_Left = m_Left;
                MultipleRectAnnotData.m_Right = m_Right;
                MultipleRectAnnotData.m_Top = m_Top;
                MultipleRectAnnotData.m_Bottom = m_Bottom;
                MultipleRectAnnotData.m_LineThickness = m_LineThickness;

                MultipleRectAnnotData.m_ZOrder = m_ZOrder;
                MultipleRectAnnotData.m_DrawGradient = m_DrawGradient;
                MultipleRectAnnotData.m_AttachToTop = m_AttachToTop;

                // Each target list is cleared before the source elements are appended, so it ends
                // with exactly the source's contents. For example, a target LeftList of {5} copied
                // from a source of {1, 2} ends as {1, 2}, not {5, 1, 2}.
                MultipleRectAnnotData.m_LeftList.Clear();

                MultipleRectAnnotData.m_YAxisType = this.m_YAxisType;

                // Elements go into the target's own list objects, so afterwards the two instances
                // share no list. Because double is a value type, each entry is an independent
                // copy.
                foreach (double i_double in this.m_LeftList)
                {
                    MultipleRectAnnotData.m_LeftList.Add(i_double);
                }

                MultipleRectAnnotData.m_RightList.Clear();
                foreach (double i_double in this.m_RightList)
                {
                    MultipleRectAnnotData.m_RightList.Add(i_double);
                }
                MultipleRectAnnotData.m_TopBottomList.Clear();
                foreach (double i_double in this.m_TopBottomList)
                {
                    MultipleRectAnnotData.m_TopBottomList.Add(i_double);
                }
                // Colours follow the same clear-then-append pattern; Color is a struct, so each
                // copied entry is an independent value.
                MultipleRectAnnotData.m_ColorList.Clear();
                foreach (Color i_col in this.m_ColorList)
                {
                    MultipleRectAnnotData.m_ColorList.Add(i_col);
                }

            }


            return MultipleRectAnnotData != null;
        }


        #endregion
        #endregion

    }
}

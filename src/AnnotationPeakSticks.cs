/*
 * Holds the settings of a stick annotation: a Left/Right/Top/Bottom box, line thickness, stick
 * colour, a line-to-curve flag, a list of stick values, draw order, style class, Y axis and an ID.
 * Scalar settings are plain fields behind [Param]-marked properties. The stick list is handed out
 * get-only and filled by callers in place. CloneTo creates a new instance and fills it through
 * CopyTo, which copies the scalars and rebuilds the target's list.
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
    public class AnnotationPeakSticks : ParamObject, IAnnotationObject
    {

        /// <summary>
        /// Preset to KeyStick; settable through AnnotationType and copied as it stands.
        /// </summary>
        private AnnotationTypes m_AnnotationType = AnnotationTypes.KeyStick;

        public AnnotationPeakSticks()
        {

        }


        private int m_StyleClass = 0;

        private double m_Left = 0;
        private double m_Right = 0;
        private double m_Top = 0;
        private double m_Bottom = 0;
        /// <summary>
        /// A new instance draws black sticks 1 unit thick, with LineToCurve off.
        /// </summary>
        private float m_LineThickness = 1;
        private Color m_StickColor = Color.Black;

        private int m_ZOrder = 0;

        private bool m_LineToCurve = false;

        /// <summary>
        /// Created empty with the instance and never replaced; StickList returns this same object,
        /// so any change made through it lands here.
        /// </summary>
        List<double> m_StickList = new List<double>();

        Guid m_AnnotationID = Guid.NewGuid();
        AxisTypes m_YAxisType = AxisTypes.Y1Axis;

        /// <summary>
        /// Get-only and without a [Param] mark, unlike the scalar settings; callers receive the
        /// live list, not a copy.
        /// </summary>
        public List<double> StickList
        {
            get { return m_StickList; }
        }

        [Param]
        public Color StickColor
        {
            get { return m_StickColor; }
            set { m_StickColor = value; }
        }

        [Param]
        public bool LineToCurve
        {
            get { return m_LineToCurve; }
            set { m_LineToCurve = value; }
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
                // Stores the value only when it differs, with no further effect, which is
                // equivalent to a plain assignment.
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
        /// Always returns true, since a fresh AnnotationPeakSticks always passes CopyTo's type
        /// check.
        /// </summary>
        public bool CloneTo(out IAnnotationObject AnnotData)
        {
            AnnotData = new AnnotationPeakSticks();
            this.CopyTo(AnnotData);

            return true;
        }

        /// <summary>
        /// Returns false when the target is null or not an AnnotationPeakSticks; nothing is
        /// copied then.
        /// </summary>
        public bool CopyTo(IAnnotationObject AnnotData)
        {
            AnnotationPeakSticks SticksAnnotData;

            SticksAnnotData = AnnotData as AnnotationPeakSticks;

            if (SticksAnnotData != null)
            {
                // Assigns the target's fields directly, skipping its setters, and AnnotationID
                // stays as the target had it.
                SticksAnnotData.m_AnnotationType = m_AnnotationType;
                SticksAnnotData.m_StyleClass = m_StyleClass;
                SticksAnnotData.m_Left = m_Left;
                SticksAnnotData.m_Right = m_Right;
                SticksAnnotData.m_Top = m_Top;
                SticksAnnotData.m_Bottom = m_Bottom;
                SticksAnnotData.m_LineThickness = m_LineThickness;

                SticksAnnotData.m_LineToCurve = this.m_LineToCurve;

                SticksAnnotData.m_StickColor = this.m_StickColor;

                // The target's list is emptied first and then refilled value by value. A target
                // holding {7, 8} copied from a source of {3} ends as {3}, and the two instances
                // keep separate list objects.
                SticksAnnotData.m_StickList.Clear();

                foreach (double i_double in this.m_StickList)
                {
                    SticksAnnotData.m_StickList.Add(i_double);
                }

                SticksAnnotData.m_ZOrder = m_ZOrder;
                SticksAnnotData.m_YAxisType = this.m_YAxisType;
            }

            return SticksAnnotData != null;
        }


        #endregion
        #endregion


    }
}

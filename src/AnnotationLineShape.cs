/*
 * Holds the settings of a straight-line annotation: the four coordinate values X0, Y0, X1 and Y1,
 * two error figures, a line thickness and colour, a lock-to-curve flag, draw order, style class, Y
 * axis and an ID. Each value is a plain field behind a [Param]-marked property and is stored
 * without checks. CloneTo builds a new AnnotationLineShape and fills it through CopyTo, which
 * writes the target's fields one by one.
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
    public class AnnotationLineShape : ParamObject, IAnnotationObject
    {

        /// <summary>
        /// Preset to SingleLine but writable through AnnotationType; CopyTo copies whatever value
        /// is current.
        /// </summary>
        private AnnotationTypes m_AnnotationType = AnnotationTypes.SingleLine;

        public AnnotationLineShape()
        {

        }

        private int m_StyleClass = 0;

        /// <summary>
        /// None of these six fields has an initializer, so all four coordinates and both error
        /// figures start at 0.0, the default for double.
        /// </summary>
        private double m_X0;
        private double m_Y0;
        private double m_X1;
        private double m_Y1;
        private double m_RMSError;
        private double m_RSquaredError;

        /// <summary>
        /// A new line is 3 units thick and DodgerBlue until these values are changed.
        /// </summary>
        private float m_LineThickness = 3;
        private Color m_DrawColor = Color.DodgerBlue;

        /// <summary>
        /// LockToCurve starts false; this class only stores the flag.
        /// </summary>
        private bool m_LockToCurve = false;

        private int m_ZOrder = 0;

        /// <summary>
        /// A new Guid is assigned as each instance is constructed.
        /// </summary>
        private Guid m_AnnotationID = Guid.NewGuid();
        AxisTypes m_YAxisType = AxisTypes.Y1Axis;

        [Param]
        public Color DrawColor
        {
            get { return m_DrawColor; }
            set { m_DrawColor = value; }
        }

        [Param()]
        public double X0
        {
            get { return m_X0; }
            set { m_X0 = value; }
        }
        [Param()]
        public double Y0
        {
            get { return m_Y0; }
            set { m_Y0 = value; }
        }
        [Param()]
        public double X1
        {
            get { return m_X1; }
            set { m_X1 = value; }
        }
        [Param()]
        public double Y1
        {
            get { return m_Y1; }
            set { m_Y1 = value; }
        }

        /// <summary>
        /// RMSError and RSquaredError are stored as given; nothing in this class computes or checks
        /// them.
        /// </summary>
        [Param]
        public double RMSError
        {
            get { return m_RMSError; }
            set { m_RMSError = value; }
        }

        [Param]
        public double RSquaredError
        {
            get { return m_RSquaredError; }
            set { m_RSquaredError = value; }
        }

        [Param]
        public bool LockToCurve
        {
            get { return m_LockToCurve; }
            set { m_LockToCurve = value; }
        }

        /// <summary>
        /// This is a float, unlike the double coordinates. There is no range check, so 0 or
        /// negative thicknesses are kept.
        /// </summary>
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
                // The equality check has no side effect, so the setter behaves like a plain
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
        /// Always returns true, since the freshly built AnnotationLineShape passes CopyTo's type
        /// check.
        /// </summary>
        public bool CloneTo(out IAnnotationObject AnnotData)
        {
            AnnotData = new AnnotationLineShape();
            this.CopyTo(AnnotData);

            return true;
        }

        /// <summary>
        /// Copies every field except AnnotationID, so a clone stays separately identifiable;
        /// non-matching or null targets are ignored and false is returned.
        /// </summary>
        public bool CopyTo(IAnnotationObject AnnotData)
        {
            AnnotationLineShape LineAnnotData;

            LineAnnotData = AnnotData as AnnotationLineShape;

            if (LineAnnotData != null)
            {
                // Fields are set directly on the target, so none of its property setters run
                // during the copy.
                LineAnnotData.m_AnnotationType = m_AnnotationType;
                LineAnnotData.m_StyleClass = m_StyleClass;
                LineAnnotData.m_X0 = m_X0;
                LineAnnotData.m_Y0 = m_Y0;
                LineAnnotData.m_X1 = m_X1;
                LineAnnotData.m_Y1 = m_Y1;
                LineAnnotData.m_RMSError = m_RMSError;
                LineAnnotData.m_RSquaredError = m_RSquaredError;
                LineAnnotData.m_LockToCurve = m_LockToCurve;
                LineAnnotData.m_LineThickness = m_LineThickness;
                LineAnnotData.m_DrawColor = m_DrawColor;
                LineAnnotData.m_ZOrder = m_ZOrder;
                LineAnnotData.m_YAxisType = this.m_YAxisType;
            }

            return LineAnnotData != null;
        }



        #endregion
        #endregion

    }
}

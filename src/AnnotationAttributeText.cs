/*
 * Holds the settings of a text annotation: the string, its colour, font name, style and size, draw
 * order, style class, Y axis and a unique ID. Each value sits in a plain field behind a
 * [Param]-marked property. AnnotationFont builds a Font from the three font fields through the
 * shared font pool. CloneTo makes a fresh instance and fills it through CopyTo, which writes the
 * target's fields directly.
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

    public class AnnotationAttributeText : ParamObject, IAnnotationObject
    {

        /// <summary>
        /// Preset to TextLine but writable through AnnotationType; CopyTo copies the current value,
        /// not this default.
        /// </summary>
        private AnnotationTypes m_AnnotationType = AnnotationTypes.TextLine;

        public AnnotationAttributeText()
        {

        }


        private int m_StyleClass = 0;

        private string m_Text = "";
        private Color m_DrawColor = Color.Black;

        string m_Font_Name = "Tahoma";
        FontStyle m_Font_Style = FontStyle.Regular;
        float m_Font_Size = 10;

        private int m_ZOrder = 0;

        /// <summary>
        /// Each instance gets a new Guid when it is built, and CopyTo never overwrites it, so a
        /// clone keeps the Guid it was created with.
        /// </summary>
        private Guid m_AnnotationID = Guid.NewGuid();
        /// <summary>
        /// Text annotations default to Y2Axis, where the other annotation classes here default to
        /// Y1Axis.
        /// </summary>
        AxisTypes m_YAxisType = AxisTypes.Y2Axis;

        [Param()]
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }


        [Param]
        public Color DrawColor
        {
            get { return m_DrawColor; }
            set { m_DrawColor = value; }
        }

        [Param()]
        public String Font_Name
        {
            get { return m_Font_Name; }
            set { m_Font_Name = value; }
        }

        [Param()]
        public FontStyle Font_Style
        {
            get { return m_Font_Style; }
            set { m_Font_Style = value; }
        }

        [Param()]
        public float Font_Size
        {
            get { return m_Font_Size; }
            set { m_Font_Size = value; }
        }

        /// <summary>
        /// Not marked [Param], unlike the three Font_ properties it is built from; the Font is
        /// derived on each read rather than stored.
        /// </summary>
        public Font AnnotationFont
        {
            get
            {
                // Asks FontPoolSingleton.Instance.GetFontObject for a Font matching the stored
                // name, style and size, which by default is Tahoma, Regular, 10.
                return FontPoolSingleton.Instance.GetFontObject(m_Font_Name, m_Font_Style, m_Font_Size);
            }
            set
            {
                // Only Name, Style and Size are taken from the assigned Font, and the object
                // itself is not kept; a null value throws a NullReferenceException on this line.
                m_Font_Name = value.Name;
                m_Font_Style = value.Style;
                m_Font_Size = value.Size;
            }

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
                // Assigns only when the value differs, and nothing else runs on a change, so the
                // effect is the same as a plain assignment.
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
        /// Always returns true, because the freshly built AnnotationAttributeText always passes
        /// CopyTo's type check.
        /// </summary>
        public bool CloneTo(out IAnnotationObject AnnotData)
        {
            AnnotData = new AnnotationAttributeText();
            this.CopyTo(AnnotData);

            return true;
        }

        /// <summary>
        /// Returns false and changes nothing when the target is null or is not an
        /// AnnotationAttributeText.
        /// </summary>
        public bool CopyTo(IAnnotationObject AnnotData)
        {
            AnnotationAttributeText TextAnnotData;

            TextAnnotData = AnnotData as AnnotationAttributeText;

            if (TextAnnotData != null)
            {
                // Fields are written directly, so the target's property setters do not run, and
                // m_AnnotationID is left out, so the target keeps its own identity.
                TextAnnotData.m_AnnotationType = m_AnnotationType;
                TextAnnotData.m_StyleClass = m_StyleClass;
                TextAnnotData.m_Text = m_Text;
                TextAnnotData.m_DrawColor = m_DrawColor;
                TextAnnotData.m_Font_Name = m_Font_Name;
                TextAnnotData.m_Font_Style = m_Font_Style;
                TextAnnotData.m_Font_Size = m_Font_Size;
                TextAnnotData.m_ZOrder = m_ZOrder;
                TextAnnotData.m_YAxisType = this.m_YAxisType;
            }


            return TextAnnotData != null;
        }


        #endregion
        #endregion

    }
}

/*
 * Holds one change record: a short and a full description, a timestamp, an operator name, a
 * command string and a visibility flag, each in a plain field behind a [Param]-marked property.
 */
using System;
using ParamObj;
using DataVectorInterfaces;
using NorleriaDefines;

namespace DataVectorBaseItems
{
    /// <summary>
    /// Every property except ViewItem implements IChangeItem explicitly, so those properties are
    /// reachable only through an IChangeItem reference, not through a ChangeItem variable.
    /// </summary>
    public class ChangeItem : ParamObject,IChangeItem 
    {
        string m_Description="";
        string m_FullDescription = "";
        /// <summary>
        /// Stamped with the local DateTime.Now when the object is built; callers can overwrite it
        /// through ItemTime.
        /// </summary>
        DateTime m_ItemTime=DateTime.Now ;
        string m_OperatorName="";
        string m_Command="";

        #region IChangeItem Members
        bool m_ViewItem=true;

        [Param]
        string IChangeItem.Description
        {
            get
            {
                return m_Description ;
            }
            set
            {
                m_Description = value;
            }
        }

        [Param]
        string IChangeItem.FullDescription
        {
            get
            {
                return m_FullDescription;
            }
            set
            {
                m_FullDescription = value ;
            }
        }


        [Param]
        DateTime IChangeItem.ItemTime
        {
            get
            {
                return m_ItemTime;
            }
            set
            {
                m_ItemTime  =value;
            }
        }

        [Param]
        string IChangeItem.OperatorName
        {
            get
            {
                return m_OperatorName ;
            }
            set
            {
                m_OperatorName = value;
            }
        }

        /// <summary>
        /// Exposed as CommandXML but backed by m_Command; the string is stored as given, with no
        /// parsing or validation.
        /// </summary>
        [Param]
        string IChangeItem.CommandXML
        {
            get
            {
                return m_Command;
            }
            set
            {
                m_Command = value; 
            }
        }

        /// <summary>
        /// Public rather than explicit, so it is visible directly on ChangeItem; it defaults to
        /// true.
        /// </summary>
        [Param]
        public bool ViewItem
        {
            get
            {
                return m_ViewItem;
            }
            set
            {
                m_ViewItem=value;
            }
        }

        #endregion
    }
}

using System;

namespace ParamObj
{
    /// <summary>
    /// Describes a change of a parameter object: what changed, the change of a child object that
    /// caused it, and the object that sent it.
    /// </summary>
    public class ChangeEventArgs : EventArgs
    {
        private object m_ChangeInfo;
        private object m_ChildChangeEvent;
        private object m_SendingObject;

        public ChangeEventArgs(object ChangeInfo)
        {
            m_ChangeInfo = ChangeInfo;
        }

        public object ChangeInfo
        {
            get { return m_ChangeInfo; }
        }

        public object ChildChangeEvent
        {
            get { return m_ChildChangeEvent; }
            set { m_ChildChangeEvent = value; }
        }

        public object SendingObject
        {
            get { return m_SendingObject; }
            set { m_SendingObject = value; }
        }
    }
}

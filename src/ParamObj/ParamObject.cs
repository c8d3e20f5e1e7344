using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorleriaUtilities;

namespace ParamObj
{
    /// <summary>
    /// Base of every parameter object: raises a change event on every StartChange and after the
    /// last of nested EndChange calls, and copies itself through the members marked [Param] or
    /// [PersistOnly].
    /// </summary>
    public class ParamObject : ICloneable, IReportable
    {
        public delegate void ParamObjChangeHandler(object SendingParamObject, ChangeEventArgs e);

        public event ParamObjChangeHandler BeforeParamObjChange;
        public event ParamObjChangeHandler AfterParamObjChange;

        private bool m_HasChanged;
        private object m_ChangeInfo;
        private object m_ChildChangeEvent;
        private object m_SendingObject;
        private int m_ChangeCount;

        public virtual bool HasChanged
        {
            get { return m_HasChanged; }
            set { m_HasChanged = value; }
        }

        public virtual object ChangeInfo
        {
            get { return m_ChangeInfo; }
            set { m_ChangeInfo = value; }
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

        /// <summary>
        /// Opens one more change; the before event is raised on every call.
        /// </summary>
        public void StartChange()
        {
            m_ChangeCount++;
            if (BeforeParamObjChange != null)
            {
                BeforeParamObjChange(this, new ChangeEventArgs(ChangeInfo));
            }
        }

        /// <summary>
        /// Closes one change, never going below zero. When none is left open the after event is
        /// raised, even for an end with none open, and the pending change state is cleared.
        /// </summary>
        public void EndChange()
        {
            if (m_ChangeCount > 0)
            {
                m_ChangeCount--;
            }
            if (m_ChangeCount == 0)
            {
                if (AfterParamObjChange != null)
                {
                    ChangeEventArgs Args = new ChangeEventArgs(ChangeInfo);
                    Args.ChildChangeEvent = m_ChildChangeEvent;
                    Args.SendingObject = m_SendingObject;
                    AfterParamObjChange(this, Args);
                }
                ChangeInfo = null;
                m_ChildChangeEvent = null;
                m_SendingObject = null;
            }
        }

        public bool IsEndChangeDelegate()
        {
            return AfterParamObjChange != null;
        }

        public virtual object CreateNewObject()
        {
            return Activator.CreateInstance(GetType());
        }

        /// <summary>
        /// The copy holds only the marked members: it has no listeners and no change state.
        /// </summary>
        public virtual object Clone()
        {
            object NewObject = CreateNewObject();
            DeepCopyUtil.DeepCopyObject(this, NewObject);
            return NewObject;
        }

        /// <summary>
        /// Called by whatever loads the object once all its members are set.
        /// </summary>
        public virtual void LoadComplete()
        {
        }

        public virtual ReadOnlyCollection<IReportable> SubComponents
        {
            get { return new ReadOnlyCollection<IReportable>(new List<IReportable>()); }
        }
    }
}

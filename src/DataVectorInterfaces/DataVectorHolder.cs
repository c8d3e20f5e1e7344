using System;

namespace DataVectorInterfaces
{
    /// <summary>
    /// A curve as a container holds it, with its time and the tool tip it is shown with.
    /// </summary>
    public class DataVectorHolder
    {
        private IDataVector m_Data;
        private DateTime m_DateTime;
        private string m_ToolTip;

        public IDataVector Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }

        public DateTime DateTime
        {
            get { return m_DateTime; }
            set { m_DateTime = value; }
        }

        public string ToolTip
        {
            get { return m_ToolTip; }
            set { m_ToolTip = value; }
        }
    }
}

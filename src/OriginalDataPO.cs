/*
 * Keeps a copy of a data vector's title, time and axes and can write that state back.
 * InitializeFromDataVector records the state, cloning each axis. ChangeDataVectorToOriginal later
 * restores the title and time and sets clones of the stored axes by index.
 */
using System;
using System.IO.Compression;
using System.Collections.Generic;

using DataVectorInterfaces;
using ParamObj;
using NorleriaDefines;

namespace DataVectorBaseItems
{
    public class OriginalDataPO : ParamObject
    {
        private String m_Title = "";
        DateTime m_DateTime = DateTime.Now;
        List<IVectorAxis> m_AxisList = new List<IVectorAxis>();


        [Param]
        public String Title
        {
            get
            {
                return this.m_Title;
            }

            set
            {
                m_Title = value;
            }
        }

        [Param]
        public DateTime CollectTime
        {
            get
            {
                return this.m_DateTime;

            }
            set
            {
                m_DateTime = value;
            }
        }


        /// <summary>
        /// Get-only; returns the live list, so callers can change the stored axes in place.
        /// </summary>
        [Param()]
        public List<IVectorAxis> AxisList
        {
            get
            {
                return m_AxisList;
            }
        }


        public void InitializeFromDataVector(IDataVector input)
        {
            m_DateTime = input.Time;
            m_Title = input.Title;

            IVectorAxis vector_axis = null;
            IVectorAxis cloned_vector_axis = null;

            // Axes returned as null are skipped, and clones are appended after any axes already
            // held, so positions can shift. With three input axes where index 1 is null, the list
            // holds clones of axes 0 and 2 at positions 0 and 1.
            for (int i = 0; i < input.NumberOfAxes; i++)
            {
                vector_axis = null;

                input.GetAxisByIndex(i, out vector_axis);

                if (vector_axis != null)
                {
                    vector_axis.CloneTo(out cloned_vector_axis);

                    this.m_AxisList.Add(cloned_vector_axis);
                
                }
            }

        }

        public void ChangeDataVectorToOriginal(IDataVector input)
        {
            input.Title = m_Title;
            input.Time = m_DateTime;

            IVectorAxis vector_axis = null;

            for (int i = 0; i < m_AxisList.Count; i++)
            {
                // SetAxisByIndex receives a clone of each stored axis, not the stored instance, at
                // that axis's position in AxisList.
                m_AxisList[i].CloneTo (out vector_axis);

                input.SetAxisByIndex(i, vector_axis);

            }

        }

    }


}

using System;
using System.Collections;
using System.Reflection;
using ParamObj;

namespace NorleriaUtilities
{
    /// <summary>
    /// Copies the members marked [Param] or [PersistOnly] from one object into another of its
    /// type.
    /// </summary>
    public static class DeepCopyUtil
    {
        private const BindingFlags m_DeclaredMembers = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Walks Source's type and its bases, so private members of the bases and explicit
        /// interface implementations are copied too. Nothing is copied when Target is not of
        /// Source's type.
        /// </summary>
        public static void DeepCopyObject(object Source, object Target)
        {
            if (!Source.GetType().IsInstanceOfType(Target))
            {
                return;
            }

            for (Type CurrentType = Source.GetType(); CurrentType != null; CurrentType = CurrentType.BaseType)
            {
                foreach (FieldInfo Field in CurrentType.GetFields(m_DeclaredMembers))
                {
                    if (IsMarked(Field))
                    {
                        Field.SetValue(Target, CopyValue(Field.GetValue(Source)));
                    }
                }

                foreach (PropertyInfo Property in CurrentType.GetProperties(m_DeclaredMembers))
                {
                    if (Property.CanRead && Property.CanWrite && Property.GetIndexParameters().Length == 0 && IsMarked(Property))
                    {
                        Property.SetValue(Target, CopyValue(Property.GetValue(Source, null)), null);
                    }
                }
            }
        }

        private static bool IsMarked(MemberInfo Member)
        {
            return Member.IsDefined(typeof(ParamAttribute), true) || Member.IsDefined(typeof(PersistOnlyAttribute), true);
        }

        /// <summary>
        /// Value types and strings go as they are, arrays and ICloneable values are cloned, lists
        /// are rebuilt with copied items, and anything else is shared.
        /// </summary>
        private static object CopyValue(object Value)
        {
            if (Value == null || Value is ValueType || Value is string)
            {
                return Value;
            }
            if (Value is Array)
            {
                return ((Array)Value).Clone();
            }
            IList SourceList = Value as IList;
            if (SourceList != null)
            {
                IList NewList = (IList)Activator.CreateInstance(Value.GetType());
                foreach (object Item in SourceList)
                {
                    NewList.Add(CopyValue(Item));
                }
                return NewList;
            }
            ICloneable CloneableValue = Value as ICloneable;
            if (CloneableValue != null)
            {
                return CloneableValue.Clone();
            }
            return Value;
        }
    }
}

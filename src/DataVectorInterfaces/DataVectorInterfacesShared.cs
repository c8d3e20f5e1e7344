using System;

namespace DataVectorInterfaces
{
    public enum DimensionTypes
    {
        X,
        Y,
    }

    public enum AnnotationTypes
    {
        Text,
        Rectangle,
        SingleLine,
        Image,
        AttributeText,
        TextLine,
        SimpleXTxt,
        MultiRect,
        KeyStick,
    }

    public enum SignatureStatusTypes
    {
        UNSAVED_UNSIGNED,
    }

    /// <summary>
    /// Bits of an annotation's class. They stand where DataVectorBaseItems.SimpleTextClassItems
    /// has NoLine, HasBaseline, HasAreaMarks and HasHeightMark, so both read one value alike; a
    /// set AttachedToCurve bit means the annotation is not attached.
    /// </summary>
    [Flags]
    public enum AnnotationInternalClasses
    {
        AttachedToCurve = 0x10,
        HasBaseline = 0x40,
        HasAreaMarks = 0x80,
        HasHeightMarks = 0x100,
    }

    public delegate void SignatureChangeHandler(IDataVector DataVector);
    public delegate void StartDataVectorChangeHandler(IDataVector DataVector, object ChangeInfo);
    public delegate void EndDataVectorChangeHandler(IDataVector DataVector, object ChangeInfo);
}

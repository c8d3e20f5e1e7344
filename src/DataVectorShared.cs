/*
 * Declares two enums: an anchor side for keeping an aspect ratio, and a set of bit flags for text
 * items.
 */
using DataVectorInterfaces;

namespace DataVectorBaseItems
{
    public enum AspectRatioAnchorTypes
    {
        None,
        Bottom,
        Left,
        Right,
    }

    /// <summary>
    /// Each member is a distinct single bit, so several can be ORed into one int and tested with a
    /// mask; no member stands for zero.
    /// </summary>
    public enum SimpleTextClassItems
    {
        SpectrumOffset = 1,
        FixedPixel = 2,
        SamplingInfo = 4,

        AxisPosition = 8 , // 0000 1000
        NoLine = 0x10 , //    0001 0000
        RatioPosition = 0x20, // 0010 0000

        HasBaseline = 0x40,                 // 0000 0000 0000 0000 0000 0000 0100 0000
        HasAreaMarks = 0x80,                // 0000 0000 0000 0000 0000 0000 1000 0000
        HasHeightMark = 0x100,              // 0000 0000 0000 0000 0000 0001 0000 0000 
        
        Selected = 0x1000,                  // 0000 0000 0000 0000 0001 0000 0000 0000
        BoxSelected = 0x2000,               // 0000 0000 0000 0000 0010 0000 0000 0000
    }
}

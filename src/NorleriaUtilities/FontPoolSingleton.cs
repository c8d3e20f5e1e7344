/*
 * The single instance is built by the static initializer, and the private constructor keeps other
 * code from making another. GetFontObject looks in the dictionary and creates and stores a Font
 * only on a miss. Nothing here removes or disposes a pooled font.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace NorleriaUtilities
{
    /// <summary>
    /// One shared pool of fonts: each name, style and size gets one Font, made on first request.
    /// </summary>
    public class FontPoolSingleton
    {
        private static readonly FontPoolSingleton m_Instance = new FontPoolSingleton();
        private Dictionary<Tuple<string, FontStyle, float>, Font> m_Fonts = new Dictionary<Tuple<string, FontStyle, float>, Font>();

        private FontPoolSingleton()
        {
        }

        public static FontPoolSingleton Instance
        {
            get { return m_Instance; }
        }

        public Font GetFontObject(string Name, FontStyle Style, float Size)
        {
            // Tuple keys compare by all three parts, so sizes 10 and 10.5 of one face and style
            // give two separate entries.
            Tuple<string, FontStyle, float> Key = Tuple.Create(Name, Style, Size);
            Font FontObject;
            if (!m_Fonts.TryGetValue(Key, out FontObject))
            {
                FontObject = new Font(Name, Size, Style);
                m_Fonts.Add(Key, FontObject);
            }
            return FontObject;
        }
    }
}

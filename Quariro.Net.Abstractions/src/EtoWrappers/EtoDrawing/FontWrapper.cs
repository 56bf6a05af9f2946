/*
 * Presents an Eto Font through IFont. Every property reads straight from the stored font, so
 * values follow the font at the time of each call. No null check is made, so a null font makes
 * each property throw.
 */
using Eto.Drawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    public class FontWrapper : IFont
    {
        private Font _instance;

        public object Wrapped => _instance;

        public FontWrapper(Font existing)
        {
            _instance = existing;
        }

        public string FamilyName => _instance.FamilyName;

        /// <summary>
        /// The cast keeps the numeric value, so the local FontStyle members must keep the same
        /// numbers as Eto's.
        /// </summary>
        public FontStyle FontStyle => (FontStyle)_instance.FontStyle;

        public FontDecoration FontDecoration => (FontDecoration)_instance.FontDecoration;

        public float LineHeight => _instance.LineHeight;

        public float Size => _instance.Size;

        public bool Bold => _instance.Bold;

        public bool Italic => _instance.Italic;

        public bool Underline => _instance.Underline;

        public bool Strikethrough => _instance.Strikethrough;
    }
}

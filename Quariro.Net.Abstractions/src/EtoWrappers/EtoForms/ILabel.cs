/*
 * Label settings for text wrapping, vertical and horizontal alignment and font, with three enums
 * listing the allowed choices.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public enum TextAlignment
    {
        Left,

        Center,

        Right
    }

    public enum WrapMode
    {
        None,

        Word,

        Character
    }

    public enum VerticalAlignment
    {
        Top,

        Center,

        Bottom,

        /// <summary>
        /// Stretch fills the available height instead of aligning to an edge.
        /// </summary>
        Stretch
    }

    public interface ILabel : ITextControl
    {
        WrapMode Wrap { get; set; }

        VerticalAlignment VerticalAlignment { get; set; }

        TextAlignment TextAlignment { get; set; }

        IFont Font { get; set; }
    }
}

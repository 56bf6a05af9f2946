/*
 * Read-only font view, plus the style and decoration enums it reports, which FontWrapper fills by
 * casting Eto's enums by number.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    /// <summary>
    /// Values must stay numerically aligned with Eto's FontDecoration, because FontWrapper converts
    /// by cast.
    /// </summary>
    public enum FontDecoration
    {
        None,
        Underline,
        Strikethrough
    }

    public enum FontStyle
    {
        None,
        Bold,
        Italic
    }

    public interface IFont : IWrapped
    {
        string FamilyName { get; }
        FontStyle FontStyle { get; }
        FontDecoration FontDecoration { get; }
        float LineHeight { get; }
        float Size { get; }
        bool Bold { get; }
        bool Italic { get; }
        bool Underline { get; }
        bool Strikethrough { get; }
    }
}

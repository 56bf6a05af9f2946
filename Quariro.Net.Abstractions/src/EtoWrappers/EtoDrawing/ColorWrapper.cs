/*
 * Holds an Eto color value and returns it as object through Wrapped; the string constructor parses
 * its text with Eto's Color.Parse.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;
public class ColorWrapper : IColor
{
    private Eto.Drawing.Color _instance;
    public ColorWrapper() : this(default(Eto.Drawing.Color)) { }
    public ColorWrapper(string value) : this(Eto.Drawing.Color.Parse(value)) { }
    public ColorWrapper(Eto.Drawing.Color existing) { _instance = existing; }
    #region IWrapped Impl
    public object Wrapped => _instance;
    #endregion

}

namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    /// <summary>
    /// A wrapped Eto colour, assigned to controls such as a text colour.
    /// </summary>
    public interface IColor : IWrapped
    {
    }
}

namespace Quariro.Net.Abstractions.FormsWrappers
{
    /// <summary>
    /// A wrapped System.Drawing image for menu items; not the Eto image.
    /// </summary>
    public interface IImage : IWrapped
    {
    }
}

/*
 * Holds a System.Drawing image for the Windows Forms wrappers and returns it as object through
 * Wrapped.
 */
namespace Quariro.Net.Abstractions.FormsWrappers;
public class ImageWrapper : IImage, IWrapped
{
    private readonly System.Drawing.Image _instance;

    public ImageWrapper(System.Drawing.Image existing)
    {
        _instance = existing;
    }

    #region IWrapped
    public object Wrapped => _instance;
    #endregion
};

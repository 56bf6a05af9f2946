/*
 * Holds the given Eto application and passes Open's URL string straight to Eto's Application.Open.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;

public class ApplicationWrapper : IApplication
{
    private readonly Eto.Forms.Application _instance;

    #region IWrapped
    public object Wrapped => _instance;
    #endregion

    public ApplicationWrapper(Eto.Forms.Application instance)
    {
        _instance = instance;
    }

    public void Open(string url) => _instance.Open(url);

}

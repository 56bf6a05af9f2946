/*
 * Application handle whose Open takes a URL given as a string.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface IApplication : IWrapped
    {
        void Open(string url);
    }
}

/*
 * Gives access to the shared application object as an IApplication.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface IApplicationClass
    {
        IApplication Instance { get; }
    }
}

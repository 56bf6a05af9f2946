/*
 * Declares an asynchronous dialog-showing handler and a parameterless delegate that creates new
 * handlers.
 */
using System.Threading.Tasks;

namespace Quariro.Net.GH.Quariro.Components.Services
{
    public interface IDigitalServicesHandler
    {
        ValueTask<IDigitalServicesDialogResult> ShowDialog();
    }

    public delegate IDigitalServicesHandler NewDigitalServicesHandler();
}

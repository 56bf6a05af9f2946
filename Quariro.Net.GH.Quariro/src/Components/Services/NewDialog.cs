/*
 * Delegate that builds a digital services dialog for a given input handler.
 */
using Quariro.Net.GH.Quariro.Services;

namespace Quariro.Net.GH.Quariro.Components.Services
{
    public delegate IDigitalServicesDialog NewDialog(OnInputHandler handler);

}

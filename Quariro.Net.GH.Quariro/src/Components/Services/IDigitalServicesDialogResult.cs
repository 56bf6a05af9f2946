/*
 * Defines how a digital-services dialog reports input: the factory builds a dialog around an input
 * handler, which turns each input string into an asynchronous result.
 */
using System.Threading.Tasks;

using global::Quariro.Net.Abstractions.EtoWrappers;
using global::Quariro.Net.Abstractions.EtoWrappers.EtoForms;

using global::Quariro.Net.GH.Quariro.Properties;
using global::Quariro.Net.GH.Quariro.Services;
using global::Quariro.Net.Model.Services;

using Grasshopper.Kernel;

using Microsoft.Extensions.DependencyInjection;

namespace Quariro.Net.GH.Quariro.Components.Services
{
    public enum DialogResult
    {
        Ok,
        Cancel,
        Error
    }

    public delegate IDigitalServicesDialog DigitalServicesDialogFactory(OnInputHandler handler);

    /// <summary>
    /// The result carries an outcome, name, model info, model version id and error text.
    /// </summary>
    public delegate ValueTask<IDigitalServicesDialogResult> OnInputHandler(string input);

    public interface IDigitalServicesDialogResult
    {
        DialogResult Result { get; }

        string Name { get; }

        ModelInfo ModelInfo { get; }

        int ModelVersionId { get; }

        string Error { get; }
    }
}

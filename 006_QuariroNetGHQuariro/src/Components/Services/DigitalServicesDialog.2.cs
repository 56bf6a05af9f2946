using System.Threading.Tasks;

using global::Quariro.Net.Abstractions.EtoWrappers;
using global::Quariro.Net.Abstractions.EtoWrappers.EtoForms;

using global::Quariro.Net.Core.Disposables;
using global::Quariro.Net.GH.Inside.Services;
using global::Quariro.Net.GH.Inside.Threading;
using global::Quariro.Net.GH.Quariro.Properties;
using global::Quariro.Net.GH.Quariro.Services;
using global::Quariro.Net.GH.Quariro.Visitors;
using global::Quariro.Net.GH.Types.Extensions;
using global::Quariro.Net.GH.Types.Loads.Services;
using global::Quariro.Net.GH.Types.Loads.Visitors;
using global::Quariro.Net.Model.Services;
using global::Quariro.Net.Model.Services.Models;

using Grasshopper.Kernel;

using Microsoft.Extensions.DependencyInjection;

namespace Quariro.Net.GH.Quariro.Components.Services
{
    /// <summary>
    /// Outcome of the digital services dialog.
    /// </summary>
    public enum DialogResult
    {
        Ok,
        Cancel,
        Error
    }

    /// <summary>
    /// Builds a dialog bound to the handler that processes its input.
    /// </summary>
    public delegate IDigitalServicesDialog DigitalServicesDialogFactory(OnInputHandler handler);

    /// <summary>
    /// Receives the text entered in the dialog and returns the outcome asynchronously.
    /// </summary>
    public delegate ValueTask<IDigitalServicesDialogResult> OnInputHandler(string input);

    public interface IDigitalServicesDialog
    {
        ValueTask<IDigitalServicesDialogResult> Open(IControl owner);
    }

    public interface IDigitalServicesDialogResult
    {
        /// <summary>
        /// Ok, Cancel or Error; the other members describe the chosen model or the failure.
        /// </summary>
        DialogResult Result { get; }

        string Name { get; }

        ModelInfo ModelInfo { get; }

        int ModelVersionId { get; }

        string Error { get; }
    }
}

/*
 * Carries what the dialog returns: the outcome, and on success the model info and version id, or
 * on failure the error text.
 */
using Quariro.Net.Model.Services;

namespace Quariro.Net.GH.Quariro.Components.Services
{
    public class DigitalServicesDialogResult : IDigitalServicesDialogResult
    {
        public DialogResult Result { get; set; }
        public string? Name { get; set; }
        public ModelInfo? ModelInfo { get; set; }
        public string? Error { get; set; }
        public int ModelVersionId { get; set; }
    }
}

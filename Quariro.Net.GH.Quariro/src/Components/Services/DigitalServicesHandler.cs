/*
 * Resolves a typed service name to the model of its newest version and shows the dialog that
 * performs this lookup. ShowDialog builds a dialog through the factory with
 * FindDigitalServiceModel as its input handler and opens it on the Eto document editor.
 */
using Quariro.Net.Abstractions;
using Quariro.Net.GH.Quariro.Services;
using Quariro.Net.Model.Api;
using Quariro.Net.Model.Services;
using Quariro.Net.Api;

namespace Quariro.Net.GH.Quariro.Components.Services
{
    public class DigitalServicesHandler : IDigitalServicesHandler
    {
        private readonly IGrasshopper _grasshopper;
        private readonly ICaltalorClientService _caltalorClientService;
        private readonly DigitalServicesDialogFactory _digitalServicesDialogFactory;

        public DigitalServicesHandler(IGrasshopper grasshopper, ICaltalorClientService caltalorClientService) : this(new DigitalServicesDialogFactory(handler => new DigitalServicesDialog(handler)), grasshopper, caltalorClientService) { }

        public DigitalServicesHandler(DigitalServicesDialogFactory digitalServicesDialogFactory, IGrasshopper grasshopper, ICaltalorClientService caltalorClientService)
        {
            _digitalServicesDialogFactory = digitalServicesDialogFactory;
            _grasshopper = grasshopper;
            _caltalorClientService = caltalorClientService;
        }

        public async ValueTask<IDigitalServicesDialogResult> FindDigitalServiceModel(string name)
        {
            var client = _caltalorClientService.GetClient();
            var services = await client.GetDigitalServices(name, name);
            // This exception's message is what the dialog shows in its warnings label.
            if (services.Count == 0) throw new Exception($"Unable to find service '{name}', or you do not have permission");

            // Only the first matching service is used.
            var versions = await client.GetDigitalServiceVersions(services.Results.First().Id);

            // Versions are ordered ascending and the last is taken, so versions 1, 3 and 2 yield
            // 3; Last throws if the service has no versions.
            var lastVersion = versions.Results.OrderBy(version => version.Version).Last();

            var modelVersion = await client.GetModelVersion(lastVersion.ModelVersion);
            // Name is left unset; the component reads only Result, ModelInfo and ModelVersionId
            // from a successful result.
            return new DigitalServicesDialogResult
            {
                Result = DialogResult.Ok,
                ModelInfo = modelVersion.Info,
                ModelVersionId = modelVersion.Id
            };
        }

        public ValueTask<IDigitalServicesDialogResult> ShowDialog()
        {
            return _digitalServicesDialogFactory.Invoke(FindDigitalServiceModel).Open(_grasshopper.Instances.EtoDocumentEditor);
        }
    }
}

/*
 * Turns a digital service chosen by name into a Grasshopper component whose inputs and outputs
 * mirror the service's enabled model inputs and outputs. The Update menu item opens the dialog
 * through IDigitalServicesHandler. An accepted result rebuilds the parameters and stores the model
 * version id, which marks the component as loaded. On each solve of a loaded component, control
 * passes to the base class, and the generic arguments link the overrides: CollectInputParams
 * builds DataTargets, PerformAction sends them to the compute service, and SetOutput writes the
 * returned structures to outputs.
 */
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Quariro.Properties;
using Grasshopper.Kernel.Data;
using Quariro.Net.GH.Quariro.Services;
using Quariro.Net.GH.Convert;
using Quariro.Net.Model.Services.Rhino;
using Quariro.Net.Model.Structures;
using Quariro.Net.Model.Services;
using Quariro.Net.Abstractions;

namespace Quariro.Net.GH.Quariro.Components.Services
{
    public class DigitalServiceComponent : CaltalorTaskCapableComponent<IEnumerable<DataTarget>, ComputeModelResponse>, IGH_VariableParameterComponent
    {
        private readonly IDigitalServicesHandler _digitalServicesHandler;
        private readonly ICaltalorAsyncClientService _caltalorService;
        private readonly IGrasshopperStructureConverter _ghConverter;
        private readonly Abstractions.ISystem _system;

        /// <summary>
        /// A stored model version id of -1, the default when none was ever set, means no service
        /// has been loaded.
        /// </summary>
        private bool IsLoaded => GetValue("modelVersionId", -1) != -1;

        public DigitalServiceComponent()
            : this(DI.Inject<Abstractions.ISystem>(), DI.Inject<IDigitalServicesHandler>(), DI.Inject<ICaltalorAsyncClientService>(), DI.Inject<IGrasshopperStructureConverter>())
        { }

        public DigitalServiceComponent(Abstractions.ISystem system, IDigitalServicesHandler digitalServicesHandler, ICaltalorAsyncClientService caltalor, IGrasshopperStructureConverter converter)
            : base("Digital Service", "Digital Service", PluginInfo.PluginTabs.Services)
        {
            _system = system;
            _digitalServicesHandler = digitalServicesHandler;
            _caltalorService = caltalor;
            _ghConverter = converter;
        }

        public override Guid ComponentGuid => new Guid("{BD416EB7-5B5A-4B28-8C94-934C2B9B399E}");
        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override Bitmap Icon => Resources.LogoIcon;

        /// <summary>
        /// Every parameter change is refused, so users cannot add or remove parameters on the
        /// canvas; the layout changes only through LoadModelInfo.
        /// </summary>
        public bool CanInsertParameter(GH_ParameterSide side, int index) => false;
        public bool CanRemoveParameter(GH_ParameterSide side, int index) => false;
        public IGH_Param CreateParameter(GH_ParameterSide side, int index) => null!;
        public bool DestroyParameter(GH_ParameterSide side, int index) => false;
        public void VariableParameterMaintenance() { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {

        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {

        }

        protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);
            // The last argument enables the item only while no service is loaded, so this menu
            // cannot repoint a loaded component.
            Menu_AppendItem(menu, "Update", async (s, e) => await UpdateService(), !IsLoaded);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            if (!IsLoaded)
            {
                Message = "Not loaded";
                return;
            }

            Message = "Loaded";
            base.SolveInstance(DA);
        }

        /// <summary>
        /// Earlier runtime messages are cleared once the dialog closes, whatever its outcome; only
        /// an Ok result that carries model info changes the parameters.
        /// </summary>
        private async Task UpdateService()
        {
            var result = await _digitalServicesHandler.ShowDialog();

            ClearRuntimeMessages();

            if (result is not null && result.Result == DialogResult.Ok && result.ModelInfo is not null)
            {
                LoadModelInfo(result.ModelInfo, result.ModelVersionId);
            }
            else
            {
                LoadModelError(result);
            }
        }


        /// <summary>
        /// A cancelled dialog or a null result adds no message; only an Error result shows its
        /// text.
        /// </summary>
        private void LoadModelError(IDigitalServicesDialogResult? result)
        {
            if (result is not null && result.Result == DialogResult.Error)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, result.Error);
            }
        }

        /// <summary>
        /// Every existing parameter is dropped first, then one generic tree parameter named by the
        /// entry's nickname is registered per enabled input and output; disabled entries get none.
        /// </summary>
        private void LoadModelInfo(ModelInfo info, int modelVersionId)
        {
            Params.Clear();

            if (info.Inputs is { } inputs)
            {
                inputs.Values
                    .Where(input => input.Enabled)
                    .Select(input => CreateParam(input.Nickname))
                    .ToList()
                    .ForEach(p => Params.RegisterInputParam(p));
            }

            if (info.Outputs is { } outputs)
            {
                outputs.Values
                    .Where(output => output.Enabled)
                    .Select(output => CreateParam(output.Nickname))
                    .ToList()
                    .ForEach(p => Params.RegisterOutputParam(p));
            }

            // The id is stored before ExpireSolution so the solve it triggers already sees
            // IsLoaded as true; OnParametersChanged lets the canvas redraw the new parameter
            // layout.
            SetValue("modelVersionId", modelVersionId);
            Params.OnParametersChanged();
            ExpireSolution(true);
        }

        private static Param_GenericObject CreateParam(string name) => new Param_GenericObject
        {
            Name = name,
            NickName = name,
            Access = GH_ParamAccess.tree
        };

        protected override IEnumerable<DataTarget> CollectInputParams(IGH_DataAccess DA)
        {
            DA.DisableGapLogic();

            // ToArray reads every input tree now, while DA is current; left lazy, the reads would
            // run only when PerformAction enumerates the sequence. A failed read throws, naming
            // the parameter and its index.
            return Params.Input
                .Select(param =>
                {
                    var index = Params.IndexOfInputParam(param.InstanceGuid);
                    var success = DA.GetDataTree<IGH_Goo>(index, out GH_Structure<IGH_Goo> structure);
                    if (!success) throw new Exception($"Failed to collect data from {param.Name} at {index}");

                    return new DataTarget
                    {
                        Name = param.Name,
                        Struct = _ghConverter.GHStructureToDictionary(structure, ExportTarget.Rhino7)
                    };
                })
                .ToArray();
        }

        protected override async ValueTask<ComputeModelResponse> PerformAction(IEnumerable<DataTarget> input)
        {
            using var cts = _system.Threading.NewCancellationTokenSource(30 * 1000);
            // The request asks for the stored model version, names every current output parameter
            // as a wanted output, and passes the collected input targets with Strict set.
            return await _caltalorService.ComputeModelPart(new RhinoComputeModelPartRequest
            {
                Type = RhinoRequestType.ComputeModelPart,
                Payload = new ComputeModelPartRequest
                {
                    Id = GetValue("modelVersionId", -1),
                    ExportTarget = ExportTarget.Rhino7,
                    Output = Params.Output
                    .Select(output => output.Name),
                    Input = input,
                    Strict = true
                }
            }, cts.Token);
        }

        protected override void SetOutput(ComputeModelResponse result, IGH_DataAccess DA)
        {
            if (result is null) return;

            // An Error status turns each error string into a runtime error and leaves every output
            // unset.
            if (result.Status == ServiceResponseStatus.Error)
            {
                foreach (var err in result.Errors)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, err);
                }

                return;
            }

            // Each returned target is matched to an output parameter by name; First throws
            // InvalidOperationException if a name matches none, and outputs with no matching
            // target stay unset.
            foreach (var target in result.Result)
            {
                var output = Params.Output.First(p => p.Name == target.Name);
                DA.SetDataTree(Params.IndexOfOutputParam(output.InstanceGuid), _ghConverter.DictionaryToGHStructure(target.Struct));
            }
        }
    }
}

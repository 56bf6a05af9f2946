/*
 * Uploads a file as a new asset in a project, using the client from the injected client service.
 * CollectInputParams gathers the file, path, project slug and two flags into a CreateAssetInput.
 * The base class then runs PerformAction, which fetches the project by slug, optionally puts the
 * path under a fresh GUID folder and creates the asset. SetOutput writes the returned asset. The
 * parameterless constructor resolves its services through DI, and the other constructor accepts
 * them directly.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Grasshopper.Kernel;
using log4net;
using Quariro.Net.Abstractions;
using Quariro.Net.Api;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro.Services;
using Quariro.Net.Model;
using Param_Time = Grasshopper.Kernel.Parameters.Param_Time;

namespace Quariro.Net.GH.Quariro.Components.Files
{
	public class CreateAsset : CaltalorApiComponent<ICreateAssetInput, IAsset>
	{
		/// <summary>
		/// GUID source taken from ISystem and used only to name the randomized folder.
		/// </summary>
		private readonly IGuid _guid;
		public override Guid ComponentGuid =>
			new Guid("75A02A00-A79D-463C-B3C6-6F1515E68F2D");


		public override GH_Exposure Exposure => GH_Exposure.primary;

		protected override System.Drawing.Bitmap Icon =>
			Properties.Resources.AssetCreate;

		public CreateAsset()
			: this(DI.Inject<ICaltalorClientService>(), DI.Inject<ISystem>()) {
		}

		public CreateAsset(ICaltalorClientService caltalor, ISystem system)
			: base("Create Asset", "Creates a new Caltalor asset from a Caltalor file", PluginInfo.PluginTabs.Files, caltalor)
		{
			_guid = system.Guid;
		}

		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
		{
			// File, path and project are required inputs
			pManager.AddParameter(new FileParam());
			pManager.AddTextParameter("Path", "Pa", "A file path", GH_ParamAccess.item);
			pManager.AddTextParameter("Project", "Pr", "The Caltalor project slug", GH_ParamAccess.item);
			
			// IsPrivate is an optional input
			pManager[pManager.AddBooleanParameter("IsPrivate", "Ip", "Set the asset to be private or public", GH_ParamAccess.item, false)].Optional = true;

			// Randomize is an optional input
			pManager[pManager.AddBooleanParameter("Randomize", "Ra", "Add a randomized folder to the path", GH_ParamAccess.item, false)].Optional = true;
		}

		protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new AssetParam());
		}

		protected override ICreateAssetInput CollectInputParams(IGH_DataAccess DA)
		{
			IFile file = null;
			string path = null;
			string project = null;
			bool isPrivate = false;
			bool randomize = false;
			logger.Debug($"Collecting inputs");
			
			// If any input fails to load, this returns null instead of a partial input. The two
			// booleans have defaults, so their reads normally succeed.
			if (!DA.GetData(0, ref file)) return null;
			if (!DA.GetData(1, ref path)) return null;
			if (!DA.GetData(2, ref project)) return null;
			if (!DA.GetData(3, ref isPrivate)) return null;
			if (!DA.GetData(4, ref randomize)) return null;
			
			logger.Debug($"Collected inputs");
			
			return new CreateAssetInput
			{
				File = file,
				Path = path,
				Project = project,
				IsPrivate = isPrivate,
				Randomize = randomize,
			};
		}

		protected override void SetOutput(IAsset asset, IGH_DataAccess DA)
		{
			logger.Debug($"Setting output {asset}");
			DA.SetData(0, asset);
		}

		protected override async ValueTask<IAsset> PerformAction(ICreateAssetInput input)
		{
			var client = _caltalorClientService.GetClient();
			logger.Debug($"Creating asset for project '{input.Project}'");
			
			// The project is fetched first because CreateAsset needs its Id rather than the slug.
			var project = await client.GetProject(input.Project);
			logger.Debug($"Retrieved project '{input.Project}'");
			
			// With Randomize set, a path 'docs/plan.pdf' becomes '<new guid>/docs/plan.pdf';
			// otherwise the path is used unchanged.
			var newPath = input.Randomize ? string.Join("/", _guid.NewGuid().ToString(), input.Path) : input.Path;
			return await client.CreateAsset(project.Id, newPath, input.File, input.IsPrivate, true);
		}

		private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
	}

	public class CreateAssetInput : ICreateAssetInput
	{
		public IFile File { get; set; }
		public string Path { get; set; }
		public string Project { get; set; }
		public bool IsPrivate { get; set; }
		public bool Randomize { get; set; }

		/// <summary>
		/// Joins the Base64 form of the file, the path, the slug and the privacy flag with
		/// underscores, giving for example '&lt;base64&gt;_docs/plan.pdf_site_False'. Randomize is
		/// not part of the result.
		/// </summary>
		public override string ToString()
		{
			return string.Join("_", File.ToBase64String(), Path, Project, IsPrivate);
		}
	}
}

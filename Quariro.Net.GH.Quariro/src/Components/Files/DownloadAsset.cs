/*
 * Downloads an asset into the temp folder of a file system service and outputs the local path.
 * CollectInputParams reads the asset, and the base class runs PerformAction, which asks the client
 * to download into that folder. SetOutput writes the returned path. The file system comes from the
 * constructor or DI and can be replaced later through RegisterFileSystem.
 */
using System;
using System.Threading.Tasks;
using Grasshopper.Kernel;
using log4net;
using Quariro.Net.Api;
using Quariro.Net.GH.Inside;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro.Services;
using Quariro.Net.Model;
using Param_String = Grasshopper.Kernel.Parameters.Param_String;

namespace Quariro.Net.GH.Quariro.Components.Files
{
	public class DownloadAsset : CaltalorApiComponent<IAsset, string>, ICaltalorFileSystemComponent
	{
		/// <summary>
		/// Not readonly because RegisterFileSystem can swap it. PerformAction reads it on each run,
		/// so the most recently registered one is used.
		/// </summary>
		private ICaltalorFileSystem _fileSystem;
		public override Guid ComponentGuid =>
			new Guid("E581B22B-7925-42C0-8661-24E155D4A13E");


		public override GH_Exposure Exposure => GH_Exposure.primary;

		protected override System.Drawing.Bitmap Icon =>
			Properties.Resources.AssetDownload;

		public void RegisterFileSystem(ICaltalorFileSystem fs)
		{
			this._fileSystem = fs;
		}

		public DownloadAsset()
			: this(DI.Inject<ICaltalorClientService>(), DI.Inject<ICaltalorFileSystem>()) {
		}

		public DownloadAsset(ICaltalorClientService caltalorClientService, ICaltalorFileSystem fs)
			: base("Download asset",
				"Download an asset to a local file path",
				PluginInfo.PluginTabs.Files,
				caltalorClientService) {
			_fileSystem = fs;
		}

		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
		{
			pManager.AddParameter(new AssetParam());
		}

		protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
		{
			pManager.AddTextParameter("Path", "Path", $"Path of the local file", GH_ParamAccess.item);
		}

		protected override IAsset CollectInputParams(IGH_DataAccess DA)
		{
			IAsset asset = null;
			// The GetData result is not checked, so a missing input yields null.
			DA.GetData(0, ref asset);
			return asset;
		}

		protected override void SetOutput(string path, IGH_DataAccess DA)
		{
			DA.SetData(0, path);
		}

		protected override async ValueTask<string> PerformAction(IAsset asset)
		{
			var client = _caltalorClientService.GetClient();
			logger.Debug($"Downloading asset '{asset}'");
			
			// Download to temp folder
			var path = await client.DownloadToLocalFolder(asset, _fileSystem.GetTempFolder());
			logger.Debug($"Written asset to local path " + path);

			return path;
		}

		private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
	}
}

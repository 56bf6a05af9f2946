/*
 * Asset record extending RestBase with a download address, a project id and a path.
 */
namespace Quariro.Net.Model.Api
{
    public class AssetResponse : RestBase
    {
        public string download_url { get; set; }

        public int project { get; set; }
        public string path { get; set; }
    }
}

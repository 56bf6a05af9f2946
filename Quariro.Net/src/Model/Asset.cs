/*
 * Models a stored asset as a JSON record (id, url, path, project) that can also download its
 * content through the inherited Downloadable client. UploadedSize is not serialized, and Copy
 * moves another asset's values into this one.
 */
using System.Net.Http;
using System.IO;
using Newtonsoft.Json;

namespace Quariro.Net.Model
{
    public class Asset : Downloadable, IAsset
    {
        public Asset()
        {
        }

        /// <summary>
        /// Passes the handler on to Downloadable, which builds this instance's HttpClient with it.
        /// </summary>
        internal Asset(HttpMessageHandler handler) : base(handler)
        {
        }

        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// When serializing, a null Url is left out rather than written as null.
        /// </summary>
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public string Url { get; set; }

        [JsonProperty("path")]
        public string Path { get; set; }

        [JsonProperty("project")]
        public int Project { get; set; }

        [JsonIgnore]
        public int UploadedSize {get; set; }

        /// <summary>
        /// Overwrites the five asset fields and DownloadUrl; any bytes DownloadAsync has already
        /// cached and the HTTP client stay as they were.
        /// </summary>
        public void Copy(IAsset other)
        {
            Id = other.Id;
            Url = other.Url;
            Path = other.Path;
            Project = other.Project;
            UploadedSize = other.UploadedSize;
            DownloadUrl = other.DownloadUrl;
        }
    }
}

/*
 * Downloads the content at DownloadUrl, either into memory or to a file on disk. Each instance
 * creates its own HttpClient, using the injected handler if one is given. DownloadAsync keeps the
 * bytes after the first successful read. DownloadToFile does not use that cache.
 */
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Quariro.Net.Model
{
    public class Downloadable : IDownloadable
    {
        private readonly HttpClient _client;
        /// <summary>
        /// Stays null until a download succeeds, so a failed attempt is retried on the next call.
        /// </summary>
        private byte[] _result { get; set; }

        [JsonProperty("download_url", NullValueHandling = NullValueHandling.Ignore)]
        public string DownloadUrl { get; set; }

        public Downloadable(HttpMessageHandler handler = null)
        {
            _client = handler != null ? new HttpClient(handler) : new HttpClient();
        }

        /// <summary>
        /// A second call returns the same array without a new request, even if DownloadUrl has
        /// changed since.
        /// </summary>
        public async ValueTask<byte[]> DownloadAsync()
        {
            if (null == _result)
            {
                var response = await _client
                    .GetAsync(DownloadUrl)
                    .ConfigureAwait(false);
                // Throws on a non-success status before _result is set, so nothing is cached.
                response.EnsureSuccessStatusCode();

                _result = await response
                    .Content
                    .ReadAsByteArrayAsync()
                    .ConfigureAwait(false);
            }

            return _result;
        }

        public async ValueTask<string> DownloadToFile(string path)
        {
            // An existing file at path counts as already downloaded and is returned without
            // checking its contents.
            if (false == System.IO.File.Exists(path))
            {
                using Stream downloadStream = await _client.GetStreamAsync(DownloadUrl);
                using FileStream fileStream = new(path, FileMode.CreateNew);
                try
                {
                    // CreateNew throws if the file appeared after the Exists check, so an existing
                    // file is not overwritten.
                    await downloadStream.CopyToAsync(fileStream);
                }
                catch
                {
                    // A partial file would be taken as complete on the next call.
                    fileStream.Dispose();
                    System.IO.File.Delete(path);
                    throw;
                }
            }

            return path;
        }
    }
}

/*
 * Request body naming the project id and path for a new asset upload.
 */
namespace Quariro.Net.Model.Api
{
    public class NewAssetUploadRequest
    {
        public int project { get; set; }
        public string path { get; set; }
    }
}

/*
 * Upload reply read from the JSON keys id and upload_url, giving the new asset's id and its upload
 * address.
 */
using System;
using Newtonsoft.Json;

namespace Quariro.Net.Model.Api
{
    public class NewAssetUploadResponse : INewAssetUploadResponse
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("upload_url")]
        public String UploadUrl { get; set; }
    }
}

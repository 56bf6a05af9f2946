/*
 * Model version record implementing IModelVersion: a status, an integer model reference and
 * version number, info and upload-report objects, and timestamps.
 */
using Quariro.Net.Model.Services;

namespace Quariro.Net.Model.Api
{
    public class ModelVersion : IModelVersion
    {
        public int Id { get; set; }
        public ModelStatus Status { get; set; }
        public int Model { get; set; }
        public int Version { get; set; }
        public ModelInfo Info { get; set; }
        public ModelUploadReport Report { get; set; }
        public System.DateTime Updated { get; set; }
        public System.DateTime Created { get; set; }
    }
}

/*
 * Describes one numbered version of a model, visible only inside this assembly, carrying its
 * status, model id, info, upload report and timestamps.
 */
using Quariro.Net.Model.Services;

namespace Quariro.Net.Model.Api {
  internal interface IModelVersion {
    public int Id { get; set; }
    public ModelStatus Status { get; set; }
    public int Model { get; set; }
    public int Version { get; set; }
    public ModelInfo Info { get; set; }
    public ModelUploadReport Report { get; set; }
    public DateTime Updated { get; set; }
    public DateTime Created { get; set; }
  }
}

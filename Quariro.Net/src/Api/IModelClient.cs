/*
 * Reads model data: one model's graph by id, lists of models filtered by name or project, lists of
 * versions filtered by model, status or version, and one version by id.
 */
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Quariro.Net.Model.Api;

namespace Quariro.Net.Api {
  public interface IModelClient {
    ValueTask<ModelResponse> GetGraph(int modelId);
    ValueTask<ListResponse<Model.Api.Model>> GetModels(string? name = null, string? project = null);
    ValueTask<ListResponse<ModelVersion>> GetModelVersions(int? model = null, ModelStatus? status = null, int? version = null);
    ValueTask<ModelVersion> GetModelVersion(int id);
  }
}

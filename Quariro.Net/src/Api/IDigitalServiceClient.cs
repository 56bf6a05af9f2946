/*
 * Lists digital services, filtered by name or project, and their versions, filtered by service or
 * version number.
 */
using Quariro.Net.Model.Api;

namespace Quariro.Net.Api {
  public interface IDigitalServiceClient {
    ValueTask<ListResponse<Model.Api.DigitalService>> GetDigitalServices(string? name = null, string? project = null);

    ValueTask<ListResponse<DigitalServiceVersion>> GetDigitalServiceVersions(int? service = null, int? version = null);
  }
}

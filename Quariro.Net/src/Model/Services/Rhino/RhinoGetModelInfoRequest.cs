/*
 * Rhino request whose Type is fixed to GetModelInfo and whose payload is a GetModelInfoRequest.
 */
namespace Quariro.Net.Model.Services.Rhino;

public class RhinoGetModelInfoRequest : IRhinoRequest<GetModelInfoRequest>
{
    public RhinoRequestType Type { get => RhinoRequestType.GetModelInfo; set { } }

    public GetModelInfoRequest Payload { get; set; }
}

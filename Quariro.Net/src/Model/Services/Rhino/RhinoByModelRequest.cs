/*
 * Rhino request whose Type is fixed to ByModel and whose payload is a ComputeByModelPayload.
 */
namespace Quariro.Net.Model.Services.Rhino;

public class RhinoByModelRequest : IRhinoRequest<ComputeByModelPayload>
{
    /// <summary>
    /// The empty setter lets a deserializer assign Type without changing the fixed value.
    /// </summary>
    public RhinoRequestType Type { get => RhinoRequestType.ByModel; set { } }

    public ComputeByModelPayload Payload { get; set; }
}

/*
 * Carries an asset id together with a list of input data targets and a list of requested output
 * names.
 */
namespace Quariro.Net.Model.Services;

using System.Collections.Generic;

using Structures;

public class ComputeByAssetPayload
{
    public int AssetId { get; set; }

    public List<DataTarget> Input { get; set; }

    public List<string> Output { get; set; }
}

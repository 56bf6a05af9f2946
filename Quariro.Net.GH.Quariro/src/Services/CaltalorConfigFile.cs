/*
 * Top-level JSON shape of the config file: a required version number wrapping the required config
 * object.
 */
using Newtonsoft.Json;

namespace Quariro.Net.GH.Quariro.Services;

public class CaltalorConfigFile
{
    [JsonProperty("version", Required = Required.Always)]
    public int Version { get; set; }

    [JsonProperty("config", Required = Required.Always)]
    public CaltalorConfig? Config { get; set; }
}

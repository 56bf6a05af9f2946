/*
 * Generic request envelope that pairs a request type with an optional payload of reference type T.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using Quariro.Net.Model.Services.Rhino;
using Quariro.Net.Model.Structures;
using System;

namespace Quariro.Net.Model.Services.Rhino
{
    public interface IRhinoRequest<T>
        where T : class
    {
        /// <summary>
        /// StringEnumConverter makes Json.NET write and read Type as the enum member name rather
        /// than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        RhinoRequestType Type { get; set; }
        T? Payload { get; set; }
    }
}

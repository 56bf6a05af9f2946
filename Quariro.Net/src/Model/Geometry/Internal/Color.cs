/*
 * JSON-only color description: a color type written as its enum name, an RGB triple written as an
 * integer array through VectorConverter, and a preset name left out when null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quariro.Net.Serialization;
using System;

namespace Quariro.Net.Model.Geometry.Internal
{
	public class Color
	{
		[JsonProperty("type"), JsonConverter(typeof(StringEnumConverter))]
		public ColorType Type { get; set; }


		[JsonProperty("rgb", NullValueHandling = NullValueHandling.Ignore), JsonConverter(typeof(VectorConverter<(int, int, int), int>))]
		public (int, int, int) RGB { get; set; }


		[JsonProperty("preset", NullValueHandling = NullValueHandling.Ignore)]
		public string Preset { get; set; }
	}
}

/*
 * Plain data holder for a plane, made of an origin and two vectors, with no FlatBuffers
 * conversion.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Serialization;

namespace Quariro.Net.Model.Geometry.Internal
{
	public class PlaneData
	{
		public Vector3DData Origin { get; set; }

		public Vector3DData X { get; set; }

		public Vector3DData Y { get; set; }
	}
}

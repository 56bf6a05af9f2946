namespace Quariro.Net.Model.Geometry
{
	/// <summary>
	/// A 3D vector; it has no buffer form.
	/// </summary>
	public class Vector3DData
	{
		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }
	}
}

using System.Runtime.CompilerServices;
using Rhino.Display;
using Rhino.Geometry;

namespace Quariro.Net.GH.Types
{
  /// <summary>
  /// Defines a spatial label geometry to be drawn in 3d space.
  /// </summary>
  public interface ITextLabel
  {
    /// <summary>
    /// <see cref="Rhino.Display.Text3d"/> for this instance.
    /// </summary>
    Text3d Text3d { get; }

    /// <summary>
    /// The bounding box of this instance.
    /// </summary>
    BoundingBox BoundingBox { get; }

    /// <summary>
    /// Creates a <see cref="Plane"/> that can be used as the textPlane parameter in
    /// <see cref="DisplayPipeline.Draw3dText(Text3d, System.Drawing.Color, Rhino.Geometry.Plane)"/>.<br/>
    /// NOTE: Call this method for every new camerra view as it may change and the text should have at least two
    /// alternating orthogonal sides.
    /// </summary>
    /// <param name="cameraPlane"><see cref="Plane"/> that represents the current viewport camera location.</param>
    /// <param name="position"><see cref="Point3d"/> that defines the position of this instance.</param>
    Plane Plane(Plane cameraPlane, Point3d position);
  }

  /// <summary>
  /// Function that creates an instance that implements <see cref="ITextLabel"/>, which
  /// can be drawn in a 3d space.
  /// </summary>
  /// <param name="text">Content of the resulting text label.</param>
  /// <param name="size">Height of resulting text label.</param>
  public delegate ITextLabel TextLabelCreator(string text, double size);
}

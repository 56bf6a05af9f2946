using Rhino.Display;

namespace Quariro.Net.GH.Types.Adapters
{
  /// <summary>
  /// Base interface for the adapter pattern implementation.
  /// </summary>
  public interface IAdapter
  {
    /// <summary>
    /// Reference to the adapted object.
    /// </summary>
    object Adaptee { get; }

    /// <summary>
    /// Makes the object instance directly accesible through a property.
    /// Similar to how cast operator <c>(T) v</c> works (where <c>v</c>
    /// is an <see cref="IAdapter"/> instance)
    /// </summary>
    /// <typeparam name="T">Return type.</typeparam>
    /// <returns>Adaptee as return type.</returns>
    T AdapteeAs<T>();
  }

  /// <summary>
  /// Provides an interface for an adapter to <see cref="DisplayPipeline"/>.
  /// </summary>
  public interface IDisplayPipeline : IAdapter
  {
    /// <summary>
    /// Adapter method for <see cref="DisplayPipeline.Draw3dText(Text3d, System.Drawing.Color, Rhino.Geometry.Plane)"/>.
    /// </summary>
    /// <param name="text"></param>
    /// <param name="color"></param>
    /// <param name="textPlane"></param>
    void Draw3dText(Text3d text, System.Drawing.Color color, Rhino.Geometry.Plane textPlane);

    /// <summary>
    /// Adapter method for <see cref="DisplayPipeline.DrawLine(Rhino.Geometry.Line, System.Drawing.Color)"/>.
    /// </summary>
    /// <param name="line"></param>
    /// <param name="color"></param>
    void DrawLine(Rhino.Geometry.Line line, System.Drawing.Color color);

    /// <summary>
    /// Adapter method for <see cref="DisplayPipeline.DrawArc(Rhino.Geometry.Arc, System.Drawing.Color)"/>.
    /// </summary>
    /// <param name="arc"></param>
    /// <param name="color"></param>
    void DrawArc(Rhino.Geometry.Arc arc, System.Drawing.Color color);

    /// <summary>
    /// Adapter method for <see cref="DisplayPipeline.DrawCone(Rhino.Geometry.Cone, System.Drawing.Color)"/>.
    /// </summary>
    /// <param name="cone"></param>
    /// <param name="color"></param>
    void DrawCone(Rhino.Geometry.Cone cone, System.Drawing.Color color);
  }

  /// <summary>
  /// Provides an interface for an adapter to <see cref="Grasshopper.Kernel.GH_PreviewWireArgs"/>.
  /// </summary>
  public interface IGH_PreviewWireArgs : IAdapter
  {
    ///   <summary>Gets a value that describes the pipeline, which triggered the call to a Preview method.</summary>
    /// <returns>The pipeline of the event.</returns>
    IDisplayPipeline Pipeline { get; }

    ///   <summary>Gets a value that describes the viewport, which triggered the call to a Preview method.</summary>
    /// <returns>The viewport of the event.</returns>
    IRhinoViewport Viewport { get; }

    ///   <summary>Gets a value that describes the color used for the display of the 3-dimensional wire.</summary>
    /// <returns>The current color of the wire.</returns>
    System.Drawing.Color Color { get; }
  }

  /// <summary>
  /// Provides an interface for an adapter to <see cref="RhinoViewport"/>.
  /// </summary>
  public interface IRhinoViewport : IAdapter
  {
    /// <summary>
    /// Adapter method for <see cref="RhinoViewport.GetCameraFrame(out Rhino.Geometry.Plane)"/>.
    /// </summary>
    /// <param name="plane"></param>
    /// <returns></returns>
    bool GetCameraFrame(out Rhino.Geometry.Plane plane);
  }
}

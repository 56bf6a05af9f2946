using Rhino.Display;

namespace Quariro.Net.GH.Types.Adapters
{
  /// <summary>
  /// Provides a base implementation of the adapter pattern.
  /// </summary>
  /// <typeparam name="T">Type of the object to be adapted.</typeparam>
  public abstract class Adapter<T> : IAdapter
  {
    /// <summary>
    /// Adaptee object.
    /// </summary>
    protected readonly T _adaptee;

    /// <summary>
    /// Initializes a new instance of the <see cref="Adapter{T}"/> class.
    /// </summary>
    /// <param name="adaptee">Object to be adapted.</param>
    public Adapter(T adaptee)
    {
      // The adaptee is stored without a null check, so a null adaptee only fails later, when a
      // forwarding call uses it.
      _adaptee = adaptee;
    }

    /// <summary>
    /// Adaptee instance representation.
    /// </summary>
    public T Adaptee { get { return _adaptee; } }

    /// <summary>
    /// Adaptee instance representation.
    /// </summary>
    object IAdapter.Adaptee { get { return _adaptee; } }

    /// <summary>
    /// Makes the object instance directly accesible through a property.
    /// Similar to how cast operator <c>(T) v</c> works (where <c>v</c>
    /// is an <see cref="IAdapter"/> instance)
    /// </summary>
    /// <typeparam name="T1">Return type.</typeparam>
    /// <returns>Adaptee as return type.</returns>
    public T1 AdapteeAs<T1>() { return (T1) (object) _adaptee; }
  }

  /// <summary>
  /// Adapter implementation for <see cref="DisplayPipeline"/>.
  /// </summary>
  public class DisplayPiplineAdapter : Adapter<DisplayPipeline>, IDisplayPipeline
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DisplayPiplineAdapter"/> class.
    /// </summary>
    /// <param name="displayPipeline">Object to be adapted.</param>
    public DisplayPiplineAdapter(DisplayPipeline displayPipeline) : base(displayPipeline) { }

    /// <summary>
    /// Adapter method for <see cref="DisplayPipeline.Draw3dText(Text3d, System.Drawing.Color, Rhino.Geometry.Plane)"/>.
    /// </summary>
    /// <param name="text"></param>
    /// <param name="color"></param>
    /// <param name="textPlane"></param>
    public void Draw3dText(Text3d text, System.Drawing.Color color, Rhino.Geometry.Plane textPlane) { _adaptee.Draw3dText(text, color, textPlane); }

    /// <summary>
    /// Adapter method for <see cref="DisplayPipeline.DrawArc(Rhino.Geometry.Arc, System.Drawing.Color)"/>.
    /// </summary>
    /// <param name="arc"></param>
    /// <param name="color"></param>
    public void DrawArc(Rhino.Geometry.Arc arc, System.Drawing.Color color) { _adaptee.DrawArc(arc, color); }

    /// <summary>
    /// Adapter method for <see cref="DisplayPipeline.DrawCone(Rhino.Geometry.Cone, System.Drawing.Color)"/>.
    /// </summary>
    /// <param name="cone"></param>
    /// <param name="color"></param>
    public void DrawCone(Rhino.Geometry.Cone cone, System.Drawing.Color color) { _adaptee.DrawCone(cone, color); }

    /// <summary>
    /// Adapter method for <see cref="DisplayPipeline.DrawLine(Rhino.Geometry.Line, System.Drawing.Color)"/>.
    /// </summary>
    /// <param name="line"></param>
    /// <param name="color"></param>
    public void DrawLine(Rhino.Geometry.Line line, System.Drawing.Color color) { _adaptee.DrawLine(line, color); }
  }

  /// <summary>
  /// Adapter implementation for <see cref="Grasshopper.Kernel.GH_PreviewWireArgs"/>.
  /// </summary>
  public class GH_PreviewWireArgsAdapter : Adapter<Grasshopper.Kernel.GH_PreviewWireArgs>,IGH_PreviewWireArgs
  {
///   <summary>Gets a value that describes the pipeline, which triggered the call to a Preview method.</summary>
/// <returns>The pipeline of the event.</returns>
    public IDisplayPipeline Pipeline => new DisplayPiplineAdapter(_adaptee.Pipeline);

///   <summary>Gets a value that describes the viewport, which triggered the call to a Preview method.</summary>
/// <returns>The viewport of the event.</returns>
    public IRhinoViewport Viewport => new RhinoViewportAdapater(_adaptee.Viewport);

///   <summary>Gets a value that describes the color used for the display of the 3-dimensional wire.</summary>
/// <returns>The current color of the wire.</returns>
    public System.Drawing.Color Color => _adaptee.Color;

    /// <summary>
    /// Initializes a new instance of the <see cref="GH_PreviewWireArgsAdapter"/> class.
    /// </summary>
    /// <param name="args">Object to be adapted.</param>
    public GH_PreviewWireArgsAdapter(Grasshopper.Kernel.GH_PreviewWireArgs args) : base(args) { }
  }

  /// <summary>
  /// Adapter implementation for <see cref="RhinoViewport"/>.
  /// </summary>
  public class RhinoViewportAdapater : Adapter<RhinoViewport>, IRhinoViewport
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="RhinoViewportAdapater"/> class.
    /// </summary>
    /// <param name="rhinoViewport">Object to be adapted.</param>
    public RhinoViewportAdapater(RhinoViewport rhinoViewport) : base(rhinoViewport) { }

    /// <summary>
    /// Adapter method for <see cref="RhinoViewport.GetCameraFrame(out Rhino.Geometry.Plane)"/>.
    /// </summary>
    /// <param name="plane"></param>
    /// <returns></returns>
    public bool GetCameraFrame(out Rhino.Geometry.Plane plane) { return _adaptee.GetCameraFrame(out plane); }
  }
}

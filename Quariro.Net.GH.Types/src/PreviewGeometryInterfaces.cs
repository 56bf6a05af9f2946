using Quariro.Net.GH.Types.Adapters;
using Rhino.Geometry;

namespace Quariro.Net.GH.Types
{
  /// <summary>
  /// Defines an arrow geometry to be drawn in 3d space.
  /// </summary>
  public interface IArrow
  {
    #region geometric properties

    /// <summary>
    /// <see cref="Rhino.Geometry.Line"/> that defines the geometry of a line.
    /// </summary>
    Line Line { get; }

    /// <summary>
    /// Size of this entity.
    /// </summary>
    double Size { get; }

    /// <summary>
    /// Representation of this instance as <see cref="string"/>.
    /// </summary>
    string Text { get; }

    #endregion

    /// <summary>
    /// Draws the geometry using its underlying mechanism.
    /// </summary>
    /// <param name="viewport"></param>
    /// <param name="pipeline"></param>
    /// <param name="color"></param>
    void Draw(IRhinoViewport viewport, IDisplayPipeline pipeline, System.Drawing.Color color);
  }

  /// <summary>
  /// Defines an angular dimension geometry to be drawn in 3d space.
  /// </summary>
  public interface IDimensionAngular
  {
    #region geometric properties
    
    /// <summary>
    /// <see cref="Rhino.Geometry.Arc"/> that defines the geometry of an arc.
    /// </summary>
    Arc Arc { get; }

    /// <summary>
    /// Size of this entity.
    /// </summary>
    double Size { get; }

    /// <summary>
    /// Representation of this instance as <see cref="string"/>.
    /// </summary>
    string Text { get; }

    #endregion
    
    /// <summary>
    /// Draws the geometry using its underlying mechanism.
    /// </summary>
    /// <param name="viewport"></param>
    /// <param name="pipeline"></param>
    /// <param name="color"></param>
    void Draw(IRhinoViewport viewport, IDisplayPipeline pipeline, System.Drawing.Color color);
  }

 /// <summary>
  /// Defines a linear dimension geometry to be drawn in 3d space.
  /// </summary>
  public interface IDimensionLine
  {
    /// <summary>
    /// <see cref="Rhino.Geometry.Line"/> that defines the geometry of a line.
    /// </summary>
    Line Line { get; }

    /// <summary>
    /// Size of this entity.
    /// </summary>
    double Size { get; }

    /// <summary>
    /// Representation of this instance as <see cref="string"/>.
    /// </summary>
    string Text { get; }

    /// <summary>
    /// Draws the geometry using its underlying mechanism.
    /// </summary>
    /// <param name="viewport"></param>
    /// <param name="pipeline"></param>
    /// <param name="color"></param>
    void Draw(IRhinoViewport viewport, IDisplayPipeline pipeline, System.Drawing.Color color);
  }

 /// <summary>
  /// Defines a tag geometry to be drawn in 3d space.
  /// </summary>
  public interface ITag
  {
    #region geometric properties
    /// <summary>
    /// <see cref="Rhino.Geometry.Point3d"/> that defines the origin of this instance.
    /// </summary>
    Point3d Origin { get; }

    /// <summary>
    /// Size of this entity.
    /// </summary>
    double Size { get; }

    /// <summary>
    /// Representation of this instance as <see cref="string"/>.
    /// </summary>
    string Text { get; }

    #endregion
    
    /// <summary>
    /// Draws the geometry using its underlying mechanism.
    /// </summary>
    /// <param name="viewport"></param>
    /// <param name="pipeline"></param>
    /// <param name="color"></param>
    void Draw(IRhinoViewport viewport, IDisplayPipeline pipeline, System.Drawing.Color color);
  }
}

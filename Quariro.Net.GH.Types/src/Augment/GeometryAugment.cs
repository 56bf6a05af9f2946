using System;
using System.Linq;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Quariro.Net.GH.Types.Augment
{
  /// <summary>
  /// Augmented wrapper for <see cref="Grasshopper.Kernel.Types.GH_Arc"/>.
  /// </summary>
  public class AugmentedArcGoo : GH_Arc, IAugmentedMaterialGoo, IAugmentedGoo
  {
    /// <summary>
    /// Opaque data of material material the augmented subclass.
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Id of the augmented subclass.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// Opaque data of content of the augmented subclass.
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Optional shader layer information of the augmented subclass.
    /// </summary>
    public int[] Layers { get; set; }

    /// <summary>
    /// Transformation matrix of the augmented subclass.
    /// </summary>
    public Matrix Matrix { get; set; }

    /// <summary>
    /// Optional rendering visibility information of the augmented subclass.
    /// </summary>
    public bool? Visible { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? CastShadow { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? ReceiveShadow { get; set; }

    /// <summary>
    /// Initializes a new instance of the AugmentedArcGoo class.
    /// </summary>
    public AugmentedArcGoo() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedArcGoo"/> class.
    /// </summary>
    /// <param name="arc"></param>
    public AugmentedArcGoo(Arc arc) : base(arc) { }

    /// <summary>
    /// Initializes a new instance of the AugmentedArcGoo class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public AugmentedArcGoo(GH_Arc other) : base(other) { AugmentUtils.CopyAugmentedProperties(this, other); }

    /// <summary>
    /// Text representation of this instance.
    /// </summary>
    /// <returns></returns>
    public override string ToString() { return AugmentUtils.ToString(base.ToString(), this); }
  }


  /// <summary>
  /// Augmented wrapper for <see cref="Grasshopper.Kernel.Types.GH_Box"/>.
  /// </summary>
  public class AugmentedBoxGoo : GH_Box, IAugmentedMaterialGoo, IAugmentedGoo
  {
    /// <summary>
    /// Opaque data of applied material of the augmented subclass.
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Id of the augmented subclass.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// Opaque data of content of the augmented subclass.
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Optional shader layer information of the augmented subclass.
    /// </summary>
    public int[] Layers { get; set; }

    /// <summary>
    /// Transformation matrix of the augmented subclass.
    /// </summary>
    public Matrix Matrix { get; set; }

    /// <summary>
    /// Optional rendering visibility information of the augmented subclass.
    /// </summary>
    public bool? Visible { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? CastShadow { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? ReceiveShadow { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedBoxGoo"/> class.
    /// </summary>
    public AugmentedBoxGoo() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedBoxGoo"/> class.
    /// </summary>
    /// <param name="box"></param>
    public AugmentedBoxGoo(Box box) : base(box) { }

    /// <summary>
    /// A bounding box is handed to the base GH_Box; no augmented metadata is set, so all of it
    /// starts null.
    /// </summary>
    public AugmentedBoxGoo(BoundingBox box) : base(box) { }

    /// <summary>
    /// Id is the object's id. Used for selection bubbles.
    /// </summary>
    public AugmentedBoxGoo(Guid id) : base(id) { }

    /// <summary>
    /// Initializes a new instance of the AugmentedBoxGoo class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public AugmentedBoxGoo(GH_Box other) : base(other) { AugmentUtils.CopyAugmentedProperties(this, other); }

    /// <summary>
    /// Text representation of this instance.
    /// </summary>
    /// <returns></returns>
    public override string ToString() { return AugmentUtils.ToString(base.ToString(), this); }

  }

  /// <summary>
  /// Augmented wrapper for <see cref="Grasshopper.Kernel.Types.GH_Brep"/>.
  /// </summary>
  public class AugmentedBrepGoo : GH_Brep, IAugmentedMaterialGoo, IAugmentedGoo
  {
    /// <summary>
    /// Opaque data of applied material of the augmented subclass.
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Id of the augmented subclass.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// Opaque data of content of the augmented subclass.
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Optional shader layer information of the augmented subclass.
    /// </summary>
    public int[] Layers { get; set; }

    /// <summary>
    /// Transformation matrix of the augmented subclass.
    /// </summary>
    public Matrix Matrix { get; set; }

    /// <summary>
    /// Optional rendering visibility information of the augmented subclass.
    /// </summary>
    public bool? Visible { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? CastShadow { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? ReceiveShadow { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedBrepGoo"/> class.
    /// </summary>
    public AugmentedBrepGoo() : base() { }

    /// <summary>
    ///  Initializes a new instance of the <see cref="AugmentedBrepGoo"/> class.
    /// </summary>
    /// <param name="brep"></param>
    public AugmentedBrepGoo(Brep brep) : base(brep) { }

    /// <summary>
    /// Id is the object's id. Used for selection bubbles.
    /// </summary>
    public AugmentedBrepGoo(Guid id) : base(id) { }

    /// <summary>
    /// Initializes a new instance of the AugmentedBrepGoo class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public AugmentedBrepGoo(GH_Brep other) : base(other) { AugmentUtils.CopyAugmentedProperties(this, other); }

    /// <summary>
    /// Text representation of this instance.
    /// </summary>
    /// <returns></returns>
    public override string ToString() { return AugmentUtils.ToString(base.ToString(), this); }
  }

  /// <summary>
  /// Augmented wrapper for <see cref="Grasshopper.Kernel.Types.GH_Circle"/>.
  /// </summary>
  public class AugmentedCircleGoo : GH_Circle, IAugmentedMaterialGoo, IAugmentedGoo
  {
    /// <summary>
    /// Opaque data of applied material of the augmented subclass.
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Id of the augmented subclass.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// Opaque data of content of the augmented subclass.
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Optional shader layer information of the augmented subclass.
    /// </summary>
    public int[] Layers { get; set; }

    /// <summary>
    /// Transformation matrix of the augmented subclass.
    /// </summary>
    public Matrix Matrix { get; set; }

    /// <summary>
    /// Optional rendering visibility information of the augmented subclass.
    /// </summary>
    public bool? Visible { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? CastShadow { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? ReceiveShadow { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedCircleGoo"/> class.
    /// </summary>
    public AugmentedCircleGoo() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedCircleGoo"/> class.
    /// </summary>
    /// <param name="circle"></param>
    public AugmentedCircleGoo(Circle circle) : base(circle) { }

    /// <summary>
    /// Initializes a new instance of the AugmentedCircleGoo class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public AugmentedCircleGoo(GH_Circle other) : base(other) { AugmentUtils.CopyAugmentedProperties(this, other); }

    /// <summary>
    /// Text representation of this instance.
    /// </summary>
    /// <returns></returns>
    public override string ToString() { return AugmentUtils.ToString(base.ToString(), this); }
  }

  /// <summary>
  /// Augmented wrapper for <see cref="Grasshopper.Kernel.Types.GH_Curve"/>.
  /// </summary>
  public class AugmentedCurveGoo : GH_Curve, IAugmentedMaterialGoo, IAugmentedGoo
  {
    /// <summary>
    /// Opaque data of applied material of the augmented subclass.
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Id of the augmented subclass.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// Opaque data of content of the augmented subclass.
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Optional shader layer information of the augmented subclass.
    /// </summary>
    public int[] Layers { get; set; }

    /// <summary>
    /// Transformation matrix of the augmented subclass.
    /// </summary>
    public Matrix Matrix { get; set; }

    /// <summary>
    /// Optional rendering visibility information of the augmented subclass.
    /// </summary>
    public bool? Visible { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? CastShadow { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? ReceiveShadow { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedCurveGoo"/> class.
    /// </summary>
    public AugmentedCurveGoo() : base() { }

    /// <summary>
    /// Wraps the given curve through GH_Curve; augmented metadata starts null and must be assigned
    /// afterwards.
    /// </summary>
    public AugmentedCurveGoo(Curve curve) : base(curve) { }

    /// <summary>
    /// Id is the object's id. Used for selection bubbles.
    /// </summary>
    public AugmentedCurveGoo(Guid id) : base(id) { }

    /// <summary>
    /// Initializes a new instance of the AugmentedCurveGoo class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public AugmentedCurveGoo(GH_Curve other) : base(other) { AugmentUtils.CopyAugmentedProperties(this, other); }

    /// <summary>
    /// Text representation of this instance.
    /// </summary>
    /// <returns></returns>
    public override string ToString() { return AugmentUtils.ToString(base.ToString(), this); }
  }

  /// <summary>
  /// Augmented wrapper for <see cref="Grasshopper.Kernel.Types.GH_Line"/>.
  /// </summary>
  public class AugmentedLineGoo : GH_Line, IAugmentedMaterialGoo, IAugmentedGoo
  {
    /// <summary>
    /// Opaque data of applied material of the augmented subclass.
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Id of the augmented subclass.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// Opaque data of content of the augmented subclass.
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Optional shader layer information of the augmented subclass.
    /// </summary>
    public int[] Layers { get; set; }

    /// <summary>
    /// Transformation matrix of the augmented subclass.
    /// </summary>
    public Matrix Matrix { get; set; }

    /// <summary>
    /// Optional rendering visibility information of the augmented subclass.
    /// </summary>
    public bool? Visible { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? CastShadow { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? ReceiveShadow { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedLineGoo"/> class.
    /// </summary>
    public AugmentedLineGoo() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedLineGoo"/> class.
    /// </summary>
    /// <param name="line"></param>
    public AugmentedLineGoo(Line line) : base(line) { }

    /// <summary>
    /// Initializes a new instance of the AugmentedLineGoo class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public AugmentedLineGoo(GH_Line other) : base(other) { AugmentUtils.CopyAugmentedProperties(this, other); }

    /// <summary>
    /// Text representation of this instance.
    /// </summary>
    /// <returns></returns>
    public override string ToString() { return AugmentUtils.ToString(base.ToString(), this); }
  }

  /// <summary>
  /// Augmented wrapper for <see cref="Grasshopper.Kernel.Types.GH_Mesh"/>.
  /// </summary>
  public class AugmentedMeshGoo : GH_Mesh, IAugmentedMaterialGoo, IAugmentedGoo
  {
    /// <summary>
    /// Opaque data of applied material of the augmented subclass.
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Id of the augmented subclass.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// Opaque data of content of the augmented subclass.
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Optional shader layer information of the augmented subclass.
    /// </summary>
    public int[] Layers { get; set; }

    /// <summary>
    /// Transformation matrix of the augmented subclass.
    /// </summary>
    public Matrix Matrix { get; set; }

    /// <summary>
    /// Optional rendering visibility information of the augmented subclass.
    /// </summary>
    public bool? Visible { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? CastShadow { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? ReceiveShadow { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedMeshGoo"/> class.
    /// </summary>
    public AugmentedMeshGoo() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedMeshGoo"/> class.
    /// </summary>
    /// <param name="mesh"></param>
    public AugmentedMeshGoo(Mesh mesh) : base(mesh) { }

    /// <summary>
    /// Id is the object's id. Used for selection bubbles.
    /// </summary>
    public AugmentedMeshGoo(Guid id) : base(id) { }

    /// <summary>
    /// Initializes a new instance of the AugmentedMeshGoo class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public AugmentedMeshGoo(GH_Mesh other) : base(other) { AugmentUtils.CopyAugmentedProperties(this, other); }

    /// <summary>
    /// Text representation of this instance.
    /// </summary>
    /// <returns></returns>
    public override string ToString() { return AugmentUtils.ToString(base.ToString(), this); }
  }

  /// <summary>
  /// Augmented wrapper for <see cref="Grasshopper.Kernel.Types.GH_Point"/>.
  /// </summary>
  public class AugmentedPointGoo : GH_Point, IAugmentedMaterialGoo, IAugmentedGoo
  {
    /// <summary>
    /// Opaque data of material material the augmented subclass.
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Id of the augmented subclass.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// Opaque data of content of the augmented subclass.
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Optional shader layer information of the augmented subclass.
    /// </summary>
    public int[] Layers { get; set; }

    /// <summary>
    /// Transformation matrix of the augmented subclass.
    /// </summary>
    public Matrix Matrix { get; set; }

    /// <summary>
    /// Optional rendering visibility information of the augmented subclass.
    /// </summary>
    public bool? Visible { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? CastShadow { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? ReceiveShadow { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedPointGoo"/> class.
    /// </summary>
    public AugmentedPointGoo() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedPointGoo"/> class.
    /// </summary>
    /// <param name="pt"></param>
    public AugmentedPointGoo(Point3d pt) : base(pt) { }

    /// <summary>
    /// Id is the object's id. Used for selection bubbles.
    /// </summary>
    public AugmentedPointGoo(Guid id) : base(id) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedPointGoo"/> class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public AugmentedPointGoo(GH_Point other) : base(other) { AugmentUtils.CopyAugmentedProperties(this, other); }

    /// <summary>
    /// Text representation of this instance.
    /// </summary>
    /// <returns></returns>
    public override string ToString() { return AugmentUtils.ToString(base.ToString(), this); }
  }

  /// <summary>
  /// Augmented wrapper for <see cref="Grasshopper.Kernel.Types.GH_Rectangle"/>.
  /// </summary>
  public class AugmentedRectangleGoo : GH_Rectangle, IAugmentedMaterialGoo, IAugmentedGoo
  {
    /// <summary>
    /// Opaque data of applied material of the augmented subclass.
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Id of the augmented subclass.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// Opaque data of content of the augmented subclass.
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Optional shader layer information of the augmented subclass.
    /// </summary>
    public int[] Layers { get; set; }

    /// <summary>
    /// Transformation matrix of the augmented subclass.
    /// </summary>
    public Matrix Matrix { get; set; }

    /// <summary>
    /// Optional rendering visibility information of the augmented subclass.
    /// </summary>
    public bool? Visible { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? CastShadow { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? ReceiveShadow { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedRectangleGoo"/> class.
    /// </summary>
    public AugmentedRectangleGoo() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedRectangleGoo"/> class.
    /// </summary>
    /// <param name="rec"></param>
    public AugmentedRectangleGoo(Rectangle3d rec) : base(rec) { }

    /// <summary>
    /// Initializes a new instance of the AugmentedRectangleGoo class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public AugmentedRectangleGoo(GH_Rectangle other) : base(other) { AugmentUtils.CopyAugmentedProperties(this, other); }

    /// <summary>
    /// Text representation of this instance.
    /// </summary>
    /// <returns></returns>
    public override string ToString() { return AugmentUtils.ToString(base.ToString(), this); }
  }

  /// <summary>
  /// Augmented wrapper for <see cref="Grasshopper.Kernel.Types.GH_Surface"/>.
  /// </summary>
  public class AugmentedSurfaceGoo : GH_Surface, IAugmentedMaterialGoo, IAugmentedGoo
  {
    /// <summary>
    /// Opaque data of applied material of the augmented subclass.
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Id of the augmented subclass.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// Opaque data of content of the augmented subclass.
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Optional shader layer information of the augmented subclass.
    /// </summary>
    public int[] Layers { get; set; }

    /// <summary>
    /// Transformation matrix of the augmented subclass.
    /// </summary>
    public Matrix Matrix { get; set; }

    /// <summary>
    /// Optional rendering visibility information of the augmented subclass.
    /// </summary>
    public bool? Visible{ get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? CastShadow { get; set; }

    /// <summary>
    /// Optional rendering attribute of the augmented subclass.
    /// </summary>
    public bool? ReceiveShadow { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedSurfaceGoo"/> class.
    /// </summary>
    public AugmentedSurfaceGoo() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedSurfaceGoo"/> class.
    /// </summary>
    /// <param name="brep"></param>
    public AugmentedSurfaceGoo(Surface brep) : base(brep) { }

    /// <summary>
    /// Id is the object's id. Used for selection bubbles.
    /// </summary>
    public AugmentedSurfaceGoo(Guid id) : base(id) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AugmentedSurfaceGoo"/> class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public AugmentedSurfaceGoo(GH_Surface other) : base(other) { AugmentUtils.CopyAugmentedProperties(this, other); }

    /// <summary>
    /// Text representation of this instance.
    /// </summary>
    /// <returns></returns>
    public override string ToString() { return AugmentUtils.ToString(base.ToString(), this); }
  }

  /// <summary>
  /// Utilities class for <see cref="IAugmentedGoo"/> and <see cref="IAugmentedMaterialGoo"/>  
  /// augmented subclasses.
  /// </summary>
  public static class AugmentUtils
  {
    /// <summary>
    /// Augmented subclasses to-string conversion.
    /// </summary>
    /// <param name="baseString"></param>
    /// <param name="goo"></param>
    /// <returns></returns>
    public static string ToString(string baseString, IAugmentedGoo goo)
    {
      // Only the base label is prefixed with "Display"; the goo argument is not read, so the
      // metadata never shows in the label.
      return $"Display{baseString}";
    }

    /// <summary>
    /// Copy augmented properties from one object to another.
    /// </summary>
    /// <param name="goo"></param>
    /// <param name="other"></param>
    public static void CopyAugmentedProperties(IGH_Goo goo, IGH_Goo other)
    {
      // The target may implement either interface, both, or neither; each set of properties is
      // copied only when the target supports it.
      var gooAugmented = goo as IAugmentedGoo;
      if (gooAugmented != null)
        CopyAugmentedDefaultProperties(gooAugmented, other);

      // The material is copied in a separate step so a type that carries only a material still
      // receives it.
      var gooAugmentedMaterial = goo as IAugmentedMaterialGoo;
      if (gooAugmentedMaterial != null)
        CopyAugmentedMaterialProperties(gooAugmentedMaterial, other);
    }

    /// <summary>
    /// Copy augmented default properties from one object to another.
    /// </summary>
    /// <param name="goo"></param>
    /// <param name="other"></param>
    private static void CopyAugmentedDefaultProperties(IAugmentedGoo goo, IGH_Goo other)
    {
      // When the source is a plain Grasshopper goo without metadata, nothing is copied and the
      // target keeps its current values.
      var otherAugmentedDefaultProperties = other as IAugmentedGoo;
      if (otherAugmentedDefaultProperties != null)
      {
        goo.Id = otherAugmentedDefaultProperties.Id;
        goo.Key = otherAugmentedDefaultProperties.Key;
        // The layers array is cloned so the copy and the source can change their layers
        // independently; null stays null.
        goo.Layers = otherAugmentedDefaultProperties.Layers != null ? (int[])otherAugmentedDefaultProperties.Layers.Clone()
          : otherAugmentedDefaultProperties.Layers;
        // The matrix is duplicated for the same reason, since Matrix is a reference type; null is
        // kept as null.
        goo.Matrix = otherAugmentedDefaultProperties.Matrix != null ? otherAugmentedDefaultProperties.Matrix.Duplicate()
          : otherAugmentedDefaultProperties.Matrix;
        // Nullable flags are value types, so plain assignment already gives an independent copy.
        goo.Visible = otherAugmentedDefaultProperties.Visible;
        goo.CastShadow = otherAugmentedDefaultProperties.CastShadow;
        goo.ReceiveShadow = otherAugmentedDefaultProperties.ReceiveShadow;
      }
    }

    /// <summary>
    /// Copy augmented material properties from one object to another.
    /// </summary>
    /// <param name="goo"></param>
    /// <param name="other"></param>
    public static void CopyAugmentedMaterialProperties(IAugmentedMaterialGoo goo, IGH_Goo other)
    {
      // A source without a material leaves the target's material unchanged.
      var otherAugmentedMaterialProperties = other as IAugmentedMaterialGoo;
      if (otherAugmentedMaterialProperties != null)
      {
        // Strings cannot be changed in place, so sharing the reference is enough here.
        goo.Material = otherAugmentedMaterialProperties.Material;
      }
    }
  }

  /// <summary>
  /// Interface for default augmented properties.
  /// </summary>
  public interface IAugmentedGoo
  {
    /// <summary>
    /// Tag Id of the augmented subclass.
    /// </summary>
    int? Id { get; set; }
    /// <summary>
    /// Tag Content of the augmented subclass.
    /// </summary>
    string Key { get; set; }
    /// <summary>
    /// Rendering shader layer information of the augmented subclass.
    /// </summary>
    int[] Layers { get; set; }
    /// <summary>
    /// Tag Matrix of the augmented subclass.
    /// </summary>
    Matrix Matrix { get; set; }
    /// <summary>
    /// Rendering visibility information of the augmented subclass.
    /// </summary>
    bool? Visible { get; set; }
    /// <summary>
    /// Rendering attribute of the augmented subclass.
    /// </summary>
    bool? CastShadow { get; set; }
    /// <summary>
    /// Rendering attribute of the augmented subclass.
    /// </summary>
    bool? ReceiveShadow { get; set; }
  }

  /// <summary>
  /// Interface for default augmented material properties.
  /// </summary>
  public interface IAugmentedMaterialGoo
  {
    /// <summary>
    /// Opaque data of material material of the augmented subclass.
    /// </summary>
    string Material { get; set; }
  }
}

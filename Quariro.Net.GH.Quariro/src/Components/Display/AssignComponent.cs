/*
 * Base for components that attach a value of type T to an object and output the result.
 * SolveInstance reads the object from input 0 and the value through GetAugmentedDataInput, then
 * wraps the object with EnsureAugmented. CanAssign can pass the object through untouched;
 * otherwise the subclass's Augment runs. Failures in wrapping or augmenting become error messages
 * with no output set.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Quariro;
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Augment;

namespace Quariro.Net.GH.Quariro.Components.Display;

class UnsupportedException : Exception
{
  public UnsupportedException(IGH_Goo goo): base("") { }
}

public abstract class AssignComponent<T>: DisplayComponent
{
  /// <summary>
  /// Subclasses store value on goo here. Throwing reports 'Failed to assign to type: ' plus the
  /// exception message and leaves the output unset.
  /// </summary>
  abstract protected void Augment( IAugmentedGoo goo, T value);
  public AssignComponent( string name, string description ) : base(name, description) {}

  protected override void SolveInstance(IGH_DataAccess DA)
  {
    IGH_Goo goo = null;
    var value = default(T);
    {
      if (!DA.GetData(0, ref goo)) return;
      if (!GetAugmentedDataInput(DA, ref value)) return;
    }

    IAugmentedGoo augmentedGoo;
    try {
      augmentedGoo = EnsureAugmented(goo);
    } catch {
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Cannot assign to unsupported type '{goo.GetType()}'");
      return;
    }
    // return the goo unmodified if the input goo is of an unsupported type
    // this may happen when the user replaces a standard geometric object
    // with a Caltalor one, e.g replacing a Mesh with an AssetData,
    // when the user wants to resume material or display assignment
    // without having to remake the upstream nodes
    if (!CanAssign(goo)) {
      DA.SetData(0, goo);
        return;
    }

    try {
      Augment(augmentedGoo, value);
    } catch (Exception e) {
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Failed to assign to type: " + e.Message);
      return;
    }

    DA.SetData(0, augmentedGoo);
  }

  /// <summary>
  /// Reads the value from input 1 by default. Returning false makes SolveInstance stop before any
  /// wrapping.
  /// </summary>
  protected virtual bool GetAugmentedDataInput(IGH_DataAccess DA, ref T value)
  {
    return DA.GetData(1, ref value);
  }

  /// <summary>
  /// Checks types in order and returns on the first match. Core Grasshopper geometry goos, such as
  /// a GH_Line, are wrapped in a new augmented goo, while the plugin's own data goos go through
  /// Duplicate() and are cast to IAugmentedGoo. Any other type throws.
  /// </summary>
  protected IAugmentedGoo EnsureAugmented( IGH_Goo goo)
  {
    if (goo is GH_Arc arc)
      return new AugmentedArcGoo(arc);
    if (goo is GH_Box box)
      return new AugmentedBoxGoo(box);
    if (goo is GH_Brep brep)
      return new AugmentedBrepGoo(brep);
    if (goo is GH_Circle circle)
      return new AugmentedCircleGoo(circle);
    if (goo is GH_Curve curve)
      return new AugmentedCurveGoo(curve);
    if (goo is GH_Line line)
      return new AugmentedLineGoo(line);
    if (goo is GH_Mesh mesh)
      return new AugmentedMeshGoo(mesh);
    if (goo is GH_Point point)
      return new AugmentedPointGoo(point);
    if (goo is GH_Rectangle rectangle)
      return new AugmentedRectangleGoo(rectangle);
    if (goo is GH_Surface surface)
      return new AugmentedSurfaceGoo(surface);
    if (goo is AssetDataGoo assetDataGoo)
      return (IAugmentedGoo) assetDataGoo.Duplicate();
    if (goo is ArrowDataGoo arrowDataGoo)
      return (IAugmentedGoo) arrowDataGoo.Duplicate();
    if (goo is SpriteDataGoo spriteDataGoo)
      return (IAugmentedGoo) spriteDataGoo.Duplicate();
    if (goo is Text3DDataGoo text3DDataGoo)
      return (IAugmentedGoo) text3DDataGoo.Duplicate();

    throw new Exception($"Unsupported type '{goo.GetType()}'");
  }

  /// <summary>
  /// Returning false makes SolveInstance output the input goo unchanged.
  /// </summary>
  virtual protected bool CanAssign(IGH_Goo goo) { return true; }
}

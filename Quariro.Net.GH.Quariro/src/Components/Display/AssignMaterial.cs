/*
 * Assigns a material name to an object for display. The base class reads the object and the text
 * input and wraps the object, and this class sets its Material when the wrapped goo supports
 * materials.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Quariro;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;

namespace Quariro.Net.GH.Quariro.Components.Display;

public class AssignMaterial : AssignComponent<string>
{
  public AssignMaterial() : base("Assign Material", componentDescription) { }

  public override GH_Exposure Exposure => GH_Exposure.secondary;

  static readonly string componentDescription = $"Assign a material to an object for the purpose of displaying the object in the Caltalor.io viewer.\nObjects without assigned material can't be displayed.";

  static readonly string inputObjectDescription = $"The object to which material should be assigned.\n\nSupported types:\n- Mesh\n- Box";
  static readonly string inputMaterialDescription = $"A material name (as defined in the template).\n\nSet the material name following the below rules:\n- alphanumerical characters, dashes(-) and underscores(_) are allowed\n- the first character must be an alphanumerical character";

  protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
  {
    pManager.AddGenericParameter("Object", "O", inputObjectDescription, GH_ParamAccess.item);
    pManager.AddTextParameter("Material", "M", inputMaterialDescription, GH_ParamAccess.item);
  }

  protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
  {
    pManager.AddParameter(new DisplayParam());
  }

  /// <summary>
  /// The var pattern matches every value, null included, so the only test is whether goo implements
  /// IAugmentedMaterialGoo. Any goo that does not implement it throws, and the base class reports
  /// the message as an error with no output.
  /// </summary>
  protected override void Augment(IAugmentedGoo goo, string value)
  {
    if (value is var material && goo is IAugmentedMaterialGoo augmentedMaterialGoo)
      augmentedMaterialGoo.Material = material;
    else
      throw new Exception($"Cannot assign material '{value}' to type {goo.GetType()}");
  }

  protected override System.Drawing.Bitmap Icon => Properties.Resources.DisplayAssignMaterial;
  public override Guid ComponentGuid => new("{B27E1C14-4EA3-4A2B-BE5E-03401C2D899F}");
}

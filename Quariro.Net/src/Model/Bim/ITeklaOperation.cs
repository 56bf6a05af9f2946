/*
 * Describes a Tekla operation as a type plus its data inputs; the type enum spans parts, rebar,
 * cuts, grids, attribute sets, catalogs and components.
 */
namespace Quariro.Net.Model.Bim {
  /// <summary>
  /// Members are numbered from 0 by position, so DeformingAttributes is 33 and inserting a member
  /// shifts every later value.
  /// </summary>
  public enum TeklaOperationType {
    SteelBeam,
    ConcreteBeam,
    ConcreteItem,
    ConcretePanel,
    ConcreteSlab,
    ConcreteStripFooting,
    ExtrudeConcreteBeams,
    ConcreteCastUnit,
    ConcreteRebar,
    ConcreteRebarGroup,
    CutPlane,
    CutPart,
    ConstructionObject,
    Grid,
    PartAttributes,
    CoverAttributes,
    HookAttributes,
    HooksAttributes,
    RebarAttributes,
    GroupAttributes,
    PositionAttributes,
    CreateProfile,
    NumberingAttributes,
    Assembly,
    ComponentCatalog,
    PluginInput,
    Component,
    ProfileCatalog,
    MaterialCatalog,
    ReinforcementCatalog,
    SteelColumn,
    SteelPlate,
    ConcreteColumn,
    DeformingAttributes,
  }

  /// <summary>
  /// Each input is tagged by DataInputType, which includes the TeklaOperation and
  /// TeklaOperationArray kinds.
  /// </summary>
  public interface ITeklaOperation {
    public TeklaOperationType Type { get; set; }
    public IDataInput[] Inputs { get; set; }
  }
}

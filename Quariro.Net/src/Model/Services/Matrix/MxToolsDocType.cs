/*
 * Matrix tools document kinds covering concrete, steel and timber calculations.
 */
namespace Quariro.Net.Model.Services.Matrix {
  public enum MxToolsDocType {
    ConcreteMVT,
    ConcreteMU,
    ConcreteVU,
    ConcreteColumnFire,
    ConcreteMNKappa,
    SteelCrossSection,
    SteelLibrary,
    SteelFire,
    TimberSection
  }
}

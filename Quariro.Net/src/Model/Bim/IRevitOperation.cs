/*
 * Describes a Revit operation: one of eight operation types plus an array of data inputs.
 */
namespace Quariro.Net.Model.Bim {
  public enum RevitOperationType {
    AddBeam,
    Level,
    Roof,
    Column,
    Floor,
    Railing,
    Ceiling,
    Component
  }

  public interface IRevitOperation {
    public RevitOperationType Type { get; set; }
    public IDataInput[] Inputs { get; set; }
  }
}

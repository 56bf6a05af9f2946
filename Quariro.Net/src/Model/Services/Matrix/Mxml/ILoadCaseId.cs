/*
 * Id form of a load case: settable id and name, read-only Type code.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface ILoadCaseId {
    public int Id { get; set; }
    public string Name { get; set; }
    public int Type { get; }
  }
}

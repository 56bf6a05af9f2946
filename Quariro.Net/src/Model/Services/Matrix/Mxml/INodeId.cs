/*
 * Id form of a node, with separate X, Y and Z coordinates.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface INodeId {
    public int Id { get; set; }
    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
  }
}

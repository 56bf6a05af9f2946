/*
 * Id form of a beam member, referencing its nodes, profile and releases by integer id.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface IBeamMemberId {
    public int Id { get; set; }
    public int StartId { get; set; }
    public int EndId { get; set; }
    public int ProfileId { get; set; }
    public int StartReleaseId { get; set; }
    public int EndReleaseId { get; set; }
  }
}

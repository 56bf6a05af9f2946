/*
 * Id form of a frame for MXML: a project plus id arrays for supports, nodes, releases, members,
 * materials, profiles, load cases, combinations and loads, with node id lookup.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface IFrameMxml {
    public FrameProject Project { get; }
    public SupportId[] SupportIds { get; }
    public NodeId[] NodeIds { get; }
    public ReleaseId[] ReleaseIds { get; }
    public BeamMemberId[] MemberIds { get; }
    public MaterialId[] MaterialIds { get; }
    public ProfileId[] ProfileIds { get; }
    public LoadCaseId[] LoadCaseIds { get; }
    public LoadCombinationId[] LoadCombinationIds { get; }
    public LoadId[] LoadIds { get; }

    public int GetNodeId(INode node);
  }
}

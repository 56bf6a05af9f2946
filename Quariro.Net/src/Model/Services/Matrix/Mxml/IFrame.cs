/*
 * An editable frame model holding members, materials, profiles, supports, load cases,
 * combinations, loads and releases, which can look up a node's integer id and render itself as
 * MXML text.
 */
using System.Collections.Generic;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface IFrame {
    public IEnumerable<IBeamMember> Members { get; set; }
    public IEnumerable<IMaterial> Materials { get; set; }
    public IEnumerable<IProfile> Profiles { get; set; }
    public IEnumerable<ISupport> Supports { get; set; }
    public IEnumerable<ILoadCase> Loadcases { get; set; }
    public IEnumerable<ILoadCombination> LoadCombinations { get; set; }
    public IEnumerable<ILoad> Loads { get; set; }
    public IEnumerable<IRelease> Releases { get; set; }

    public int GetNodeId(INode node);

    public string ToMXML();
  }
}

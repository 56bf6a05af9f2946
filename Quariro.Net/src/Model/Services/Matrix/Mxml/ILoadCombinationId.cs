/*
 * Id form of a load combination: factored load cases by id, plus read-only description, Sit, St
 * and LoadCases text.
 */
using System.Collections.Generic;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface ILoadCombinationId {
    public int Id { get; set; }
    public IEnumerable<IFactoredLoadCaseId> FactoredLoadCases { get; set; }
    public string Description { get; }
    public int Sit { get; }
    public int St { get; }
    public string LoadCases { get; }
  }
}

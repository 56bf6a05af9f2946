/*
 * A load combination built from factored load cases, implementing IGuidType.
 */
using System.Collections.Generic;
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface ILoadCombination : IGuidType {
    public IEnumerable<IFactoredLoadCase> FactoredLoadCases { get; }
  }
}

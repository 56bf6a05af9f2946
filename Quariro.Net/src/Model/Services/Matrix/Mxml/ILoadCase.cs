/*
 * A load case identified through IGuidType, exposing a read-only Name.
 */
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml {
  public interface ILoadCase : IGuidType {
    public string Name { get; }
  }
}

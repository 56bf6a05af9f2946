/*
 * Named load case with a Guid identity from GuidType; ToString returns just the name.
 */
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    public class LoadCase : GuidType, ILoadCase
    {
        public string Name { get; private set; }

        public LoadCase(string name)
        {
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

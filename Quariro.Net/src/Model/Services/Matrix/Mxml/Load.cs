/*
 * Abstract base for loads: a magnitude, the load case the load belongs to, and a three-component
 * direction vector.
 */
using System.Xml.Serialization;
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    public abstract class Load : GuidType
    {
        public double Force {
            get;
            set;
        }

        public ILoadCase Loadcase { get; set; }

        public (double, double, double) Vector {
            get;
            set;
        }
    }
}

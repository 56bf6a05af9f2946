/*
 * Plain material record with a Guid identity from GuidType. It holds the name, E, Fy, Fult and
 * density values that are copied into MaterialId records.
 */
using System.Xml.Serialization;
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    public class Material : GuidType, IMaterial
    {
        public string? Name { get; set; }

        public double E { get; set; }

        public double Fy { get; set; }

        public double Fult { get; set; }

        public double Density { get; set; }
    }
}

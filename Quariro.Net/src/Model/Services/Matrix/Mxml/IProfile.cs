using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// Represents a beam profile definition for an analysis
    /// </summary>
    public interface IProfile : IGuidType
    {
        /// <summary>
        /// Section properties are plain doubles with no units enforced here, so the caller must
        /// keep them in consistent model units.
        /// </summary>
        double Area { get; set; }
        double It { get; set; }
        double Iyy { get; set; }
        double Izz { get; set; }
        IMaterial Material { get; set; }
        string? Name { get; set; }
    }
}

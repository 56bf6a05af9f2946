namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// Profile holds the properties to define a section that
    /// a Member inside a Structure can be assigned.
    /// 
    /// It consists of both the basic structural properties of the section, A, Iy, Iz,
    /// but also how the beam will be drawn in 3D.
    /// 
    /// What allows us to say that is the representation file, or some times called "the family".
    /// Currently, a rectangular, a circular and an I profile are supported.
    /// </summary>
    public interface IProfileId
    {
        /// <summary>
        /// A unique ID that autoincrements
        /// </summary>
        int Id { get; set; }
        /// <summary>
        /// Same section properties as IProfile, but the material is referenced by MaterialId, an
        /// integer key, instead of an object.
        /// </summary>
        double Area { get; set; }
        double It { get; set; }
        double Iyy { get; set; }
        double Izz { get; set; }
        /// <summary>
        /// Foreign key to a material Id, which must exist in the same structure.
        /// </summary>
        int MaterialId { get; set; }
        string? Name { get; set; }
    }
}

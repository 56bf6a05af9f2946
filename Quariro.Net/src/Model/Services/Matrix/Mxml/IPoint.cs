namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// Representation of a translation vector (x,y,z)
    /// </summary>
    public interface IPoint
    {
        /// <summary>
        /// Components are read-only, so a changed vector requires a new instance.
        /// </summary>
        double X { get; }
        double Y { get; }
        double Z { get; }
    }
}

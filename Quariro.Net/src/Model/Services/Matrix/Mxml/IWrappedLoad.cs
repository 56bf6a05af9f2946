namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// A generic load load assigned to a load case
    /// </summary>
    public interface IWrappedLoad
    {
        /// <summary>
        /// Read-only, so the position of the wrapped load is supplied by the implementation.
        /// </summary>
        string Position { get; }

    }
}

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// The fixity/release condition of a member end in an analysis.
    /// 
    /// Each of the X, Xr, Y, Yr, Z, Zr properties maps to a dashboard logic
    /// application flag that defines if the corresponding e.g.
    /// translational or rotational degree of freedom is fixed or released.
    /// 
    /// Note that each member can have two Releases assigned: one for
    /// each end.
    /// </summary>
    public interface IReleaseId
    {
        /// <summary>
        /// Unique ID that increments for each new Release added to a structure
        /// </summary>
        int Id { get; set; }
        /// <summary>
        /// Read-only, so it is derived from the flags below and not set directly.
        /// </summary>
        string? Ffs { get; }
        /// <summary>
        /// Flags for the translational (X, Y, Z) and rotational (Xr, Yr, Zr) degrees of freedom; a
        /// member carries one release per end.
        /// </summary>
        bool X { get; set; }
        bool Xr { get; set; }
        bool Y { get; set; }
        bool Yr { get; set; }
        bool Z { get; set; }
        bool Zr { get; set; }
    }
}

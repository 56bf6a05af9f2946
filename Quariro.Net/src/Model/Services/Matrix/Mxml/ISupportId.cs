namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    /// <summary>
    /// Support holds the properties of a Node’s restraint
    /// 
    /// A support assigns a support to a node with the selected degrees of freedom enabled
    /// </summary>
    public interface ISupportId
    {
        /// <summary>
        /// An autoincrementing unique identifier
        /// </summary>
        int Id { get; set; }
        /// <summary>
        /// A foreign key reference to Node.Id
        /// </summary>
        int NodeId { get; set; }
        /// <summary>
        /// Read-only values that are derived rather than stored, so setting the degree-of-freedom
        /// state must happen on the implementing type.
        /// </summary>
        string? Placement { get; }
        string? Ffs { get; }
        /// <summary>
        /// Integer counterparts of the rotational restraints, exposed only through getters.
        /// </summary>
        int Axr { get; }
        int Ayr { get; }
        int Azr { get; }
    }
}

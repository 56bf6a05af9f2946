namespace Quariro.Net.Model.Services.Matrix.Mxml.Types
{
    /// <summary>
    /// Type that defines an object that is associated with a load case or combination
    /// </summary>
    public interface ILoadCombType
    {
        /// <summary>
        /// Type of the load combination. This will either be 0 (<see cref="LoadCase"/>) or 1 (<see cref="LoadCombination"/>).
        /// </summary>
        int LCombType { get; set; }

        /// <summary>
        /// <para>
        /// The index of the <see cref="LoadCase"/> or <see cref="LoadCombination"/>.
        /// </para>
        /// <para>
        /// If <see cref="LCombType"/> = 0, <see cref="LCIndex"/> represents Load Case ID.
        /// </para>
        /// <para>
        /// If <see cref="LCombType"/> = 1, <see cref="LCIndex"/> represents Load Combination ID.
        /// </para>
        /// </summary>
        int LCIndex { get; set; }

        /// <summary>
        /// Name of the load case or combination
        /// </summary>
        string LC { get; set; }

        /// <summary>
        /// Nullable; presumably only the one matching LCombType carries a value, so LoadCaseId is
        /// set when LCombType is 0 and LoadCombinationId when it is 1.
        /// </summary>
        int? LoadCaseId { get; }
        /// <summary>
        /// Because both are nullable, a consumer should check for null rather than assume either
        /// identifier is always present.
        /// </summary>
        int? LoadCombinationId { get; }
    }
}

using System;

namespace Quariro.Net.Model.Services.Matrix.Mxml.Types
{
    /// <summary>
    /// Type that defines an object that has a UUID
    /// </summary>
    public interface IGuidType
    {
        /// <summary>
        /// Get-only, so the identifier is fixed by the implementing type.
        /// </summary>
        Guid UUID { get; }
    }
}

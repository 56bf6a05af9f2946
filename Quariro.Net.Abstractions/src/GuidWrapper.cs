using System;

namespace Quariro.Net.Abstractions
{
    // A wrapper to get referenced generics Utilities
    public class GuidWrapper : IGuid
    {
        /// <summary>
        /// Passes straight through so tests can substitute predictable IDs.
        /// </summary>
        public Guid NewGuid() => Guid.NewGuid();
    }
}

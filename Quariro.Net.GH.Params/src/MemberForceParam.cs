/*
 * Grasshopper parameter that holds MemberForceGoo values, built by passing two fixed strings to
 * CaltalorParam.
 */
using System;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Params
{
    public class MemberForceParam : CaltalorParam<MemberForceGoo>
    {
        public MemberForceParam() : base("Member Force", "A member force") { }

        /// <summary>
        /// Saved definitions locate this parameter type by this GUID, so changing it breaks those
        /// references.
        /// </summary>
        public override Guid ComponentGuid => new Guid("e8648bed-405a-4a15-bf42-a56d32136d77");
    }
}

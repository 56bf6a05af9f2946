/*
 * Holds ResourceGoo values in a hidden parameter named "Resource", whose nickname becomes "R".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class ResourceParam : CaltalorParam<ResourceGoo>
    {
        public ResourceParam() : base("Resource", "A Caltalor.io Resource") { }

        public override Guid ComponentGuid => new Guid("{BDA81375-DB93-4938-BD55-0A4226DBDFD2}");
    }
}

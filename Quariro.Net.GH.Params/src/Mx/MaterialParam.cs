/*
 * Holds MaterialGoo values in a hidden parameter named "Material", whose nickname becomes "M".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params.Mx
{
    public class MaterialParam : CaltalorParam<MaterialGoo>
    {
        public MaterialParam() : base("Material", "Structural material")
        {
        }

        public override Guid ComponentGuid => new Guid("96EB4B72-86F8-4851-A38A-89B1487FE5A0");
    }
}

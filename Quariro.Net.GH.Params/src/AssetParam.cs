/*
 * Holds AssetGoo values in a hidden parameter named "Asset", whose nickname becomes "A".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class AssetParam : CaltalorParam<AssetGoo>
    {
        public AssetParam() : base("Asset", "A Caltalor.io asset") { }

        public override Guid ComponentGuid => new Guid("{CC57A91A-969F-4BBE-AF6F-B770B54D29F8}");
    }
}

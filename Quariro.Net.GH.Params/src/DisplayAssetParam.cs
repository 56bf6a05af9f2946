/*
 * Holds AssetDataGoo values in a hidden parameter named "Asset", nickname "A", separate from
 * AssetParam's AssetGoo.
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class DisplayAssetParam : CaltalorParam<AssetDataGoo>
    {
        public DisplayAssetParam() : base("Asset", "A Caltalor.io viewer diplay asset") { }

        public override Guid ComponentGuid => new Guid("{F7FD2FFE-5AA6-4016-AA02-BB0172B5E92C}");
    }
}

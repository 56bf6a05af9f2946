/*
 * Wraps AssetData together with a material name and the nullable scene properties of the augmented
 * goo interfaces. IsValid needs only the data to be present, while IsValidWhyNot also reports a
 * missing Resource. Duplicate uses the copy constructor, so the added properties are copied as
 * well.
 */
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;

namespace Quariro.Net.GH.Types
{
    public class AssetDataGoo : CaltalorGoo<AssetData>, IAugmentedMaterialGoo, IAugmentedGoo
    {
        /// <summary>
        /// Material comes from IAugmentedMaterialGoo; the remaining properties are those of
        /// IAugmentedGoo.
        /// </summary>
        public string Material { get; set; }
        public int? Id { get; set; }
        public string Key { get; set; }
        public int[] Layers { get; set; }
        public Matrix Matrix { get; set; }
        public bool? Visible { get; set; }
        public bool? CastShadow { get; set; }
        public bool? ReceiveShadow { get; set; }

        public AssetDataGoo() : base()
        {
        }

        public AssetDataGoo(AssetData def) : base(def)
        {
        }

        public AssetDataGoo(AssetDataGoo other) : base(other)
        {
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidDisplayAsset";
            }
            return "DisplayAsset";
        }

        public override bool IsValid => m_value != null;

        public override string IsValidWhyNot
        {
            get
            {
                if (Value == null)
                {
                    return "No data";
                }

                // A value without a resource still passes IsValid; only this message reports it.
                if (Value.Resource == null)
                {
                    return $"No resource found";
                }

                return string.Empty;
            }
        }


        public override IGH_Goo Duplicate()
        {
            return new AssetDataGoo(this);
        }
    }
}

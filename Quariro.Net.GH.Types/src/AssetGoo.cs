/*
 * Wraps an IAsset as a Grasshopper value that is valid when present and is shown by its project
 * and path.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.Model;

namespace Quariro.Net.GH.Types
{
    public class AssetGoo : CaltalorGoo<IAsset>
    {
        public AssetGoo() : base()
        {
        }

        public AssetGoo(IAsset def) : base(def)
        {
        }

        public AssetGoo(AssetGoo other) : base(other)
        {
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidAsset";
            }
            return string.Format("Asset({0},{1})", m_value.Project, m_value.Path);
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

                // An Id of 0 is reported as a missing Id, although IsValid still returns true for
                // such an asset.
                if (Value.Id == 0)
                {
                    return "Asset has no Id";
                }

                return string.Empty;
            }
        }


        public override IGH_Goo Duplicate()
        {
            return new AssetGoo(this);
        }
    }
}

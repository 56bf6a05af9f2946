/*
 * Defines a settings class with no members and a goo that wraps it; the goo is valid when a value
 * is present.
 */
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class CadToCadSettings
    {
        public CadToCadSettings()
        {
        }
    }

    public class CadToCadSettingsGoo : CaltalorGoo<CadToCadSettings>
    {
        public CadToCadSettingsGoo() : base()
        {
        }

        public CadToCadSettingsGoo(CadToCadSettings def) : base(def)
        {
        }

        public CadToCadSettingsGoo(CadToCadSettingsGoo other) : base(other)
        {
        }

        public override bool IsValid => m_value != null;

        public override IGH_Goo Duplicate()
        {
            return new CadToCadSettingsGoo(this);
        }

        public override string ToString()
        {
            // Returns the same text whether or not a value is present.
            return "CAD settings";
        }
    }
}

/*
 * Wraps a NamedFile directly as a GH_Goo that is valid only when both its File and its Name are
 * set.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.Model;

namespace Quariro.Net.GH.Types
{
    public class NamedFileGoo : GH_Goo<NamedFile>
    {
        public NamedFileGoo() : base()
        {
        }

        public NamedFileGoo(NamedFile def) : base(def)
        {
        }

        public override IGH_Goo Duplicate()
        {
            // The copy shares the same NamedFile instance.
            return new NamedFileGoo(m_value);
        }

        public override bool IsValid => m_value != null && m_value.File != null && m_value.Name != null;

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidNamedFile";
            }
            return "NamedFile(" + m_value.Name + ")";
        }

        /// <summary>
        /// TypeDescription and TypeName both return ToString, so they change with the value, e.g.
        /// "NamedFile(report)" or "InvalidNamedFile".
        /// </summary>
        public override string TypeDescription => ToString();

        public override string TypeName => ToString();
    }
}

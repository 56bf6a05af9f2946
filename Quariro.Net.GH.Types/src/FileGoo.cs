/*
 * Wraps an IFile. A value counts as valid only when its Data is present, and IsValidWhyNot reports
 * whether the value or its data is absent.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.Model;

namespace Quariro.Net.GH.Types
{
    public class FileGoo : CaltalorGoo<IFile>
    {
        public FileGoo() : base()
        {
        }

        public FileGoo(IFile def) : base(def)
        {
        }

        public FileGoo(FileGoo other) : base(other)
        {
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidFile";
            }
            // Shows the file's Size followed by "b", then its Encoding.
            return string.Format("File({0}b,{1})", m_value.Size, m_value.Encoding);
        }

        public override bool IsValid => m_value != null && m_value.Data != null;

        public override string IsValidWhyNot
        {
            get
            {
                if (Value == null)
                {
                    return "No data";
                }

                if (Value.Data == null)
                {
                    return "No file data";
                }

                return string.Empty;
            }
        }

        public override IGH_Goo Duplicate()
        {
            return new FileGoo(this);
        }
    }
}

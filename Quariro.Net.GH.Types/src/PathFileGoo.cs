/*
 * Pairs a path with an IFile and an Unsafe flag, and wraps the pair as a CaltalorGoo. Validity
 * needs both the path and the file. The flag takes no part in validation or display. Duplicate
 * goes through the copy constructor.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.Model;

namespace Quariro.Net.GH.Types
{

    public class PathFile
    {
        public string Path { get; set; }
        public IFile File { get; set; }

        public bool Unsafe { get; set; }

    }


    public class PathFileGoo : CaltalorGoo<PathFile>
    {

        public PathFileGoo() : base()
        {
        }

        public PathFileGoo(PathFile def) : base(def)
        {
        }

        public PathFileGoo(PathFileGoo other) : base(other)
        {
        }

        public override IGH_Goo Duplicate()
        {
            return new PathFileGoo(this);
        }

        /// <summary>
        /// A null path or file makes the value invalid.
        /// </summary>
        public override bool IsValid => m_value != null && m_value.Path != null && m_value.File != null;

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidPathFile";
            }
            // The file is formatted through its own ToString.
            return string.Format("PathFile(path:{0},file:{1})", m_value.Path, m_value.File);
        }

        public override string IsValidWhyNot
        {
            get
            {
                if (Value == null)
                {
                    return "No data";
                }
                // File is checked before Path, so a value missing both reports the file message.
                if (Value.File == null)
                {
                    return "Value is not valid";
                }
                if (Value.Path == null)
                {
                    return "No path";
                }
                return string.Empty;
            }
        }
    }
}

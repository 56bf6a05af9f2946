/*
 * Wraps a Project as a Grasshopper value that is valid when present and is shown by its slug and
 * Id.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.Model;

namespace Quariro.Net.GH.Types
{
    public class ProjectGoo : CaltalorGoo<Project>
    {
        public ProjectGoo() : base()
        {
        }

        public ProjectGoo(Project def) : base(def)
        {
        }

        public ProjectGoo(ProjectGoo other) : base(other)
        {
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidProject";
            }
            return string.Format("Project({0},{1})", m_value.Slug, m_value.Id);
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
                // such a project.
                if (Value.Id == 0)
                {
                    return "Project has no Id";
                }

                return string.Empty;
            }
        }


        public override IGH_Goo Duplicate()
        {
            return new ProjectGoo(this);
        }
    }
}

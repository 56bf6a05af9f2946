/*
 * Holds an authentication context extended with verification, enablement and user details, and
 * wraps it as a Grasshopper value. The goo counts as valid only once the context is verified.
 * ToString tells disabled and enabled contexts apart and shows the user's email.
 */
using Grasshopper.Kernel.Types;
using Quariro.Net.Model;

namespace Quariro.Net.GH.Types
{
    public class GHAuthContext : AuthContext
    {
        public bool Verified { get; set; }
        public bool Enabled { get; set; }
        public User User { get; set; }

        public bool Valid => Token != "";
    }

    /// <summary>
    /// Derives from GH_Goo directly, so the CaltalorGoo casts and the augmented property copy do
    /// not apply here.
    /// </summary>
    public class AuthContextGoo : GH_Goo<GHAuthContext>
    {
        public AuthContextGoo() : base()
        {
        }

        public AuthContextGoo(GHAuthContext def) : base(def)
        {
        }

        public override IGH_Goo Duplicate()
        {
            // The copy shares the same context instance.
            return new AuthContextGoo(m_value);
        }

        public override bool IsValid => m_value != null && m_value.Verified;
        public bool IsEnabled => m_value != null && m_value.Enabled;

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidAuthContext";
            }
            if (!IsEnabled)
            {
                // A verified context must carry a User, because its Email is read in both of these
                // branches.
                return "DisabledAuthContext(" + m_value.User.Email + ")";
            }
            return "AuthContext(" + m_value.User.Email + ")";
        }

        public override string TypeDescription => "Represents a Caltalor.io Authentication context";

        public override string TypeName => "AuthContext";
    }
}

// Stand-in for the host's GH_IO: a three-part version number.
namespace GH_IO.Types
{
    public struct GH_Version
    {
        public int major;
        public int minor;
        public int revision;

        public GH_Version(int major, int minor, int revision)
        {
            this.major = major;
            this.minor = minor;
            this.revision = revision;
        }

        /// <summary>"major.minor.revision", e.g. "1.0.7".</summary>
        public override string ToString() => major + "." + minor + "." + revision;
    }
}

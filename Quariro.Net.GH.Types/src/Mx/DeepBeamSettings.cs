/*
 * Holds the deep beam settings, which are a length and a flag, and a design reinforcement record
 * made of six text descriptions. Both are immutable once constructed.
 */
using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Types.Mx
{
    public class DeepBeamSettings : IDeepBeamSettings
    {
        public double Length { get; private set; }

        public bool StaticSituationDetermined { get; private set; }

        public DeepBeamSettings(double length, bool staticSituationDetermined)
        {
            Length = length;
            StaticSituationDetermined = staticSituationDetermined;
        }
    }

    /// <summary>
    /// Every property is a string, including Stirrups and Side. An unset entry is whatever the
    /// caller passed, null or empty.
    /// </summary>
    public class DesignReinforcement : IDesignReinforcement
    {
        public string TopBars { get; private set; }

        public string TopBarsAdditional { get; private set; }

        public string BottomBars { get; private set; }

        public string BottomBarsAdditional { get; private set; }

        public string Stirrups { get; private set; }

        public string Side { get; private set; }

        /// <summary>
        /// Six string parameters in a row mean a positional swap, such as top and bottom, compiles
        /// without any warning. Named arguments avoid this.
        /// </summary>
        public DesignReinforcement(string topBars, string topBarsAdditional, string bottomBars, string bottomBarsAdditional, string stirrups, string side)
        {
            TopBars = topBars;
            TopBarsAdditional = topBarsAdditional;
            BottomBars = bottomBars;
            BottomBarsAdditional = bottomBarsAdditional;
            Stirrups = stirrups;
            Side = side;
        }
    }
}

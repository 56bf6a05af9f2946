/*
 * Defines the concrete cover input used for the top, side and bottom of a section, and a small
 * record of moment, shear and torsion on a cross-section.
 */
using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Types.Mx
{
    public class CoverReinforcement : ICoverReinforcement
    {
        public double AggregateSize { get; private set; }

        public string ExposureClass { get; private set; }

        public string StructuralClass { get; private set; }

        public double Cover { get; private set; }

        /// <summary>
        /// The two string parameters sit next to each other, so mixing up the exposure and
        /// structural class goes undetected.
        /// </summary>
        public CoverReinforcement(double aggregateSize, string exposureClass, string structuralClass, double cover)
        {
            AggregateSize = aggregateSize;
            ExposureClass = exposureClass;
            StructuralClass = structuralClass;
            Cover = cover;
        }
    }

    /// <summary>
    /// Stores three scalar section loads as given. No sign convention or unit is enforced here.
    /// </summary>
    public class CrossSectionLoads : ICrossSectionLoads
    {
        public double Moment { get; private set; }

        public double Shear { get; private set; }

        public double Torsion { get; private set; }

        public CrossSectionLoads(double moment, double shear, double torsion)
        {
            Moment = moment;
            Shear = shear;
            Torsion = torsion;
        }
    }
}

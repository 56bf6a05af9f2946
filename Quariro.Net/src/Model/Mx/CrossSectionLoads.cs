/*
 * Holds the moment, shear and torsion acting on a cross section, set once.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Cross section loads.
 */
public class CrossSectionLoads : ICrossSectionLoads
{
    public double Moment { get; private set; }
    public double Shear { get; private set; }
    public double Torsion { get; private set; }

    public CrossSectionLoads(
        double moment,
        double shear,
        double torsion)
    {
        Moment = moment;
        Shear = shear;
        Torsion = torsion;
    }
}

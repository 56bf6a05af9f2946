/*
 * Read-only moment, shear and torsion values acting on one cross-section.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface ICrossSectionLoads
    {
        double Moment { get; }
        double Shear { get; }
        double Torsion { get; }
    }
}

/*
 * Read-only material inputs: concrete, type and steel as text, plus shear and pressure angles as
 * doubles.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public interface IConcreteMaterialProperties
    {
        string Concrete { get; }
        string Type { get; }
        string Steel { get; }
        double ShearAngle { get; }
        double PressureAngle { get; }
    }
}

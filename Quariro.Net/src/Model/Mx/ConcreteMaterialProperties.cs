/*
 * Groups the concrete, type and steel names with a shear angle and a pressure angle, all fixed at
 * construction.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Concrete material properties.
 */
public class ConcreteMaterialProperties : IConcreteMaterialProperties
{
    public string Concrete { get; private set; }
    public string Type { get; private set; }
    public string Steel { get; private set; }
    /// <summary>
    /// Both angles are stored as given, with no unit conversion or range check.
    /// </summary>
    public double ShearAngle { get; private set; }
    public double PressureAngle { get; private set; }

    public ConcreteMaterialProperties(
        string concrete,
        string type,
        string steel,
        double shearAngle,
        double pressureAngle)
    {
        Concrete = concrete;
        Type = type;
        Steel = steel;
        ShearAngle = shearAngle;
        PressureAngle = pressureAngle;
    }
}

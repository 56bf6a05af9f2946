/*
 * Stores the concrete and steel material choice for a calculation, together with the shear and
 * pressure angles. The values are taken exactly as given, with no range or unit checks.
 */
using Quariro.Net.GH.Types;
using System;

namespace Quariro.Net.GH.Types.Mx
{
    public class ConcreteMaterialProperties : IConcreteMaterialProperties
    {
        public string Concrete { get; private set; }

        public string Type { get; private set; }

        public string Steel { get; private set; }

        public double ShearAngle { get; private set; }

        public double PressureAngle { get; private set; }

        public ConcreteMaterialProperties(string concrete, string type, string steel, double shearAngle, double pressureAngle)
        {
            Concrete = concrete;
            Type = type;
            Steel = steel;
            ShearAngle = shearAngle;
            PressureAngle = pressureAngle;
        }
    }
}

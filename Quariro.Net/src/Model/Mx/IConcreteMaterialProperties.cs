/*
 * Concrete section material inputs: concrete, type and steel names plus shear and pressure angles.
 */
namespace Quariro.Net.Model.Mx {
  public interface IConcreteMaterialProperties {
    public string Concrete { get; }
    public string Type { get; }
    public string Steel { get; }
    public double ShearAngle { get; }
    public double PressureAngle { get; }
  }
}

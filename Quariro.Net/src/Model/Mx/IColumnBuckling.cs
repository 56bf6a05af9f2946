/*
 * Column buckling inputs: regular-frame flag, integer System code and length.
 */
namespace Quariro.Net.Model.Mx {
  public interface IColumnBuckling {
    public bool RegularFrame { get; }
    public int System { get; }
    public double Length { get; }
  }
}

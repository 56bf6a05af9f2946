/*
 * Tags an attribute value as string, int or double, numbered 0 to 2.
 */
namespace Quariro.Net.Model.Bim {
  public enum AttributeType {
    StringAttribute = 0,
    IntAttribute = 1,
    DoubleAttribute = 2,
  }
}

/*
 * Five font choices, named in lowercase with underscores as written.
 */
namespace Quariro.Net.Model.Geometry {
  public enum FontType {
    helvetiker,
    optimer,
    gentilis,
    droid_sans,
    droid_serif
  }
}

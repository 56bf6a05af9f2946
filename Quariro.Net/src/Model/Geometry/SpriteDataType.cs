/*
 * Sprite data kind; the sole member, text, is 1, not 0.
 */
namespace Quariro.Net.Model.Geometry {
  public enum SpriteDataType {
    text = 1
  }
}

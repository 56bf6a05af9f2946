/*
 * A user's organisation role: member, admin or owner, numbered 0 to 2.
 */
namespace Quariro.Net.Model {
  public enum Role {
    member,
    admin,
    owner
  }
}

/*
 * How an email body is given: plain text, HTML or template.
 */
namespace Quariro.Net.Model.Services.Email {
  public enum EmailBodyType {
    text,
    html,
    template
  }
}

using System;
using Grasshopper.Kernel.Types;
using Quariro.Net.Model.Services.Email;
using System.Net.Mail;

namespace Quariro.Net.GH.Types.Email
{
  /// <summary>
  /// This class represents a named e-mail.
  /// </summary>
  public class NamedEmailGoo : CaltalorGoo<NamedEmail>
  {
    #region constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="NamedEmailGoo"/> class.
    /// Constructs a new instance.
    /// </summary>
    public NamedEmailGoo() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="NamedEmailGoo"/> class.
    /// Constructs a new instance.
    /// </summary>
    /// <param name="def">E-mail named e-mail of reference.</param>
    public NamedEmailGoo(NamedEmail def) : base(def) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="NamedEmailGoo"/> class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public NamedEmailGoo(NamedEmailGoo other) : base(other) { }

    #endregion

    /// <summary>
    /// Determines whether this object is valid.
    /// </summary>
    public override bool IsValid { get { return m_value != null && IsValidEmailAddress(m_value.Email); } }

    /// <summary>
    /// Duplicates / creates a copy of this object.
    /// </summary>
    /// <returns></returns>
    public override IGH_Goo Duplicate() => new NamedEmailGoo(this);

    /// <summary>
    /// Converts this instance to its string representation.
    /// </summary>
    /// <returns>String representation of this instance.</returns>
    public override string ToString()
    {
      // IsValid already guarantees a non-null value with a parseable address, so Email can be
      // printed safely below.
      if (!IsValid) { return "InvalidNamedEmail"; }
      // A name is shown only when it is neither null nor empty; otherwise just the address is
      // printed.
      if (!string.IsNullOrEmpty(m_value.Name))
        return $"{m_value.Name}<{m_value.Email}>";

      return $"{m_value.Email}";
    }

    /// <summary>
    /// Returns a <see cref="string"/> explaining why this instance is not valid.
    /// </summary>
    public override string IsValidWhyNot
    {
      get
      {
        if (!IsValid)
        {
          // A non-null value here means the address failed parsing; a null value means nothing was
          // wrapped.
          if (m_value != null)
            return $"Email '{m_value.Email}' is not a valid e-mail address";
          else
            return "Email is empty";
        }
        else
          return string.Empty;
      }
    }

    // Check if email is valid
    private static bool IsValidEmailAddress(string email)
    {
      // Validity is decided by whether MailAddress accepts the string, so the rules are those of
      // System.Net.Mail.
      try
      {
        // The constructor throws for a null, empty or malformed address, and every such failure
        // lands in the catch.
        new MailAddress(email);
        return true;
      }
      catch
      {
        // Every exception type is treated as an invalid address rather than passed on to the
        // caller.
        return false;
      }
    }
  }
}

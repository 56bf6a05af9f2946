using System;
using Grasshopper.Kernel.Types;
using Quariro.Net.Model.Services.Email;
using System.Globalization;

namespace Quariro.Net.GH.Types.Email
{
  /// <summary>
  /// This class represents an attachment used in e-mail.
  /// </summary>
  public class EmailAttachmentGoo : CaltalorGoo<EmailAttachment>
  {
    #region constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="EmailAttachmentGoo"/> class.
    /// Constructs a new instance.
    /// </summary>
    public EmailAttachmentGoo() : base() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="EmailAttachmentGoo"/> class.
    /// Constructs a new instance.
    /// </summary>
    /// <param name="def">E-mail attachment of reference.</param>
    public EmailAttachmentGoo(EmailAttachment def) : base(def) { }

    /// <summary>
    /// Initializes a new instance of the EmailAttachmentGoo class by copying another instance.
    /// This is known as a Copy Constructor and is used by the Grasshopper infrastructure.
    /// </summary>
    /// <param name="other"></param>
    public EmailAttachmentGoo(EmailAttachmentGoo other) : base(other) { }

    #endregion

    /// <summary>
    /// Determines whether this object is valid.
    /// </summary>
    public override bool IsValid { get { return m_value != null && m_value.FileName != null && m_value.Base64Content != null; } }

    /// <summary>
    /// Duplicates / creates a copy of this object.
    /// </summary>
    /// <returns></returns>
    public override IGH_Goo Duplicate() => new EmailAttachmentGoo(this);

    /// <summary>
    /// Converts this instance to its string representation.
    /// </summary>
    /// <returns>String representation of this instance.</returns>
    public override string ToString()
    {
      // IsValid already checks the value, file name and content for null, so the lines below can
      // use them without further checks.
      if (!IsValid) { return "InvalidAttachment"; }
      // When the content is offloaded, Size is not used for the label and the size is shown as
      // unknown instead.
      if (!m_value.Base64ContentOffloaded)
        return $"{m_value.FileName}<{ToSizeString(m_value.Size)}>";
        
      // An offloaded attachment still reports its file name so it stays recognisable.
      return $"{m_value.FileName}<unknown size>";
    }

    /// <summary>
    /// Public method for converting size to sensible string.
    /// </summary>
    /// <param name="size">Size of the file.</param>
    /// <returns>File size as properly formatted string.</returns>
    public static string ToSizeString(double size)
    {
      // Binary units: each step is 1024 times the previous one.
      const double Kb = 1024;
      const double Mb = Kb * 1024;
      const double Gb = Mb * 1024;
      const double Tb = Gb * 1024;
        
      // Thresholds are tested from largest to smallest so the first match picks the biggest unit
      // that fits; for example 1536 bytes gives 1.5 KB and 1048576 bytes gives 1 MB.
      if (size >= Tb)  return Math.Round(size / Tb, 2).ToString(CultureInfo.InvariantCulture) + " TB";
      if (size >= Gb)  return Math.Round(size / Gb, 2).ToString(CultureInfo.InvariantCulture) + " GB";
      // Rounding to two decimals and invariant culture give a dot decimal separator whatever the
      // user's locale; 5242880 bytes gives 5 MB.
      if (size >= Mb)  return Math.Round(size / Mb, 2).ToString(CultureInfo.InvariantCulture) + " MB";
      if (size >= Kb)  return Math.Round(size / Kb, 2).ToString(CultureInfo.InvariantCulture) + " KB";
      // Values below 1024, including zero and negative sizes, are printed unscaled; 512 gives "512
      // Bytes".
      return                  size.ToString(CultureInfo.InvariantCulture)                     + " Bytes";
    }
  }
}

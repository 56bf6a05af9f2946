/*
 * Holds EmailAttachmentGoo values in a hidden parameter named "EmailAttachment", whose nickname
 * becomes "E".
 */
using Quariro.Net.GH.Types.Email;
using System;

namespace Quariro.Net.GH.Params.Email
{
    public class EmailAttachmentParam : CaltalorParam<EmailAttachmentGoo>
    {
        public EmailAttachmentParam() : base("EmailAttachment", "An email attachment") { }
        public override Guid ComponentGuid => new Guid("63EA7A40-AB8B-45DB-989C-813C3C2AA9F5");
    }
}

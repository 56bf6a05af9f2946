/*
 * Holds NamedEmailGoo values in a hidden parameter named "NamedEmail", giving the nickname "N".
 */
using Quariro.Net.GH.Types.Email;
using System;

namespace Quariro.Net.GH.Params.Email
{
    public class NamedEmailParam : CaltalorParam<NamedEmailGoo>
    {
        public NamedEmailParam() : base("NamedEmail", "A named email address"){}
        public override Guid ComponentGuid => new Guid("F1E541FF-9C16-4EE0-8DF4-1CE8C4128ECB");
    }
}

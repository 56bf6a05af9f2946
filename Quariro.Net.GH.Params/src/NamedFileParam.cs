/*
 * Holds NamedFileGoo values in a hidden parameter named "NamedFileParam", whose nickname becomes
 * "N".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class NamedFileParam : CaltalorParam<NamedFileGoo> {
        public NamedFileParam() : base("NamedFileParam","A named file"){}
        public override Guid ComponentGuid => new Guid("{8B53DD5C-7905-4009-91C8-B451C9CE2DEB}");
    }
}

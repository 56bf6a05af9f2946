/*
 * Holds AuthContextGoo values in a hidden parameter whose display name is marked deprecated; the
 * nickname still comes out as "A".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class AuthContextParam : CaltalorParam<AuthContextGoo>
    {
        public AuthContextParam() : base("AuthContextParam [DEPRECATED]", "Caltalor.io authentication context") { }

        public override Guid ComponentGuid => new Guid("{8188682B-604D-4259-81E6-158132AAA58A}");
    }
}

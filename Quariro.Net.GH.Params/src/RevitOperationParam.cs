/*
 * Holds RevitOperationGoo values in a hidden parameter named "RevitOperation", giving the nickname
 * "R".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class RevitOperationParam : CaltalorParam<RevitOperationGoo> {
        public RevitOperationParam() : base("RevitOperation","A Caltalor.io RevitOperationParam"){
        }
        public override Guid ComponentGuid => new Guid("6EA8C88A-F357-4BDC-8C97-BB88A8AB137D");
    }
}

/*
 * Holds PathFileGoo values in a hidden parameter named "PathFileParam", giving the nickname "P".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class PathFileParam : CaltalorParam<PathFileGoo> {
        public PathFileParam() : base("PathFileParam","A path file"){}
        public override Guid ComponentGuid => new Guid("{E157ED57-3B0A-4950-9FBC-6D290F69D482}");
    }
}

/*
 * Holds DeepBeamSettingsGoo values in a hidden parameter named "DeepBeamSettings", giving the
 * nickname "D".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class DeepBeamSettingsParam : CaltalorParam<DeepBeamSettingsGoo>
    {
        public DeepBeamSettingsParam() : base("DeepBeamSettings", "A deep beam settings"){}
        public override Guid ComponentGuid => new Guid("79963B5C-84E5-491E-B51B-093DFED622BD");
    }
}

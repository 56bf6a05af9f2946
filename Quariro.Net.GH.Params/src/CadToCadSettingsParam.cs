/*
 * Holds CadToCadSettingsGoo values in a hidden parameter named "Settings", which yields the
 * nickname "S".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class CadToCadSettingsParam : CaltalorParam<CadToCadSettingsGoo>
    {
        public CadToCadSettingsParam() : base("Settings", "Settings for CAD to CAD conversion") { }

        public override Guid ComponentGuid => new Guid("C1C049B3-D187-4075-BED1-238D7101C605");
    }
}

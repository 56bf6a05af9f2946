/*
 * Holds ColumnReinforcementGoo values in a hidden parameter named "Column reinforcement", whose
 * nickname becomes "C".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class ColumnReinforcementParam : CaltalorParam<ColumnReinforcementGoo>
    {
        public ColumnReinforcementParam() : base("Column reinforcement", "A column reinforcement"){}
        public override Guid ComponentGuid => new Guid("AD5EED35-8006-497B-8514-9EF36EB4D9A8");
    }
}

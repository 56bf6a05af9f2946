/*
 * Holds ColumnBucklingGoo values in a hidden parameter named "Column Buckling", giving the
 * nickname "C".
 */
using System;
using Quariro.Net.GH.Types.Mx;
namespace Quariro.Net.GH.Params
{
    public class ColumnBucklingParam : CaltalorParam<ColumnBucklingGoo>
    {
        public ColumnBucklingParam() : base("Column Buckling", "Column buckling result"){}
        public override Guid ComponentGuid => new Guid("4B18B358-7B68-4531-976B-63713EEAA42E");
    }
}

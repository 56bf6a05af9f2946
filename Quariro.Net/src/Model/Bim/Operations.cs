/*
 * Tekla and Revit operations, each pairing its own operation-type enum with an array of data
 * inputs.
 */
namespace Quariro.Net.Model.Bim
{
    public class TeklaOperation : ITeklaOperation
    {
        public TeklaOperationType Type { get; set; }
        public IDataInput[] Inputs { get; set; }
    }

    public class RevitOperation : IRevitOperation
    {
        public RevitOperationType Type { get; set; }
        public IDataInput[] Inputs { get; set; }
    }
}

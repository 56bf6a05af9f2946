using System.Collections.Generic;

namespace Quariro.Net.Model.Mx;

/**
 * Result dataset of the MxTools gRPC service to perform a column calculation.
 */
public class ColumnCalculationResult : IMxToolsResult
{
    /// <summary>
    /// Buckling results are kept separately per axis. Either sequence may be null or empty, because
    /// the constructor does not check them.
    /// </summary>
    public IEnumerable<BucklingResult> BucklingY { get; private set; }
    
    public IEnumerable<BucklingResult> BucklingZ { get; private set; }
    

    public ColumnCalculationResult(
        IEnumerable<BucklingResult> bucklingY,
        IEnumerable<BucklingResult> bucklingZ)
    {
        BucklingY = bucklingY;
        BucklingZ = bucklingZ;
    }

    public override string ToString()
        => $"{nameof(ColumnCalculationResult)}";
}

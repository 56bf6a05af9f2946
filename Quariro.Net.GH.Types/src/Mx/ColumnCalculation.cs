/*
 * Pairs the column calculation request, which bundles section, material, creep, buckling, cover,
 * loads and reinforcement inputs, with the result that holds buckling outcomes per axis. Both are
 * plain immutable records. Nothing is checked or computed here, so any null or empty input passes
 * through to whatever consumes the request.
 */
using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Types.Mx
{
    /// <summary>
    /// Properties are set only in the constructor. BucklingZ may be null when the caller describes
    /// only the Y axis.
    /// </summary>
    public class ColumnCalculationRequest : IMxToolsRequest
    {
        public string Section { get; private set; }

        public string Material { get; private set; }

        public bool Column { get; private set; }

        public double Length { get; private set; }

        public Creep Creep { get; private set; }

        public ColumnBuckling BucklingY { get; private set; }

        public ColumnBuckling BucklingZ { get; private set; }

        public CoverReinforcement CoverTop { get; private set; }

        public CoverReinforcement CoverSide { get; private set; }

        public System.Collections.Generic.IEnumerable<ILoadCase> LoadCases { get; private set; }

        public System.Collections.Generic.IEnumerable<Mx.StructLoadCombination> LoadCombinations { get; private set; }

        public ColumnReinforcement Reinforcement { get; private set; }

        /// <summary>
        /// The parameter order differs from the property order: bucklingZ comes last and is
        /// optional, with a default of null, and coverTop and coverSide come right after bucklingY.
        /// Positional callers must follow this signature, not the property list.
        /// </summary>
        public ColumnCalculationRequest(string section, string material, bool column, double length,
                                        Creep creep, ColumnBuckling bucklingY,
                                         CoverReinforcement coverTop, CoverReinforcement coverSide,
                                         System.Collections.Generic.IEnumerable<ILoadCase> loadCases,
                                         System.Collections.Generic.IEnumerable<Mx.StructLoadCombination> loadCombination, ColumnReinforcement reinforcement, ColumnBuckling bucklingZ = null)
        {
            Section = section;
            Material = material;
            Column = column;
            Length = length;
            Creep = creep;
            BucklingY = bucklingY;
            BucklingZ = bucklingZ;
            CoverTop = coverTop;
            CoverSide = coverSide;
            // Both sequences are stored as given and not enumerated, so a lazily built sequence is
            // only evaluated when a consumer reads it.
            LoadCases = loadCases;
            LoadCombinations = loadCombination;
            Reinforcement = reinforcement;
        }

        /// <summary>
        /// Only Section appears in the text, so a null section prints "ColumnCalculationRequest()".
        /// </summary>
        public override string ToString() => $"ColumnCalculationRequest({Section})";
    }

    /// <summary>
    /// Keeps one sequence of BucklingResult for each axis. The two sequences are stored as
    /// references without being checked for length or null.
    /// </summary>
    public class ColumnCalculationResult : IMxToolsResult
    {
        public System.Collections.Generic.IEnumerable<BucklingResult> BucklingY { get; private set; }

        public System.Collections.Generic.IEnumerable<BucklingResult> BucklingZ { get; private set; }

        public ColumnCalculationResult(System.Collections.Generic.IEnumerable<BucklingResult> bucklingY,
                                        System.Collections.Generic.IEnumerable<BucklingResult> bucklingZ)
        {
            BucklingY = bucklingY;
            BucklingZ = bucklingZ;
        }

        public override string ToString() => "ColumnCalculationResult";
    }
}

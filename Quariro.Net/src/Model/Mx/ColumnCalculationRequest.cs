/*
 * Bundles the inputs for a column calculation: section and material names, a column flag and
 * length, creep, buckling about Y and Z, top and side cover, load cases and combinations, and
 * reinforcement. The constructor sets every value once, and the private setters keep callers from
 * changing them later. The enumerables are stored as passed, so later changes to the underlying
 * collections remain visible through this object.
 */
using System.Collections.Generic;
using Quariro.Net.Model.Services.Matrix.Mxml;
using Quariro.Net.Serialization;

namespace Quariro.Net.Model.Mx;

/**
 * Request dataset of the MxTools gRPC service to perform a column calculation.
 */
public class ColumnCalculationRequest : IMxToolsRequest
{
    public string Section { get; private set; }
    public string Material { get; private set; }
    public bool Column { get; private set; }
    public double Length { get; private set; }
    public Creep Creep { get; private set; }
    public ColumnBuckling BucklingY { get; private set; }
    /// <summary>
    /// Null when the constructor's optional last argument is omitted.
    /// </summary>
    public ColumnBuckling BucklingZ { get; private set; }
    public CoverReinforcement CoverTop { get; private set; }
    public CoverReinforcement CoverSide { get; private set; }
    public IEnumerable<ILoadCase> LoadCases { get; private set; }
    public IEnumerable<ILoadCombination> LoadCombinations { get; private set; }
    public ColumnReinforcement Reinforcement { get; private set; }

    /// <summary>
    /// The parameter order differs from the property order: bucklingZ comes last and defaults to
    /// null, and loadCombination (singular) fills LoadCombinations. No argument is validated.
    /// </summary>
    public ColumnCalculationRequest(
        string section,
        string material,
        bool column,
        double length,
        Creep creep,
        ColumnBuckling bucklingY,
        CoverReinforcement coverTop,
        CoverReinforcement coverSide,
        IEnumerable<ILoadCase> loadCases,
        IEnumerable<ILoadCombination> loadCombination,
        ColumnReinforcement reinforcement, 
        ColumnBuckling bucklingZ = null)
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
        LoadCases = loadCases;
        LoadCombinations = loadCombination;
        Reinforcement = reinforcement;
    }

    /// <summary>
    /// Shows only the section, e.g. section "S1" gives "ColumnCalculationRequest(S1)", and a null
    /// section gives "ColumnCalculationRequest()".
    /// </summary>
    public override string ToString()
        => $"{nameof(ColumnCalculationRequest)}({Section})";
}

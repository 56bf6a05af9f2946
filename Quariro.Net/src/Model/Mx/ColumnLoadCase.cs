/*
 * Holds one column load case: the bending moments about Y and about Z at the bottom, at the top
 * and at their maximum, and the normal force. All of these are set once by the constructor.
 */
using System;
using Quariro.Net.Model.Services.Matrix.Mxml;
using Quariro.Net.Model.Services.Matrix.Mxml.Types;

namespace Quariro.Net.Model.Mx;

/**
 * Load case of a column.
 */
public class ColumnLoadCase : ILoadCase, IGuidType
{
    public double BottomBendingMomentY { get; private set; }
    public double TopBendingMomentY { get; private set; }
    public double MaximumBendingMomentY { get; private set; }
    public double BottomBendingMomentZ { get; private set; }
    public double TopBendingMomentZ { get; private set; }
    public double MaximumBendingMomentZ { get; private set; }
    public double NormalForceX { get; private set; }
    /// <summary>
    /// Always returns null, so this load case has no name.
    /// </summary>
    public string Name { get => null; }
    /// <summary>
    /// This is a get-only auto-property that the constructor never assigns, so it is always
    /// Guid.Empty.
    /// </summary>
    public Guid UUID { get; }
    
    public ColumnLoadCase(
        double bottomBendingMomentY,
        double topBendingMomentY,
        double maximumBendingMomentY,
        double bottomBendingMomentZ,
        double topBendingMomentZ,
        double maximumBendingMomentZ,
        double normalForceX)
    {
        BottomBendingMomentY = bottomBendingMomentY;
        TopBendingMomentY = topBendingMomentY;
        MaximumBendingMomentY = maximumBendingMomentY;
        BottomBendingMomentZ = bottomBendingMomentZ;
        TopBendingMomentZ = topBendingMomentZ;
        MaximumBendingMomentZ = maximumBendingMomentZ;
        NormalForceX = normalForceX;
    }

    /// <summary>
    /// Returns only the type name, so two load cases give the same text.
    /// </summary>
    public override string ToString()
        => $"{nameof(ColumnLoadCase)}";
}

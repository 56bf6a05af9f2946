/*
 * Beam member that joins two node objects. It has a profile and an optional release at each end,
 * and it can compute its own straight-line length.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml;

using System;

using Structures;

using Types;

public class BeamMember : GuidType, IBeamMember
{
    public INode Start { get; set; }

    public INode End { get; set; }

    public IProfile Profile { get; set; }

    public IRelease StartRelease { get; set; }

    public IRelease EndRelease { get; set; }

    /// <summary>
    /// Euclidean distance between the start and end node points, so both ends must be set. For
    /// example, (0,0,0) to (3,4,0) gives sqrt(9+16+0) = 5.
    /// </summary>
    public double CalculateLength()
    {
        return Math.Sqrt(
            Math.Pow(End.Point.x - Start.Point.x, 2) +
            Math.Pow(End.Point.y - Start.Point.y, 2) +
            Math.Pow(End.Point.z - Start.Point.z, 2));
    }
}

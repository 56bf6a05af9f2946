/*
 * One row of deflection results under a load combination, mapped to XML attributes of an element
 * named row in the Deflections namespace. The raw attributes hold text references to the member
 * and its end nodes, the Y and Z deflection and displacement values with their distances, and the
 * field's start and end coordinates. Get-only computed properties turn the text references into
 * integer ids through Patterns and pack the Y/Z pairs into points. Because they have no setter,
 * XmlSerializer neither writes nor reads them.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml;

using System.Xml.Serialization;

using Types;

[XmlType(TypeName = "row", Namespace = "Deflections")]
public class Deflection : LoadCombType, IDeflection
{
    [XmlAttribute("Sit")]
    public int Sit { get; set; }

    [XmlAttribute("Member")]
    public string Member { get; set; }

    [XmlAttribute("Field")]
    public string Field { get; set; }

    [XmlAttribute("PosBegin")]
    public double PosBegin { get; set; }

    [XmlAttribute("PosEnd")]
    public double PosEnd { get; set; }

    [XmlAttribute("NodeBegin")]
    public string NodeBegin { get; set; }

    [XmlAttribute("NodeEnd")]
    public string NodeEnd { get; set; }

    [XmlAttribute("DeflZDist")]
    public double DeflZDist { get; set; }

    [XmlAttribute("DeflZ")]
    public double DeflZ { get; set; }

    [XmlAttribute("DisplZDist")]
    public double DisplZDist { get; set; }

    [XmlAttribute("DisplZ")]
    public double DisplZ { get; set; }

    [XmlAttribute("DeflYDist")]
    public double DeflYDist { get; set; }

    [XmlAttribute("DeflY")]
    public double DeflY { get; set; }

    [XmlAttribute("DisplYDist")]
    public double DisplYDist { get; set; }

    [XmlAttribute("DisplY")]
    public double DisplY { get; set; }

    [XmlAttribute("FieldBeginX")]
    public double FieldBeginX { get; set; }

    [XmlAttribute("FieldBeginY")]
    public double FieldBeginY { get; set; }

    [XmlAttribute("FieldBeginZ")]
    public double FieldBeginZ { get; set; }

    [XmlAttribute("FieldEndX")]
    public double FieldEndX { get; set; }

    [XmlAttribute("FieldEndY")]
    public double FieldEndY { get; set; }

    [XmlAttribute("FieldEndZ")]
    public double FieldEndZ { get; set; }

    /// <summary>
    /// A new point is built on each read, and X is always 0 because only the Y and Z components are
    /// stored.
    /// </summary>
    public IPoint Displacement => new Point(0, this.DisplY, this.DisplZ);

    /// <summary>
    /// Same packing as Displacement, but for the distance values instead of the displacements.
    /// </summary>
    public IPoint DisplacementDistance => new Point(0, this.DisplYDist, this.DisplZDist);

    /// <summary>
    /// Parsed on every access from the NodeBegin text, so an unparseable value surfaces here rather
    /// than during XML reading.
    /// </summary>
    public int StartNodeId => Patterns.ParseNodeId(NodeBegin);

    public int EndNodeId => Patterns.ParseNodeId(NodeEnd);

    /// <summary>
    /// Parsed from the Member text in the same way, on every access.
    /// </summary>
    public int MemberId => Patterns.ParseMemberId(Member);
}

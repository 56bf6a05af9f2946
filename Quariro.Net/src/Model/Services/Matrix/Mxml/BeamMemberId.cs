/*
 * XML form of a beam member that refers to its nodes, profile and releases by integer id. It is
 * written as an element named m with short attribute names.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml;

using System.Xml.Serialization;

[XmlType("m")]
public class BeamMemberId : IBeamMemberId
{
    [XmlAttribute("id")]
    public int Id { get; set; }

    [XmlAttribute("nb")]
    public int StartId { get; set; }

    [XmlAttribute("ne")]
    public int EndId { get; set; }

    [XmlAttribute("s")]
    public int ProfileId { get; set; }

    /// <summary>
    /// Not written as attributes of their own; both release ids are folded into the single r
    /// attribute below.
    /// </summary>
    [XmlIgnoreAttribute]
    public int StartReleaseId { get; set; }

    [XmlIgnoreAttribute]
    public int EndReleaseId { get; set; }

    /// <summary>
    /// Computed from the two release ids: start 2 and end 5 give "2:0.,5:L". The setter is empty,
    /// so reading XML back ignores r and leaves the release ids as they were.
    /// </summary>
    [XmlAttribute("r")]
    public string Releases
    {
        get => $"{this.StartReleaseId}:0.,{this.EndReleaseId}:L";
        set { }
    }
}

/*
 * Structural frame model whose collections describe members, materials, profiles, supports, load
 * cases, combinations, loads, nodes and releases. Node-id lookup and MXML output both go through
 * one FrameMxml view. That view is built from this frame the first time it is needed and is then
 * reused for all later calls.
 */
namespace Quariro.Net.Model.Services.Matrix.Mxml;

using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Structures;

public class Frame : IFrame
{
    /// <summary>
    /// Cached view; it stays null until Mxml is first read.
    /// </summary>
    private FrameMxml _mxml;

    /// <summary>
    /// Lazily creates the view on first access and returns the same instance after that.
    /// </summary>
    private FrameMxml Mxml => this._mxml ??= new FrameMxml(this);

    public System.Collections.Generic.IEnumerable<IBeamMember> Members { get; set; }

    public System.Collections.Generic.IEnumerable<IMaterial> Materials { get; set; }

    public System.Collections.Generic.IEnumerable<IProfile> Profiles { get; set; }

    public System.Collections.Generic.IEnumerable<ISupport> Supports { get; set; }

    public System.Collections.Generic.IEnumerable<ILoadCase> Loadcases { get; set; }

    public System.Collections.Generic.IEnumerable<ILoadCombination> LoadCombinations { get; set; }

    public System.Collections.Generic.IEnumerable<ILoad> Loads { get; set; }

    public System.Collections.Generic.IEnumerable<INode> NodeInputs { get; set; }

    public System.Collections.Generic.IEnumerable<IRelease> Releases { get; set; }

    /// <summary>
    /// Delegates to the shared FrameMxml view, creating the view first if no earlier call has done
    /// so.
    /// </summary>
    public int GetNodeId(INode node)
    {
        return this.Mxml.GetNodeId(node);
    }

    public string ToMXML()
    {
        // A single empty prefix/namespace pair stops the serializer from adding its default
        // xmlns:xsi and xmlns:xsd attributes to the root.
        var namespaces = new XmlSerializerNamespaces(new[]
        {
            XmlQualifiedName.Empty,
        });

        var xmlSerializer = new XmlSerializer(typeof(FrameMxml));

        // Indented output with no leading XML declaration, so the result is just the root element.
        var settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };

        using var stringWriter = new StringWriter();
        using var xmlWriter = XmlWriter.Create(stringWriter, settings);

        // Serializes the cached view, not this object. The string is read from stringWriter after
        // this call.
        xmlSerializer.Serialize(xmlWriter, this.Mxml, namespaces);

        return stringWriter.ToString();
    }
}

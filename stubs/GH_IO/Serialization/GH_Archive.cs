// Stand-in for the host's GH_IO: an archive of named chunks under one root chunk. It is kept as XML
// of its own (see GH_Chunk), as text, as bytes (the same XML in UTF-8) or in a file.
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace GH_IO.Serialization
{
    public class GH_Archive
    {
        private GH_Chunk _root = new GH_Chunk("Root");

        public GH_Chunk GetRootNode => _root;

        /// <summary>Writes the object into a new root-level chunk of that name.</summary>
        public bool AppendObject(GH_ISerializable obj, string name) => obj.Write(_root.CreateChunk(name));

        /// <summary>Reads the object from the root-level chunk of that name; false when there is none.</summary>
        public bool ExtractObject(GH_ISerializable obj, string name)
        {
            var chunk = _root.FindChunk(name);
            return chunk != null && obj.Read(chunk);
        }

        public string Serialize_Xml()
        {
            var text = new StringBuilder();
            var settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true, NewLineHandling = NewLineHandling.Entitize };
            using (var writer = XmlWriter.Create(text, settings))
                new XElement("archive", _root.ToXml()).WriteTo(writer);
            return text.ToString();
        }

        /// <summary>Replaces the archive's content; false (content unchanged) when the text is no such archive.</summary>
        public bool Deserialize_Xml(string xml)
        {
            try
            {
                var root = XDocument.Parse(xml, LoadOptions.PreserveWhitespace).Root?.Element("chunk");
                if (root == null)
                    return false;
                _root = GH_Chunk.FromXml(root);
                return true;
            }
            catch (Exception e) when (e is XmlException || e is FormatException)
            {
                return false;
            }
        }

        public bool Deserialize_Binary(byte[] data) => Deserialize_Xml(Encoding.UTF8.GetString(data));

        public bool WriteToFile(string path)
        {
            File.WriteAllText(path, Serialize_Xml(), Encoding.UTF8);
            return true;
        }

        public bool ReadFromFile(string path) => Deserialize_Xml(File.ReadAllText(path, Encoding.UTF8));
    }
}

// Stand-in for the host's GH_IO: a named chunk of an archive, holding named values and child chunks
// in the order they were written.
using System.Globalization;
using System.Xml.Linq;
using GH_IO.Types;

namespace GH_IO.Serialization
{
    public class GH_Chunk : GH_IReader, GH_IWriter
    {
        private readonly List<KeyValuePair<string, object>> _items = new List<KeyValuePair<string, object>>();
        private readonly List<GH_Chunk> _chunks = new List<GH_Chunk>();

        public GH_Chunk(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public GH_IWriter CreateChunk(string name)
        {
            var chunk = new GH_Chunk(name);
            _chunks.Add(chunk);
            return chunk;
        }

        public GH_IReader FindChunk(string name) => _chunks.FirstOrDefault(chunk => chunk.Name == name);

        public void SetString(string name, string value) => Set(name, value);

        public void SetInt32(string name, int value) => Set(name, value);

        public void SetBoolean(string name, bool value) => Set(name, value);

        public void SetGuid(string name, Guid value) => Set(name, value);

        public string GetString(string name) => _items.FirstOrDefault(item => item.Key == name).Value as string;

        public int GetInt32(string name) => (int)Get(name);

        public bool GetBoolean(string name) => (bool)Get(name);

        public Guid GetGuid(string name) => (Guid)Get(name);

        public GH_Version GetVersion(string name) => (GH_Version)Get(name);

        private void Set(string name, object value)
        {
            var index = _items.FindIndex(item => item.Key == name);
            if (index < 0)
                _items.Add(new KeyValuePair<string, object>(name, value));
            else
                _items[index] = new KeyValuePair<string, object>(name, value);
        }

        private object Get(string name)
        {
            var index = _items.FindIndex(item => item.Key == name);
            if (index < 0)
                throw new KeyNotFoundException("The chunk '" + Name + "' has no item '" + name + "'.");
            return _items[index].Value;
        }

        /// <summary>
        /// &lt;chunk name="..."&gt; with an &lt;item name="..." type="..."&gt;value&lt;/item&gt; per
        /// value (a null string has no type) and a nested chunk element per child chunk.
        /// </summary>
        internal XElement ToXml()
        {
            // The host's XML archives have another layout (items carry a type_name and a
            // type_code), so this stub reads back only what it writes itself.
            var element = new XElement("chunk", new XAttribute("name", Name));
            foreach (var item in _items)
            {
                var itemElement = new XElement("item", new XAttribute("name", item.Key));
                if (item.Value != null)
                {
                    itemElement.Add(new XAttribute("type", item.Value.GetType().Name));
                    itemElement.Value = item.Value is int number ? number.ToString(CultureInfo.InvariantCulture) : item.Value.ToString();
                }
                element.Add(itemElement);
            }
            foreach (var chunk in _chunks)
                element.Add(chunk.ToXml());
            return element;
        }

        internal static GH_Chunk FromXml(XElement element)
        {
            var chunk = new GH_Chunk((string)element.Attribute("name"));
            foreach (var item in element.Elements("item"))
                chunk._items.Add(new KeyValuePair<string, object>((string)item.Attribute("name"), Parse((string)item.Attribute("type"), item.Value)));
            foreach (var child in element.Elements("chunk"))
                chunk._chunks.Add(FromXml(child));
            return chunk;
        }

        private static object Parse(string type, string text)
        {
            switch (type)
            {
                case null: return null;
                case nameof(String): return text;
                case nameof(Int32): return int.Parse(text, CultureInfo.InvariantCulture);
                case nameof(Boolean): return bool.Parse(text);
                case nameof(Guid): return new Guid(text);
                default: throw new FormatException("Unknown item type '" + type + "'.");
            }
        }
    }
}

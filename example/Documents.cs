// Opens a document: one the host saved (its archive, as GH_DocumentIO reads it), or the plain form a person writes:
//   [label] Object name or ComponentGuid     an object (the label becomes its nickname; "[Object name]" alone also works)
//   Input = value                            a value of the object's input (repeat the line for a list)
//   Input <- label.Output                    a wire from another object's output (from a parameter: Input <- label)
//   # ...                                    a comment
using Grasshopper;
using Grasshopper.Kernel;

namespace Caltalor.Example
{
    /// <summary>
    /// Builds a document from a file path; errors in the plain form throw InvalidDataException,
    /// prefixed with the path and the line number.
    /// </summary>
    internal static class Documents
    {
        public static GH_Document Open(string path)
        {
            // Any file whose first non-blank character is '<' goes to GH_DocumentIO; everything
            // else is parsed as the plain form below.
            if (File.ReadAllText(path).TrimStart().StartsWith("<"))
            {
                var io = new GH_DocumentIO();
                if (!io.Open(Path.GetFullPath(path))) throw new InvalidDataException($"{path}: no document of this host");
                return io.Document;
            }

            var doc = new GH_Document { FilePath = Path.GetFullPath(path) };
            // labels maps each label to its object for later wires; values gathers the typed
            // values per input, so repeated lines become one list.
            var labels = new Dictionary<string, IGH_DocumentObject>();
            var values = new Dictionary<IGH_Param, List<object>>();
            // current is the most recent object line, and every value or wire line applies to it.
            IGH_DocumentObject current = null;
            var number = 0;
            foreach (var raw in File.ReadLines(path))
            {
                number++;
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var where = $"{path}:{number}: ";
                if (line.StartsWith("[") && line.IndexOf(']') > 0)
                {
                    // Example: '[pt] Point' gives label 'pt' and object 'Point'; '[Point]' gives
                    // 'Point' for both, so the nickname is left alone.
                    var label = line.Substring(1, line.IndexOf(']') - 1).Trim();
                    var what = line.Substring(line.IndexOf(']') + 1).Trim();
                    if (what.Length == 0) what = label;
                    current = Guid.TryParse(what, out var id) ? Instances.ComponentServer.CreateObject(id) : Instances.ComponentServer.CreateObject(what);
                    if (current == null) throw new InvalidDataException($"{where}no object '{what}' is loaded");
                    if (what != label) current.NickName = label;
                    // A repeated label points later wires at the newer object, and both objects
                    // stay in the document.
                    labels[label] = current;
                    doc.AddObject(current, false);
                    continue;
                }

                var wire = line.IndexOf("<-");
                var set = line.IndexOf('=');
                if (current == null || wire < 0 && set < 0) throw new InvalidDataException($"{where}expected '[label] Object', 'Input = value' or 'Input <- label.Output'");
                // Whichever operator comes first decides: in 'A = x <- y' the '=' is first, so the
                // value is the text 'x <- y'.
                var isWire = wire >= 0 && (set < 0 || wire < set);
                var at = isWire ? wire : set;
                var name = line.Substring(0, at).Trim();
                var input = Find(Inputs(current), name) ?? throw new InvalidDataException($"{where}{current.Name} has no input '{name}'");
                var rest = line.Substring(at + (isWire ? 2 : 1)).Trim();
                if (!isWire)
                {
                    if (!values.TryGetValue(input, out var list)) values[input] = list = new List<object>();
                    // The value is kept as the raw text after '='; nothing here parses it.
                    list.Add(rest);
                    continue;
                }
                // The text splits at its first dot, so 'pt.Point' names output 'Point' of label
                // 'pt'; without a dot, the labelled object must itself be a parameter.
                var dot = rest.IndexOf('.');
                var sourceLabel = dot < 0 ? rest : rest.Substring(0, dot);
                // Only labels declared on earlier lines resolve.
                if (!labels.TryGetValue(sourceLabel, out var from)) throw new InvalidDataException($"{where}no object labelled '{sourceLabel}' above");
                var source = dot < 0 ? from as IGH_Param : Find(Outputs(from), rest.Substring(dot + 1).Trim());
                input.AddSource(source ?? throw new InvalidDataException($"{where}{from.Name} has no output '{rest.Substring(dot + 1)}'"));
            }
            // A value typed into an input is its persistent data, as the host keeps it.
            foreach (var pair in values)
            {
                // Values are applied after all lines are read, with one call per input carrying
                // all of its values. The parameter's runtime type must have a public
                // SetPersistentData(object[]).
                pair.Key.GetType().GetMethod("SetPersistentData", new[] { typeof(object[]) }).Invoke(pair.Key, new object[] { pair.Value.ToArray() });
            }
            return doc;
        }

        /// <summary>
        /// A floating parameter serves as its own single input and output; any other object that is
        /// not a component has none.
        /// </summary>
        private static IEnumerable<IGH_Param> Inputs(IGH_DocumentObject obj) => obj is IGH_Component c ? c.Params.Input : Own(obj);
        private static IEnumerable<IGH_Param> Outputs(IGH_DocumentObject obj) => obj is IGH_Component c ? c.Params.Output : Own(obj);
        private static IEnumerable<IGH_Param> Own(IGH_DocumentObject obj) => obj is IGH_Param p ? new[] { p } : new IGH_Param[0];

        /// <summary>
        /// A match on Name wins over a match on NickName.
        /// </summary>
        private static IGH_Param Find(IEnumerable<IGH_Param> parameters, string name)
            => parameters.FirstOrDefault(p => p.Name == name) ?? parameters.FirstOrDefault(p => p.NickName == name);
    }
}

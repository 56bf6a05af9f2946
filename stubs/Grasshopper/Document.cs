// Stand-in for the Grasshopper host: the document (objects, wires, solutions), its file I/O, the servers
// (documents, components, settings) and Instances. Written from the plug-in's callers, with plain working behaviour.
using System.Collections.ObjectModel;
using System.Reflection;
using GH_IO;
using GH_IO.Serialization;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    /// <summary>
    /// A document: objects in order, wired through their parameters. A solution solves every object that is not yet
    /// solved, each after the objects it takes data from.
    /// </summary>
    public class GH_Document : GH_ISerializable, IDisposable
    {
        public delegate void GH_ScheduleDelegate(GH_Document doc);

        private readonly List<IGH_DocumentObject> m_objects = new List<IGH_DocumentObject>();
        private readonly object m_solving = new object();

        public IList<IGH_DocumentObject> Objects => m_objects.AsReadOnly();
        public bool Enabled { get; set; } = true;
        public string FilePath { get; set; }

        /// <summary>The file's name without its extension, or "unnamed" for a document never saved.</summary>
        public string DisplayName => string.IsNullOrEmpty(FilePath) ? "unnamed" : Path.GetFileNameWithoutExtension(FilePath);

        public List<IGH_ActiveObject> ActiveObjects() => m_objects.OfType<IGH_ActiveObject>().ToList();

        /// <summary>Adds an object at the index (or last); it leaves the document it was in first.</summary>
        public bool AddObject(IGH_DocumentObject obj, bool update, int index = int.MaxValue)
        {
            if (obj == null || m_objects.Contains(obj)) return false;
            if (obj is GH_DocumentObject own)
            {
                own.m_document?.RemoveObject(obj, false);
                own.m_document = this;
            }
            if (obj.Attributes != null && obj.Attributes.Pivot == System.Drawing.PointF.Empty)
            {
                obj.Attributes.Pivot = new System.Drawing.PointF(40 + 200 * (m_objects.Count % 5), 40 + 120 * (m_objects.Count / 5));
            }
            m_objects.Insert(Math.Max(0, Math.Min(index, m_objects.Count)), obj);
            if (update && obj is IGH_ActiveObject active) active.ExpireSolution(false);
            return true;
        }

        /// <summary>Removes an object and the wires of its parameters.</summary>
        public bool RemoveObject(IGH_DocumentObject obj, bool update)
        {
            if (!m_objects.Remove(obj)) return false;
            foreach (var param in ParamsOf(obj))
            {
                param.RemoveAllSources();
                foreach (var recipient in param.Recipients.ToList())
                {
                    recipient.RemoveSource(param);
                    if (update && GH_DocumentObject.TopLevelOf(recipient) is IGH_ActiveObject top) top.ExpireSolution(false);
                }
            }
            if (obj is GH_DocumentObject own) own.m_document = null;
            return true;
        }

        public IGH_DocumentObject FindObject(Guid id) => m_objects.FirstOrDefault(o => o.InstanceGuid == id);

        /// <summary>A floating parameter is its own parameter; a component has its inputs and outputs.</summary>
        internal static IEnumerable<IGH_Param> ParamsOf(IGH_DocumentObject obj)
            => obj is IGH_Component component ? component.Params.Input.Concat(component.Params.Output) : obj is IGH_Param param ? new[] { param } : new IGH_Param[0];

        /// <summary>Every object that takes data from this one, directly or through others; each once, nearest first.</summary>
        public List<IGH_ActiveObject> FindAllDownstreamObjects(IGH_ActiveObject obj) => FindAllDownstreamObjects(new List<IGH_ActiveObject> { obj });

        public List<IGH_ActiveObject> FindAllDownstreamObjects(List<IGH_ActiveObject> objects)
        {
            var found = new List<IGH_ActiveObject>();
            var queue = new Queue<IGH_ActiveObject>(objects);
            while (queue.Count > 0)
            {
                var current = queue.Dequeue();
                var outputs = current is IGH_Component component ? component.Params.Output : ParamsOf(current);
                foreach (var recipient in outputs.SelectMany(p => p.Recipients))
                {
                    if (GH_DocumentObject.TopLevelOf(recipient) is IGH_ActiveObject top && !found.Contains(top) && !objects.Contains(top))
                    {
                        found.Add(top);
                        queue.Enqueue(top);
                    }
                }
            }
            return found;
        }

        /// <summary>Solves every object that is not solved yet (all of them when expireAllObjects); nothing while disabled.</summary>
        public void NewSolution(bool expireAllObjects)
        {
            if (!Enabled) return;
            lock (m_solving)
            {
                if (expireAllObjects) foreach (var obj in ActiveObjects()) obj.ClearData();
                foreach (var obj in ActiveObjects())
                {
                    if (obj.Phase != GH_SolutionPhase.Blank) continue;
                    obj.CollectData();
                    obj.ComputeData();
                }
            }
        }

        /// <summary>Expires every object and solves the document again.</summary>
        public void ExpireSolution() => NewSolution(true);

        /// <summary>Solves the document after the delay (in milliseconds), calling the callback first.</summary>
        public void ScheduleSolution(int delay) => ScheduleSolution(delay, null);

        public void ScheduleSolution(int delay, GH_ScheduleDelegate callback)
        {
            Task.Delay(Math.Max(0, delay)).ContinueWith(_ =>
            {
                callback?.Invoke(this);
                NewSolution(false);
            });
        }

        public void Dispose()
        {
            foreach (var obj in m_objects.ToList()) RemoveObject(obj, false);
        }

        public bool Write(GH_IWriter writer) => WriteObjects(writer, m_objects);

        /// <summary>Each object by its ComponentGuid with its own chunk; wires are written by the parameters.</summary>
        internal static bool WriteObjects(GH_IWriter writer, IList<IGH_DocumentObject> objects)
        {
            writer.SetInt32("ObjectCount", objects.Count);
            var ok = true;
            for (var i = 0; i < objects.Count; i++)
            {
                var chunk = writer.CreateChunk("Object" + i);
                chunk.SetGuid("ComponentGuid", objects[i].ComponentGuid);
                chunk.SetString("Name", objects[i].Name ?? "");
                ok &= objects[i].Write(chunk.CreateChunk("Container"));
            }
            return ok;
        }

        /// <summary>Replaces the objects with those read.</summary>
        public bool Read(GH_IReader reader)
        {
            Dispose();
            AddObjects(reader, out var ok);
            return ok;
        }

        /// <summary>
        /// Adds the objects read, made through the component server, and connects the sources their parameters name,
        /// looking in the read objects first, then in the document.
        /// </summary>
        internal List<IGH_DocumentObject> AddObjects(GH_IReader reader, out bool ok)
        {
            ok = true;
            var read = new List<IGH_DocumentObject>();
            for (var i = 0; i < reader.GetInt32("ObjectCount"); i++)
            {
                var chunk = reader.FindChunk("Object" + i);
                var obj = Instances.ComponentServer.CreateObject(chunk.GetGuid("ComponentGuid"));
                if (obj == null || !obj.Read(chunk.FindChunk("Container"))) { ok = false; continue; }
                read.Add(obj);
            }
            foreach (var obj in read) AddObject(obj, false);
            var byId = new Dictionary<Guid, IGH_Param>();
            foreach (var param in m_objects.Except(read).Concat(read).SelectMany(ParamsOf)) byId[param.InstanceGuid] = param;
            foreach (var param in read.SelectMany(ParamsOf))
            {
                if (!(param is IGH_ParamData data)) continue;
                foreach (var id in data.PendingSources)
                {
                    if (byId.TryGetValue(id, out var source)) param.AddSource(source);
                }
                data.PendingSources.Clear();
            }
            return read;
        }
    }
}

namespace Grasshopper.Kernel
{
    /// <summary>Saves a document to a file and opens one; copies and pastes objects through clipboards of its own.</summary>
    public class GH_DocumentIO
    {
        private static readonly Dictionary<GH_ClipboardType, string> s_clipboards = new Dictionary<GH_ClipboardType, string>();

        public GH_DocumentIO() { }
        public GH_DocumentIO(GH_Document document) { Document = document; }

        public GH_Document Document { get; set; }

        /// <summary>Saves the document to the file without asking anything; false when that fails.</summary>
        public bool SaveQuiet(string path)
        {
            try
            {
                var archive = new GH_Archive();
                if (!archive.AppendObject(Document, "Definition")) return false;
                archive.WriteToFile(path);
                Document.FilePath = path;
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                return false;
            }
        }

        public bool SaveQuiet() => SaveQuiet(Document.FilePath);

        /// <summary>Opens the file into a new Document; false when it is no document of this host.</summary>
        public bool Open(string path)
        {
            var archive = new GH_Archive();
            var document = new GH_Document();
            if (!archive.ReadFromFile(path) || !archive.ExtractObject(document, "Definition")) return false;
            document.FilePath = path;
            Document = document;
            return true;
        }

        /// <summary>Copies the objects with these instance ids to the clipboard.</summary>
        public bool Copy(GH_ClipboardType clipboard, IEnumerable<Guid> ids)
        {
            var archive = new GH_Archive();
            var objects = ids.Select(Document.FindObject).Where(o => o != null).ToList();
            var ok = GH_Document.WriteObjects(archive.GetRootNode, objects);
            s_clipboards[clipboard] = archive.Serialize_Xml();
            return ok && objects.Count > 0;
        }

        /// <summary>Adds copies of the clipboard's objects to the document, with new instance ids, wired as they were.</summary>
        public bool Paste(GH_ClipboardType clipboard)
        {
            var archive = new GH_Archive();
            if (!s_clipboards.TryGetValue(clipboard, out var xml) || !archive.Deserialize_Xml(xml)) return false;
            var read = Document.AddObjects(archive.GetRootNode, out var ok);
            foreach (var description in read.SelectMany(o => GH_Document.ParamsOf(o).Cast<IGH_InstanceDescription>().Concat(new[] { o })).OfType<GH_InstanceDescription>())
            {
                description.NewInstanceGuid();
            }
            return ok && read.Count > 0;
        }

        public void ClearClipboard(GH_ClipboardType clipboard) => s_clipboards.Remove(clipboard);
    }

    /// <summary>The documents open in the host.</summary>
    public class GH_DocumentServer : IEnumerable<GH_Document>
    {
        private readonly List<GH_Document> m_documents = new List<GH_Document>();

        public GH_Document this[int index] => m_documents[index];

        public void AddDocument(GH_Document document)
        {
            if (!m_documents.Contains(document)) m_documents.Add(document);
        }

        public void RemoveDocument(GH_Document document) => m_documents.Remove(document);
        public void RemoveAllDocuments() => m_documents.Clear();

        public IEnumerator<GH_Document> GetEnumerator() => m_documents.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// The loaded libraries and the object types they offer. LoadAssembly loads a plug-in the way the host does: its
    /// GH_AssemblyPriority runs first (Abort stops the load), then every public document object class with a public
    /// parameterless constructor is made once to learn its ComponentGuid.
    /// </summary>
    public class GH_ComponentServer
    {
        private readonly List<GH_AssemblyInfo> m_libraries = new List<GH_AssemblyInfo>();
        private readonly Dictionary<Guid, Type> m_types = new Dictionary<Guid, Type>();
        private readonly List<(Guid Id, string Name, string NickName)> m_names = new List<(Guid, string, string)>();

        internal GH_ComponentServer()
        {
            var core = new GH_AssemblyInfo.Plain { Assembly = typeof(GH_ComponentServer).Assembly, IsCoreLibrary = true };
            m_libraries.Add(core);
            RegisterTypes(core.Assembly);
        }

        public ReadOnlyCollection<GH_AssemblyInfo> Libraries => m_libraries.AsReadOnly();

        /// <summary>The ComponentGuid of every object type on offer.</summary>
        public IEnumerable<Guid> ObjectIds => m_types.Keys;

        public bool LoadAssembly(string path) => LoadAssembly(Assembly.LoadFrom(path));

        public bool LoadAssembly(Assembly assembly)
        {
            if (m_libraries.Any(l => l.Assembly == assembly)) return true;
            foreach (var type in PublicTypes(assembly).Where(t => typeof(GH_AssemblyPriority).IsAssignableFrom(t)))
            {
                if (((GH_AssemblyPriority)Activator.CreateInstance(type)).PriorityLoad() == GH_LoadingInstruction.Abort) return false;
            }
            var infoType = PublicTypes(assembly).FirstOrDefault(t => typeof(GH_AssemblyInfo).IsAssignableFrom(t));
            var info = infoType == null ? new GH_AssemblyInfo.Plain() : (GH_AssemblyInfo)Activator.CreateInstance(infoType);
            info.Assembly = assembly;
            m_libraries.Add(info);
            RegisterTypes(assembly);
            return true;
        }

        private static IEnumerable<Type> PublicTypes(Assembly assembly)
            => assembly.GetExportedTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null);

        private void RegisterTypes(Assembly assembly)
        {
            foreach (var type in PublicTypes(assembly).Where(t => typeof(IGH_DocumentObject).IsAssignableFrom(t)))
            {
                try
                {
                    var obj = (IGH_DocumentObject)Activator.CreateInstance(type);
                    m_types[obj.ComponentGuid] = type;
                    m_names.Add((obj.ComponentGuid, obj.Name, obj.NickName));
                }
                catch (TargetInvocationException)
                {
                    // an object that cannot be made is not offered, as the host leaves it out of its tabs
                }
            }
        }

        /// <summary>A new object of the type with this ComponentGuid, or null.</summary>
        public IGH_DocumentObject CreateObject(Guid id) => m_types.TryGetValue(id, out var type) ? (IGH_DocumentObject)Activator.CreateInstance(type) : null;

        /// <summary>A new object whose Name (or else NickName) is this, or null.</summary>
        public IGH_DocumentObject CreateObject(string name)
        {
            var id = m_names.FirstOrDefault(n => n.Name == name).Id;
            if (id == Guid.Empty) id = m_names.FirstOrDefault(n => n.NickName == name).Id;
            return id == Guid.Empty ? null : CreateObject(id);
        }

        /// <summary>The library whose assembly holds the object's type.</summary>
        public GH_AssemblyInfo FindAssemblyByObject(IGH_DocumentObject obj) => m_libraries.FirstOrDefault(l => l.Assembly == obj?.GetType().Assembly);

        /// <summary>A type by its assembly-qualified name, looked up in the loaded assemblies as well.</summary>
        internal static Type FindType(string name)
        {
            var type = Type.GetType(name, false);
            if (type != null) return type;
            var fullName = name.Split(',')[0];
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName, false)).FirstOrDefault(t => t != null);
        }
    }

    /// <summary>Host settings: whole-number values by key.</summary>
    public class GH_SettingsServer : GH_ISerializable
    {
        private readonly SortedDictionary<string, int> m_values = new SortedDictionary<string, int>();

        public int GetValue(string key, int @default) => m_values.TryGetValue(key, out var value) ? value : @default;

        public bool Write(GH_IWriter writer)
        {
            writer.SetString("Keys", string.Join("\n", m_values.Keys));
            foreach (var value in m_values) writer.SetInt32(value.Key, value.Value);
            return true;
        }

        public bool Read(GH_IReader reader)
        {
            var keys = reader.GetString("Keys");
            if (keys == null) return false;
            foreach (var key in keys.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)) m_values[key] = reader.GetInt32(key);
            return true;
        }
    }
}

namespace Grasshopper
{
    /// <summary>The host's shared objects. CreateEditor makes the editor window and its canvas and raises CanvasCreated.</summary>
    public sealed class Instances
    {
        public delegate void CanvasCreatedEventHandler(GH_Canvas canvas);

        private static Eto.Forms.Window s_etoEditor;

        private Instances() { }

        public static event CanvasCreatedEventHandler CanvasCreated;

        public static Kernel.GH_ComponentServer ComponentServer { get; } = new Kernel.GH_ComponentServer();
        public static Kernel.GH_DocumentServer DocumentServer { get; } = new Kernel.GH_DocumentServer();
        public static GH_DocumentEditor DocumentEditor { get; private set; }
        public static GH_Canvas ActiveCanvas { get; private set; }

        /// <summary>The editor as an Eto window (on the headless Eto platform), for use as a dialog parent.</summary>
        public static Eto.Forms.Window EtoDocumentEditor
        {
            get
            {
                Eto.Headless.HeadlessPlatform.Initialize();
                return s_etoEditor ??= new Eto.Forms.Form { Title = "Grasshopper" };
            }
        }

        /// <summary>Makes an editor window and its canvas, makes them the active ones and raises CanvasCreated.</summary>
        public static GH_DocumentEditor CreateEditor()
        {
            DocumentEditor = new GH_DocumentEditor();
            ActiveCanvas = DocumentEditor.Canvas;
            CanvasCreated?.Invoke(ActiveCanvas);
            return DocumentEditor;
        }
    }
}

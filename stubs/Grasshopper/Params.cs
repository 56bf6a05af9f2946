// Stand-in for the Grasshopper host: parameters (typed data holders, wired to each other) and the core parameter types.
// Written from the plug-in's callers, with plain working behaviour.
using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    /// <summary>What the solver needs of a parameter beyond its public face.</summary>
    internal interface IGH_ParamData
    {
        void SetKind(GH_ParamKind kind);
        bool AppendVolatile(object data, GH_Path path);
        List<Guid> PendingSources { get; }
        void SetPersistentData(params object[] values);
    }

    /// <summary>
    /// A parameter holding a tree of T. Its data comes from its sources, or, with none, from its persistent data.
    /// Incoming values are cast to T (as they are, through T.CastFrom, or through their own CastTo).
    /// </summary>
    public abstract class GH_Param<T> : GH_ActiveObject, IGH_Param, IGH_ParamData where T : class, IGH_Goo
    {
        protected GH_Structure<T> m_data = new GH_Structure<T>();
        private readonly List<IGH_Param> m_sources = new List<IGH_Param>();
        private readonly List<IGH_Param> m_recipients = new List<IGH_Param>();

        protected GH_Param(IGH_InstanceDescription tag) : base(tag) { }
        protected GH_Param(IGH_InstanceDescription tag, GH_ParamAccess access) : base(tag) { Access = access; }

        public GH_ParamKind Kind { get; private set; } = GH_ParamKind.floating;
        public GH_ParamAccess Access { get; set; }
        public bool Optional { get; set; }
        public virtual string TypeName => InstantiateT()?.TypeName ?? typeof(T).Name;
        public Type Type => typeof(T);

        public IGH_Structure VolatileData => m_data;
        public int VolatileDataCount => m_data.DataCount;
        public GH_Structure<T> PersistentData { get; } = new GH_Structure<T>();

        public IList<IGH_Param> Sources => m_sources;
        public int SourceCount => m_sources.Count;
        public IList<IGH_Param> Recipients => m_recipients;

        List<Guid> IGH_ParamData.PendingSources { get; } = new List<Guid>();
        void IGH_ParamData.SetKind(GH_ParamKind kind) => Kind = kind;

        /// <summary>A new empty T, used to cast incoming values; null when T cannot be made.</summary>
        protected virtual T InstantiateT()
        {
            var type = typeof(T);
            return type.IsAbstract || type.IsInterface || type.GetConstructor(Type.EmptyTypes) == null ? null : (T)Activator.CreateInstance(type);
        }

        public void AddSource(IGH_Param source)
        {
            if (source == null || m_sources.Contains(source)) return;
            m_sources.Add(source);
            if (!source.Recipients.Contains(this)) source.Recipients.Add(this);
        }

        public void RemoveSource(IGH_Param source)
        {
            m_sources.Remove(source);
            source?.Recipients.Remove(this);
        }

        public void RemoveAllSources()
        {
            foreach (var source in m_sources.ToList()) RemoveSource(source);
        }

        /// <summary>Replaces the persistent data with these values, each cast to T, in branch {0}.</summary>
        public void SetPersistentData(params object[] values)
        {
            PersistentData.Clear();
            foreach (var value in values)
            {
                if (Cast(value, out var goo)) PersistentData.Append(goo, new GH_Path(0));
            }
        }

        /// <summary>Casts a value to T; records an error on this parameter when it cannot.</summary>
        internal bool Cast(object data, out T goo)
        {
            goo = null;
            if (data == null) return true;
            if (data is T same) { goo = same; return true; }
            if (typeof(T).IsInterface || typeof(T).IsAbstract)
            {
                goo = GooCast.ToGoo(data) as T;
                if (goo != null) return true;
            }
            var made = InstantiateT();
            if (made != null && made.CastFrom(data)) { goo = made; return true; }
            made = InstantiateT();
            if (made != null && data is IGH_Goo incoming && made.CastFrom(incoming.ScriptVariable())) { goo = made; return true; }
            if (data is IGH_Goo other && other.CastTo(out T cast)) { goo = cast; return true; }
            var name = data is IGH_Goo g ? g.TypeName : data.GetType().Name;
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Data conversion failed from {name} to {TypeName}");
            return false;
        }

        bool IGH_ParamData.AppendVolatile(object data, GH_Path path)
        {
            var ok = Cast(data, out var goo);
            m_data.Append(ok ? goo : null, path);
            return ok;
        }

        public bool AddVolatileDataTree(IGH_Structure tree)
        {
            var ok = true;
            foreach (var path in tree.Paths)
            {
                var branch = m_data.EnsurePath(path);
                foreach (var item in tree.Branch(path))
                {
                    ok &= Cast(item, out var goo);
                    branch.Add(goo);
                }
            }
            return ok;
        }

        public override void ClearData()
        {
            base.ClearData();
            m_data.Clear();
        }

        /// <summary>Takes the data of every source (solving it first when needed), or else the persistent data.</summary>
        public override void CollectData()
        {
            Phase = GH_SolutionPhase.Collecting;
            ClearRuntimeMessages();
            m_data.Clear();
            if (m_sources.Count > 0)
            {
                foreach (var source in m_sources.ToList())
                {
                    SolveUpstream(source);
                    AddVolatileDataTree(source.VolatileData);
                }
            }
            else
            {
                foreach (var path in PersistentData.Paths) m_data.AppendRange(PersistentData.Branch(path), path);
            }
            Phase = GH_SolutionPhase.Collected;
        }

        public override void ComputeData()
        {
            if (Locked) m_data.Clear();
            Phase = GH_SolutionPhase.Computed;
        }

        protected override void ExpireDownStreamObjects() => ExpireRecipients(new IGH_Param[] { this });

        public override void CreateAttributes() => m_attributes = new GH_FloatingParamAttributes(this);

        public override bool Write(GH_IWriter writer)
        {
            writer.SetString("Access", Access.ToString());
            writer.SetBoolean("Optional", Optional);
            // Sources are saved as one text of instance ids joined by semicolons, while
            // Grasshopper itself saves a source count and each source id as its own indexed value,
            // so the two do not share this layout.
            writer.SetString("Sources", string.Join(";", m_sources.Select(s => s.InstanceGuid)));
            var data = writer.CreateChunk("PersistentData");
            var items = PersistentData.Paths.SelectMany(path => PersistentData.Branch(path).Select(goo => (path, goo))).Where(i => i.goo != null).ToList();
            data.SetInt32("Count", items.Count);
            for (var i = 0; i < items.Count; i++)
            {
                var item = data.CreateChunk("Item" + i);
                item.SetString("Path", string.Join(";", items[i].path.Indices));
                item.SetString("Type", items[i].goo.GetType().AssemblyQualifiedName);
                items[i].goo.Write(item);
            }
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            Access = (GH_ParamAccess)Enum.Parse(typeof(GH_ParamAccess), reader.GetString("Access"));
            Optional = reader.GetBoolean("Optional");
            var pending = ((IGH_ParamData)this).PendingSources;
            pending.Clear();
            pending.AddRange(reader.GetString("Sources").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => new Guid(s)));
            PersistentData.Clear();
            var data = reader.FindChunk("PersistentData");
            for (var i = 0; i < data.GetInt32("Count"); i++)
            {
                var item = data.FindChunk("Item" + i);
                var path = new GH_Path(item.GetString("Path").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray());
                var type = GH_ComponentServer.FindType(item.GetString("Type"));
                if (type == null || !(Activator.CreateInstance(type) is T goo) || !goo.Read(item)) continue;
                PersistentData.Append(goo, path);
            }
            return base.Read(reader);
        }
    }
}

namespace Grasshopper.Kernel.Parameters
{
    /// <summary>Holds goo of any type.</summary>
    public class Param_GenericObject : GH_Param<IGH_Goo>
    {
        public Param_GenericObject() : base(new GH_InstanceDescription("Data", "D", "Contains a collection of generic data", "Params", "Primitive")) { }
        /// <summary>
        /// This id is not the one Grasshopper gives its own generic Data parameter, and the ids of
        /// the other parameter types below are likewise not Grasshopper's, so a saved definition
        /// matches a parameter type only within this stub.
        /// </summary>
        public override Guid ComponentGuid => new Guid("5A6F2E0C-7E5B-4F3D-9C51-2B7A1C0D4E11");
        protected override IGH_Goo InstantiateT() => null;
    }

    public class Param_String : GH_Param<GH_String>
    {
        public Param_String() : base(new GH_InstanceDescription("Text", "Txt", "Contains a collection of text", "Params", "Primitive")) { }
        public override Guid ComponentGuid => new Guid("5A6F2E0C-7E5B-4F3D-9C51-2B7A1C0D4E12");
    }

    public class Param_Number : GH_Param<GH_Number>
    {
        public Param_Number() : base(new GH_InstanceDescription("Number", "Num", "Contains a collection of numbers", "Params", "Primitive")) { }
        public override Guid ComponentGuid => new Guid("5A6F2E0C-7E5B-4F3D-9C51-2B7A1C0D4E13");
    }

    public class Param_Integer : GH_Param<GH_Integer>
    {
        private readonly List<KeyValuePair<string, int>> m_named = new List<KeyValuePair<string, int>>();

        public Param_Integer() : base(new GH_InstanceDescription("Integer", "Int", "Contains a collection of whole numbers", "Params", "Primitive")) { }
        public override Guid ComponentGuid => new Guid("5A6F2E0C-7E5B-4F3D-9C51-2B7A1C0D4E14");

        /// <summary>Named values the parameter's menu offers as its persistent value.</summary>
        public void AddNamedValue(string name, int value) => m_named.Add(new KeyValuePair<string, int>(name, value));

        public override void AppendAdditionalMenuItems(System.Windows.Forms.ToolStripDropDown menu)
        {
            foreach (var named in m_named)
            {
                var value = named.Value;
                var current = SourceCount == 0 && PersistentData.DataCount == 1 && PersistentData.Branch(0)[0]?.Value == value;
                Menu_AppendItem(menu, named.Key, (s, e) => { SetPersistentData(value); ExpireSolution(true); }, null, SourceCount == 0, current);
            }
        }
    }

    public class Param_Boolean : GH_Param<GH_Boolean>
    {
        public Param_Boolean() : base(new GH_InstanceDescription("Boolean", "Bool", "Contains a collection of boolean values", "Params", "Primitive")) { }
        public override Guid ComponentGuid => new Guid("5A6F2E0C-7E5B-4F3D-9C51-2B7A1C0D4E15");
    }

    public class Param_Time : GH_Param<GH_Time>
    {
        public Param_Time() : base(new GH_InstanceDescription("Time", "Time", "Contains a collection of dates and times", "Params", "Primitive")) { }
        public override Guid ComponentGuid => new Guid("5A6F2E0C-7E5B-4F3D-9C51-2B7A1C0D4E16");
    }

    public class Param_Colour : GH_Param<GH_Colour>
    {
        public Param_Colour() : base(new GH_InstanceDescription("Colour", "Col", "Contains a collection of colours", "Params", "Primitive")) { }
        public override Guid ComponentGuid => new Guid("5A6F2E0C-7E5B-4F3D-9C51-2B7A1C0D4E17");
    }

    public class Param_Point : GH_Param<GH_Point>
    {
        public Param_Point() : base(new GH_InstanceDescription("Point", "Pt", "Contains a collection of points", "Params", "Geometry")) { }
        public override Guid ComponentGuid => new Guid("5A6F2E0C-7E5B-4F3D-9C51-2B7A1C0D4E18");
    }

    public class Param_Line : GH_Param<GH_Line>
    {
        public Param_Line() : base(new GH_InstanceDescription("Line", "Ln", "Contains a collection of lines", "Params", "Geometry")) { }
        public override Guid ComponentGuid => new Guid("5A6F2E0C-7E5B-4F3D-9C51-2B7A1C0D4E19");
    }

    public class Param_Arc : GH_Param<GH_Arc>
    {
        public Param_Arc() : base(new GH_InstanceDescription("Arc", "Arc", "Contains a collection of arcs", "Params", "Geometry")) { }
        public override Guid ComponentGuid => new Guid("5A6F2E0C-7E5B-4F3D-9C51-2B7A1C0D4E1A");
    }
}

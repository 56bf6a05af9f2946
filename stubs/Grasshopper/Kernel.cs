// Stand-in for the Grasshopper host: kernel enums, interfaces and the document/active object bases.
// Written from the plug-in's callers, with plain working behaviour.
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GH_IO;
using GH_IO.Serialization;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Display;
using BoundingBox = Rhino.Geometry.BoundingBox;

namespace Grasshopper.Kernel
{
    public enum GH_ParamAccess { item = 0, list = 1, tree = 2 }
    public enum GH_ParamKind { unknown = 0, floating = 1, input = 2, output = 3 }
    public enum GH_RuntimeMessageLevel : byte { Blank = 0, Warning = 10, Error = 20, Remark = 255 }
    public enum GH_SolutionPhase : byte { Blank = 0, Collecting = 1, Collected = 2, Computing = 3, Computed = 4, Failed = 10 }
    /// <summary>
    /// This stub has only four exposure levels. Grasshopper's enum goes on past tertiary with
    /// further levels, such as quarternary and obscure.
    /// </summary>
    public enum GH_Exposure { hidden = -1, primary = 2, secondary = 4, tertiary = 8 }
    public enum GH_LoadingInstruction { Proceed, Abort }
    public enum GH_ParameterSide { Input, Output }
    public enum GH_ClipboardType { System = 0, Local = 1, Global = 2 }

    public interface IGH_InstanceDescription
    {
        string Name { get; set; }
        string NickName { get; set; }
        string Description { get; set; }
        string Category { get; set; }
        string SubCategory { get; set; }
        Guid InstanceGuid { get; }
    }

    public class GH_InstanceDescription : IGH_InstanceDescription
    {
        public GH_InstanceDescription(string name, string nickname, string description, string category, string subCategory)
        {
            Name = name;
            NickName = nickname;
            Description = description;
            Category = category;
            SubCategory = subCategory;
        }

        /// <summary>A copy of the other description; without one, every text is empty.</summary>
        public GH_InstanceDescription(IGH_InstanceDescription other)
            : this(other?.Name ?? "", other?.NickName ?? "", other?.Description ?? "", other?.Category ?? "", other?.SubCategory ?? "") { }

        public virtual string Name { get; set; }
        public virtual string NickName { get; set; }
        public virtual string Description { get; set; }
        public virtual string Category { get; set; }
        public virtual string SubCategory { get; set; }
        public Guid InstanceGuid { get; private set; } = Guid.NewGuid();

        public void NewInstanceGuid() => InstanceGuid = Guid.NewGuid();
        public void NewInstanceGuid(Guid id) => InstanceGuid = id;
    }

    public interface IGH_DocumentObject : IGH_InstanceDescription, GH_ISerializable
    {
        Guid ComponentGuid { get; }
        IGH_Attributes Attributes { get; set; }
        GH_Exposure Exposure { get; }
        void CreateAttributes();
        GH_Document OnPingDocument();
        void ExpireSolution(bool recompute);
        bool AppendMenuItems(ToolStripDropDown menu);
    }

    public interface IGH_ActiveObject : IGH_DocumentObject
    {
        GH_SolutionPhase Phase { get; set; }
        GH_RuntimeMessageLevel RuntimeMessageLevel { get; }
        IList<string> RuntimeMessages(GH_RuntimeMessageLevel level);
        void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text);
        void ClearRuntimeMessages();
        TimeSpan ProcessorTime { get; }
        bool Locked { get; set; }
        void ClearData();
        void CollectData();
        void ComputeData();
    }

    public interface IGH_Param : IGH_ActiveObject
    {
        GH_ParamKind Kind { get; }
        GH_ParamAccess Access { get; set; }
        bool Optional { get; set; }
        string TypeName { get; }
        Type Type { get; }
        IGH_Structure VolatileData { get; }
        int VolatileDataCount { get; }
        IList<IGH_Param> Sources { get; }
        int SourceCount { get; }
        IList<IGH_Param> Recipients { get; }
        void AddSource(IGH_Param source);
        void RemoveSource(IGH_Param source);
        void RemoveAllSources();
        bool AddVolatileDataTree(IGH_Structure tree);
    }

    public interface IGH_Component : IGH_ActiveObject
    {
        GH_ComponentParamServer Params { get; }
        string Message { get; set; }
    }

    /// <summary>The canvas presence of an object: place, size and drawing.</summary>
    public interface IGH_Attributes
    {
        IGH_DocumentObject DocObject { get; }
        IGH_Attributes Parent { get; set; }
        IGH_Attributes GetTopLevel { get; }
        PointF Pivot { get; set; }
        RectangleF Bounds { get; set; }
        bool Selected { get; set; }
        PointF InputGrip { get; }
        PointF OutputGrip { get; }
        void ExpireLayout();
        void PerformLayout();
        void RenderToCanvas(GUI.Canvas.GH_Canvas canvas, GUI.Canvas.GH_CanvasChannel channel);
    }

    /// <summary>Components whose parameters can be added and removed by the user.</summary>
    public interface IGH_VariableParameterComponent
    {
        bool CanInsertParameter(GH_ParameterSide side, int index);
        bool CanRemoveParameter(GH_ParameterSide side, int index);
        IGH_Param CreateParameter(GH_ParameterSide side, int index);
        bool DestroyParameter(GH_ParameterSide side, int index);
        void VariableParameterMaintenance();
    }

    /// <summary>What SolveInstance reads its inputs from and writes its outputs to, once per iteration.</summary>
    public interface IGH_DataAccess
    {
        int Iteration { get; }
        bool GetData<T>(int index, ref T destination);
        bool GetDataList<T>(int index, List<T> list);
        bool GetDataTree<T>(int index, out GH_Structure<T> tree) where T : IGH_Goo;
        bool SetData(int index, object data);
        bool SetDataList(int index, System.Collections.IEnumerable data);
        bool SetDataTree(int index, IGH_Structure tree);
        void DisableGapLogic();
    }

    public abstract class GH_DocumentObject : GH_InstanceDescription, IGH_DocumentObject
    {
        protected IGH_Attributes m_attributes;
        internal GH_Document m_document;
        private readonly SortedDictionary<string, int> m_values = new SortedDictionary<string, int>();

        protected GH_DocumentObject(IGH_InstanceDescription tag) : base(tag) { }
        protected GH_DocumentObject(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory) { }

        public abstract Guid ComponentGuid { get; }
        protected virtual Bitmap Icon => null;
        public virtual GH_Exposure Exposure => GH_Exposure.primary;

        /// <summary>Made on first use by CreateAttributes.</summary>
        public IGH_Attributes Attributes
        {
            get
            {
                if (m_attributes == null) CreateAttributes();
                return m_attributes;
            }
            set => m_attributes = value;
        }

        /// <summary>
        /// Does nothing in this stub, so an object that does not override it keeps null Attributes
        /// and is neither laid out nor drawn by this canvas. In Grasshopper every document object
        /// type has to supply this method.
        /// </summary>
        public virtual void CreateAttributes() { }

        /// <summary>The document this object (or the object it belongs to) was added to.</summary>
        public GH_Document OnPingDocument()
        {
            if (m_document != null) return m_document;
            var top = m_attributes?.GetTopLevel?.DocObject;
            return top != null && !ReferenceEquals(top, this) ? top.OnPingDocument() : null;
        }

        public virtual void ExpireSolution(bool recompute)
        {
            if (recompute) OnPingDocument()?.NewSolution(false);
        }

        protected int GetValue(string name, int @default) => m_values.TryGetValue(name, out var value) ? value : @default;
        protected void SetValue(string name, int value) => m_values[name] = value;

        public virtual bool Write(GH_IWriter writer)
        {
            writer.SetString("Name", Name ?? "");
            writer.SetString("NickName", NickName ?? "");
            writer.SetString("Description", Description ?? "");
            writer.SetGuid("InstanceGuid", InstanceGuid);
            writer.SetString("Values", string.Join("\n", m_values.Select(v => v.Key + "=" + v.Value)));
            // This stub writes the pivot as a plain text item beside the object's own items.
            // Grasshopper's files instead store attribute data, pivot included, in a separate
            // attributes chunk.
            var pivot = m_attributes?.Pivot ?? PointF.Empty;
            writer.SetString("Pivot", GooText.Nums(pivot.X, pivot.Y));
            return true;
        }

        public virtual bool Read(GH_IReader reader)
        {
            Name = reader.GetString("Name");
            NickName = reader.GetString("NickName");
            Description = reader.GetString("Description");
            NewInstanceGuid(reader.GetGuid("InstanceGuid"));
            m_values.Clear();
            foreach (var line in (reader.GetString("Values") ?? "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var at = line.LastIndexOf('=');
                m_values[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
            }
            var pivot = GooText.Parse(reader.GetString("Pivot"));
            if (Attributes != null) Attributes.Pivot = new PointF((float)pivot[0], (float)pivot[1]);
            return true;
        }

        /// <summary>Fills the object's context menu; returns true when there is a menu.</summary>
        public virtual bool AppendMenuItems(ToolStripDropDown menu)
        {
            Menu_AppendItem(menu, NickName).Enabled = false;
            return true;
        }

        public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text) => Menu_AppendItem(menu, text, null, null, true, false);
        public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click, bool enabled) => Menu_AppendItem(menu, text, click, null, enabled, false);

        public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click, Image icon, bool enabled, bool @checked)
        {
            var item = new ToolStripMenuItem(text, icon) { Enabled = enabled, Checked = @checked };
            if (click != null) item.Click += click;
            menu.Items.Add(item);
            return item;
        }

        public static ToolStripSeparator Menu_AppendSeparator(ToolStrip menu)
        {
            var separator = new ToolStripSeparator();
            menu.Items.Add(separator);
            return separator;
        }

        /// <summary>The object on the canvas that this object belongs to: a component for its parameters, otherwise itself.</summary>
        internal static IGH_DocumentObject TopLevelOf(IGH_DocumentObject obj) => obj.Attributes?.GetTopLevel?.DocObject ?? obj;
    }

    public abstract class GH_ActiveObject : GH_DocumentObject, IGH_ActiveObject
    {
        private readonly List<KeyValuePair<GH_RuntimeMessageLevel, string>> m_messages = new List<KeyValuePair<GH_RuntimeMessageLevel, string>>();
        private TimeSpan m_time;

        protected GH_ActiveObject(IGH_InstanceDescription tag) : base(tag) { }
        protected GH_ActiveObject(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory) { }

        public GH_SolutionPhase Phase { get; set; }
        public bool Locked { get; set; }
        public TimeSpan ProcessorTime => m_time;

        public void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text)
        {
            lock (m_messages) m_messages.Add(new KeyValuePair<GH_RuntimeMessageLevel, string>(level, text));
        }

        public virtual void ClearRuntimeMessages()
        {
            lock (m_messages) m_messages.Clear();
        }

        public virtual IList<string> RuntimeMessages(GH_RuntimeMessageLevel level)
        {
            lock (m_messages) return m_messages.Where(m => m.Key == level).Select(m => m.Value).ToList();
        }

        /// <summary>The most severe level present: Error, then Warning, then Remark; Blank when there is none.</summary>
        public GH_RuntimeMessageLevel RuntimeMessageLevel =>
            new[] { GH_RuntimeMessageLevel.Error, GH_RuntimeMessageLevel.Warning, GH_RuntimeMessageLevel.Remark }
                .FirstOrDefault(level => RuntimeMessages(level).Count > 0);

        public virtual void ClearData()
        {
            ClearRuntimeMessages();
            Phase = GH_SolutionPhase.Blank;
            m_time = TimeSpan.Zero;
        }

        public virtual void CollectData() { }
        public virtual void ComputeData() { }

        /// <summary>Runs an action and adds its duration to ProcessorTime.</summary>
        internal void Timed(Action action)
        {
            var watch = Stopwatch.StartNew();
            try { action(); }
            finally { m_time += watch.Elapsed; }
        }

        public override void ExpireSolution(bool recompute)
        {
            ClearData();
            ExpireDownStreamObjects();
            base.ExpireSolution(recompute);
        }

        protected virtual void ExpireDownStreamObjects() { }

        /// <summary>Expires the objects on the canvas that receive data from these parameters.</summary>
        internal static void ExpireRecipients(IEnumerable<IGH_Param> outputs)
        {
            foreach (var recipient in outputs.SelectMany(p => p.Recipients).ToList())
            {
                if (TopLevelOf(recipient) is IGH_ActiveObject top && top.Phase != GH_SolutionPhase.Blank) top.ExpireSolution(false);
            }
        }

        /// <summary>Solves the object a source parameter belongs to when it has not been solved yet.</summary>
        internal static void SolveUpstream(IGH_Param source)
        {
            if (TopLevelOf(source) is IGH_ActiveObject top && top.Phase == GH_SolutionPhase.Blank)
            {
                top.CollectData();
                top.ComputeData();
            }
        }

        public virtual void AppendAdditionalMenuItems(ToolStripDropDown menu) { }

        public override bool AppendMenuItems(ToolStripDropDown menu)
        {
            base.AppendMenuItems(menu);
            Menu_AppendItem(menu, "Enabled", (s, e) => { Locked = !Locked; ExpireSolution(true); }, null, true, !Locked);
            AppendAdditionalMenuItems(menu);
            return true;
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetBoolean("Locked", Locked);
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            Locked = reader.GetBoolean("Locked");
            return base.Read(reader);
        }
    }

    /// <summary>Describes a plug-in library; one per plug-in assembly.</summary>
    public class GH_AssemblyInfo
    {
        protected GH_AssemblyInfo() { }

        public virtual string Name => Assembly?.GetName().Name;
        public virtual Bitmap Icon => null;
        public virtual string Description => "";
        public virtual Guid Id => Guid.Empty;
        public virtual string AuthorName => "";
        public virtual string AuthorContact => "";
        public bool IsCoreLibrary { get; internal set; }
        public System.Reflection.Assembly Assembly { get; internal set; }
        public string Location => Assembly?.Location;

        internal sealed class Plain : GH_AssemblyInfo { }
    }

    /// <summary>Runs when its assembly loads, before any of its objects are made.</summary>
    public abstract class GH_AssemblyPriority
    {
        protected GH_AssemblyPriority() { }
        public abstract GH_LoadingInstruction PriorityLoad();
    }

    public interface IGH_PreviewObject
    {
        bool Hidden { get; set; }
        bool IsPreviewCapable { get; }
        BoundingBox ClippingBox { get; }
        void DrawViewportWires(IGH_PreviewArgs args);
        void DrawViewportMeshes(IGH_PreviewArgs args);
    }

    public interface IGH_PreviewData
    {
        BoundingBox ClippingBox { get; }
        void DrawViewportWires(GH_PreviewWireArgs args);
        void DrawViewportMeshes(GH_PreviewMeshArgs args);
    }

    public interface IGH_PreviewArgs
    {
        DisplayPipeline Display { get; }
        RhinoViewport Viewport { get; }
        Color WireColour { get; }
        int DefaultCurveThickness { get; }
    }

    /// <summary>What the host hands each preview object when a viewport redraws.</summary>
    public class GH_PreviewArgs : IGH_PreviewArgs
    {
        public GH_PreviewArgs(DisplayPipeline display, RhinoViewport viewport, Color wireColour, int defaultCurveThickness)
        {
            Display = display;
            Viewport = viewport;
            WireColour = wireColour;
            DefaultCurveThickness = defaultCurveThickness;
        }

        public DisplayPipeline Display { get; }
        public RhinoViewport Viewport { get; }
        public Color WireColour { get; }
        public int DefaultCurveThickness { get; }
    }

    public class GH_PreviewWireArgs
    {
        public GH_PreviewWireArgs(RhinoViewport viewport, DisplayPipeline pipeline, Color color, int thickness)
        {
            Viewport = viewport;
            Pipeline = pipeline;
            Color = color;
            Thickness = thickness;
        }

        public RhinoViewport Viewport { get; }
        public DisplayPipeline Pipeline { get; }
        public Color Color { get; }
        public int Thickness { get; }
    }

    public class GH_PreviewMeshArgs
    {
        public GH_PreviewMeshArgs(RhinoViewport viewport, DisplayPipeline pipeline)
        {
            Viewport = viewport;
            Pipeline = pipeline;
        }

        public RhinoViewport Viewport { get; }
        public DisplayPipeline Pipeline { get; }
    }
}

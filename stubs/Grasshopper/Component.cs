// Stand-in for the Grasshopper host: components (input/output parameters and the solve loop), task-capable
// components and clusters. Written from the plug-in's callers, with plain working behaviour.
using System.Collections;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    /// <summary>The input and output parameters of a component.</summary>
    public class GH_ComponentParamServer
    {
        public GH_ComponentParamServer(IGH_Component owner) { Owner = owner; }

        public IGH_Component Owner { get; }
        public List<IGH_Param> Input { get; } = new List<IGH_Param>();
        public List<IGH_Param> Output { get; } = new List<IGH_Param>();

        public bool RegisterInputParam(IGH_Param param) => RegisterInputParam(param, Input.Count);
        public bool RegisterInputParam(IGH_Param param, int index) => Register(Input, param, index, GH_ParamKind.input);
        public bool RegisterOutputParam(IGH_Param param) => Register(Output, param, Output.Count, GH_ParamKind.output);

        private bool Register(List<IGH_Param> side, IGH_Param param, int index, GH_ParamKind kind)
        {
            if (param == null || side.Contains(param)) return false;
            side.Insert(Math.Min(index, side.Count), param);
            Attach(param, kind);
            return true;
        }

        public int IndexOfInputParam(Guid id) => Input.FindIndex(p => p.InstanceGuid == id);
        public int IndexOfInputParam(string name) => Input.FindIndex(p => p.Name == name);
        public int IndexOfOutputParam(Guid id) => Output.FindIndex(p => p.InstanceGuid == id);

        /// <summary>Removes every parameter, with its wires.</summary>
        public void Clear()
        {
            foreach (var param in Input.Concat(Output)) Isolate(param);
            Input.Clear();
            Output.Clear();
        }

        /// <summary>Brings kinds and attributes of all parameters up to date after they changed.</summary>
        public void OnParametersChanged()
        {
            foreach (var param in Input) Attach(param, GH_ParamKind.input);
            foreach (var param in Output) Attach(param, GH_ParamKind.output);
            Owner.Attributes?.ExpireLayout();
        }

        private void Attach(IGH_Param param, GH_ParamKind kind)
        {
            (param as IGH_ParamData)?.SetKind(kind);
            if (!(param.Attributes is GH_LinkedParamAttributes linked) || linked.Component != Owner) param.Attributes = new GH_LinkedParamAttributes(param, Owner);
        }

        private static void Isolate(IGH_Param param)
        {
            param.RemoveAllSources();
            foreach (var recipient in param.Recipients.ToList()) recipient.RemoveSource(param);
        }
    }

    /// <summary>
    /// A component: parameters registered at construction, and SolveInstance called once per iteration. Iterations go
    /// over the branches of the item and list inputs (longest list: a shorter input repeats its last branch), and within a
    /// branch over the items of the item inputs (again longest list). Tree inputs are given whole.
    /// </summary>
    public abstract class GH_Component : GH_ActiveObject, IGH_Component
    {
        protected GH_Component(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
            Params = new GH_ComponentParamServer(this);
            RegisterInputParams(new GH_InputParamManager(this));
            RegisterOutputParams(new GH_OutputParamManager(this));
        }

        public GH_ComponentParamServer Params { get; }
        public string Message { get; set; }

        protected abstract void RegisterInputParams(GH_InputParamManager pManager);
        protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);
        protected abstract void SolveInstance(IGH_DataAccess DA);

        protected virtual void AppendAdditionalComponentMenuItems(ToolStripDropDown menu) { }
        public override void AppendAdditionalMenuItems(ToolStripDropDown menu) => AppendAdditionalComponentMenuItems(menu);

        public override void CreateAttributes() => m_attributes = new GH_ComponentAttributes(this);

        /// <summary>The component's own messages and those of its parameters.</summary>
        public override IList<string> RuntimeMessages(GH_RuntimeMessageLevel level)
            => base.RuntimeMessages(level).Concat(Params.Input.Concat(Params.Output).SelectMany(p => p.RuntimeMessages(level))).ToList();

        public override void ClearData()
        {
            base.ClearData();
            foreach (var param in Params.Input.Concat(Params.Output)) param.ClearData();
        }

        public override void CollectData()
        {
            Phase = GH_SolutionPhase.Collecting;
            foreach (var param in Params.Input) param.CollectData();
            Phase = GH_SolutionPhase.Collected;
        }

        public override void ComputeData()
        {
            Phase = GH_SolutionPhase.Computing;
            ClearRuntimeMessages();
            foreach (var param in Params.Output) param.ClearData();
            if (!Locked)
            {
                try
                {
                    Timed(Solve);
                }
                catch (Exception ex)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, (ex is AggregateException ? ex.InnerException ?? ex : ex).Message);
                    Phase = GH_SolutionPhase.Failed;
                }
            }
            foreach (var param in Params.Output) param.Phase = GH_SolutionPhase.Computed;
            if (Phase != GH_SolutionPhase.Failed) Phase = GH_SolutionPhase.Computed;
        }

        protected override void ExpireDownStreamObjects() => ExpireRecipients(Params.Output);

        /// <summary>One whole solution of this component.</summary>
        internal virtual void Solve() => RunIterations();

        /// <summary>One SolveInstance call.</summary>
        internal virtual void SolveIteration(IGH_DataAccess access) => SolveInstance(access);

        /// <summary>Runs every iteration; false when a required input has no data (then nothing runs).</summary>
        internal bool RunIterations()
        {
            foreach (var param in Params.Output) param.ClearData();
            var inputs = Params.Input;
            var missing = inputs.FirstOrDefault(p => !p.Optional && p.VolatileDataCount == 0);
            if (missing != null)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, $"Input parameter {missing.NickName} failed to collect data");
                return false;
            }

            var access = new SolveAccess(this);
            var branched = inputs.Where(p => p.Access != GH_ParamAccess.tree).ToList();
            var branchCount = Math.Max(1, branched.Select(p => p.VolatileData.PathCount).DefaultIfEmpty(0).Max());
            var master = branched.FirstOrDefault(p => p.VolatileData.PathCount == branchCount);
            for (var b = 0; b < branchCount; b++)
            {
                access.Branches = inputs.Select(p => p.Access == GH_ParamAccess.tree || p.VolatileData.PathCount == 0
                    ? null
                    : p.VolatileData.Branch(Math.Min(b, p.VolatileData.PathCount - 1))).ToArray();
                access.Path = master != null ? master.VolatileData.Paths[b] : new GH_Path(b);
                access.ItemCount = Math.Max(1, inputs.Select((p, i) => p.Access == GH_ParamAccess.item ? access.Branches[i]?.Count ?? 0 : 0).DefaultIfEmpty(0).Max());
                for (access.Item = 0; access.Item < access.ItemCount; access.Item++)
                {
                    SolveIteration(access);
                    access.EndIteration();
                }
            }
            return true;
        }

        /// <summary>The data access of one solution: the current branch of each input and the current item.</summary>
        private sealed class SolveAccess : IGH_DataAccess
        {
            private readonly GH_Component m_owner;
            private readonly bool[] m_assigned;
            private bool m_gapLogic = true;

            public SolveAccess(GH_Component owner)
            {
                m_owner = owner;
                m_assigned = new bool[owner.Params.Output.Count];
            }

            public IList[] Branches;
            public GH_Path Path;
            public int Item;
            public int ItemCount;
            public int Iteration { get; private set; }

            private List<IGH_Param> Inputs => m_owner.Params.Input;
            private List<IGH_Param> Outputs => m_owner.Params.Output;

            /// <summary>With gap logic on, an item output left unset in an iteration gets a null, so outputs stay aligned.</summary>
            public void EndIteration()
            {
                for (var i = 0; i < m_assigned.Length && i < Outputs.Count; i++)
                {
                    if (m_gapLogic && !m_assigned[i] && Outputs[i].Access == GH_ParamAccess.item) Append(i, null, Path);
                    m_assigned[i] = false;
                }
                m_gapLogic = true;
                Iteration++;
            }

            private bool Fail(IGH_Goo goo, Type target)
            {
                m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Data conversion failed from {goo.TypeName} to {target.Name}");
                return false;
            }

            /// <summary>The current branch of an item or list input; null when the input has none or no data in it.</summary>
            private IList BranchOf(int index) => index >= 0 && index < Inputs.Count && Branches[index]?.Count > 0 ? Branches[index] : null;

            /// <summary>Adds the items cast to T (a null as default); false, with an error, at the first that cannot be cast.</summary>
            private bool AddCast<T>(IList items, List<T> list)
            {
                foreach (IGH_Goo goo in items)
                {
                    if (goo == null) { list.Add(default); continue; }
                    if (!GooCast.Cast(goo, out T value)) return Fail(goo, typeof(T));
                    list.Add(value);
                }
                return true;
            }

            public bool GetData<T>(int index, ref T destination)
            {
                var branch = BranchOf(index);
                if (branch == null) return false;
                var goo = (IGH_Goo)branch[Math.Min(Item, branch.Count - 1)];
                if (goo == null) return false;
                if (!GooCast.Cast(goo, out T value)) return Fail(goo, typeof(T));
                destination = value;
                return true;
            }

            public bool GetDataList<T>(int index, List<T> list)
            {
                var branch = BranchOf(index);
                return branch != null && AddCast(branch, list);
            }

            public bool GetDataTree<T>(int index, out GH_Structure<T> tree) where T : IGH_Goo
            {
                tree = new GH_Structure<T>();
                if (index < 0 || index >= Inputs.Count) return false;
                var data = Inputs[index].VolatileData;
                foreach (var path in data.Paths)
                {
                    if (!AddCast(data.Branch(path), tree.EnsurePath(path))) return false;
                }
                return true;
            }

            private bool Append(int index, object data, GH_Path path) => ((IGH_ParamData)Outputs[index]).AppendVolatile(data, path);

            public bool SetData(int index, object data)
            {
                if (index < 0 || index >= Outputs.Count) return false;
                m_assigned[index] = true;
                return Append(index, data, Path);
            }

            /// <summary>When the items of a branch iterate, each iteration's list gets a sub-branch of its own.</summary>
            public bool SetDataList(int index, IEnumerable data)
            {
                if (index < 0 || index >= Outputs.Count) return false;
                m_assigned[index] = true;
                var path = ItemCount > 1 ? Path.AppendElement(Item) : Path;
                var ok = true;
                var tree = new GH_Structure<IGH_Goo>();
                tree.EnsurePath(path);
                Outputs[index].AddVolatileDataTree(tree);
                foreach (var item in data ?? new object[0]) ok &= Append(index, item, path);
                return ok;
            }

            public bool SetDataTree(int index, IGH_Structure tree)
            {
                if (index < 0 || index >= Outputs.Count || tree == null) return false;
                m_assigned[index] = true;
                return Outputs[index].AddVolatileDataTree(tree);
            }

            public void DisableGapLogic() => m_gapLogic = false;
        }

        /// <summary>Writes the parameters (each by its ComponentGuid) after the component's own data.</summary>
        public override bool Write(GH_IWriter writer)
        {
            WriteParams(writer, "Input", Params.Input);
            WriteParams(writer, "Output", Params.Output);
            return base.Write(writer);
        }

        private static void WriteParams(GH_IWriter writer, string side, List<IGH_Param> parameters)
        {
            writer.SetInt32(side + "Count", parameters.Count);
            for (var i = 0; i < parameters.Count; i++)
            {
                var chunk = writer.CreateChunk(side + i);
                chunk.SetGuid("ComponentGuid", parameters[i].ComponentGuid);
                parameters[i].Write(chunk);
            }
        }

        /// <summary>Reads the parameters into the registered ones; a variable-parameter component makes them anew.</summary>
        public override bool Read(GH_IReader reader)
        {
            var ok = ReadParams(reader, "Input", Params.Input) & ReadParams(reader, "Output", Params.Output);
            Params.OnParametersChanged();
            (this as IGH_VariableParameterComponent)?.VariableParameterMaintenance();
            return ok & base.Read(reader);
        }

        private bool ReadParams(GH_IReader reader, string side, List<IGH_Param> parameters)
        {
            var count = reader.GetInt32(side + "Count");
            var variable = this is IGH_VariableParameterComponent;
            var ok = true;
            for (var i = 0; i < count; i++)
            {
                var chunk = reader.FindChunk(side + i);
                var guid = chunk.GetGuid("ComponentGuid");
                if (variable && (i >= parameters.Count || parameters[i].ComponentGuid != guid))
                {
                    var made = Instances.ComponentServer.CreateObject(guid) as IGH_Param;
                    if (made == null) { ok = false; continue; }
                    if (i < parameters.Count) parameters[i] = made; else parameters.Add(made);
                }
                if (i < parameters.Count && parameters[i].ComponentGuid == guid) ok &= parameters[i].Read(chunk);
            }
            if (variable && parameters.Count > count) parameters.RemoveRange(count, parameters.Count - count);
            return ok;
        }

        /// <summary>Adds parameters to a component while it registers them.</summary>
        protected abstract class GH_ParamManager
        {
            protected readonly GH_Component m_owner;
            protected GH_ParamManager(GH_Component owner) { m_owner = owner; }

            protected abstract List<IGH_Param> Parameters { get; }
            protected abstract void Register(IGH_Param param);

            public IGH_Param this[int index] => Parameters[index];
            public IGH_Param Param(int index) => Parameters[index];

            public int AddParameter(IGH_Param param)
            {
                Register(param);
                return Parameters.IndexOf(param);
            }

            public int AddParameter(IGH_Param param, string name, string nickname, string description, GH_ParamAccess access)
            {
                param.Name = name;
                param.NickName = nickname;
                param.Description = description;
                param.Access = access;
                return AddParameter(param);
            }

            protected int Add<P>(P param, string name, string nickname, string description, GH_ParamAccess access, params object[] defaults) where P : IGH_Param
            {
                var index = AddParameter(param, name, nickname, description, access);
                if (defaults.Length > 0) ((IGH_ParamData)param).SetPersistentData(defaults);
                return index;
            }
        }

        protected class GH_InputParamManager : GH_ParamManager
        {
            internal GH_InputParamManager(GH_Component owner) : base(owner) { }
            protected override List<IGH_Param> Parameters => m_owner.Params.Input;
            protected override void Register(IGH_Param param) => m_owner.Params.RegisterInputParam(param);

            public int AddArcParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Arc(), name, nickname, description, access);
            public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Boolean(), name, nickname, description, access);
            public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access, bool @default) => Add(new Param_Boolean(), name, nickname, description, access, @default);
            public int AddColourParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Colour(), name, nickname, description, access);
            public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_GenericObject(), name, nickname, description, access);
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access, int @default) => Add(new Param_Integer(), name, nickname, description, access, @default);
            public int AddLineParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Line(), name, nickname, description, access);
            public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access, double @default) => Add(new Param_Number(), name, nickname, description, access, @default);
            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Point(), name, nickname, description, access);
            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_String(), name, nickname, description, access);
            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access, string @default) => Add(new Param_String(), name, nickname, description, access, @default);
        }

        protected class GH_OutputParamManager : GH_ParamManager
        {
            internal GH_OutputParamManager(GH_Component owner) : base(owner) { }
            protected override List<IGH_Param> Parameters => m_owner.Params.Output;
            protected override void Register(IGH_Param param) => m_owner.Params.RegisterOutputParam(param);

            public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_GenericObject(), name, nickname, description, access);
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Integer(), name, nickname, description, access);
            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_String(), name, nickname, description, access);

            public void RegisterParam(IGH_Param param, GH_ParamAccess access)
            {
                param.Access = access;
                Register(param);
            }
        }
    }

    /// <summary>
    /// A component whose work can run as tasks. With UseTasks, the solution runs twice: a first pass (InPreSolve) in
    /// which SolveInstance queues tasks in TaskList, then, once they have finished, a second pass in which
    /// GetSolveResults gives each iteration the result of the task its own first pass queued.
    /// </summary>
    public abstract class GH_TaskCapableComponent<T> : GH_Component
    {
        private readonly Dictionary<int, Task<T>> m_iterationTasks = new Dictionary<int, Task<T>>();

        protected GH_TaskCapableComponent(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory) { }

        protected List<Task<T>> TaskList { get; } = new List<Task<T>>();
        public bool InPreSolve { get; set; }
        public virtual bool UseTasks { get; set; } = true;

        /// <summary>The result of the task queued for this iteration; false when there is none.</summary>
        protected bool GetSolveResults(IGH_DataAccess DA, out T result)
        {
            result = default;
            if (InPreSolve || !m_iterationTasks.TryGetValue(DA.Iteration, out var task)) return false;
            result = task.Result;
            return true;
        }

        internal override void SolveIteration(IGH_DataAccess access)
        {
            var queued = TaskList.Count;
            SolveInstance(access);
            if (InPreSolve && TaskList.Count > queued) m_iterationTasks[access.Iteration] = TaskList[TaskList.Count - 1];
        }

        internal override void Solve()
        {
            TaskList.Clear();
            m_iterationTasks.Clear();
            try
            {
                if (UseTasks)
                {
                    InPreSolve = true;
                    var ran = RunIterations();
                    InPreSolve = false;
                    if (!ran) return;
                    try { Task.WaitAll(TaskList.ToArray()); }
                    catch (AggregateException) { }
                }
                RunIterations();
            }
            finally
            {
                InPreSolve = false;
                TaskList.Clear();
                m_iterationTasks.Clear();
            }
        }
    }
}

namespace Grasshopper.Kernel.Special
{
    /// <summary>A component that holds a document of its own; solving it solves that document.</summary>
    public class GH_Cluster : GH_Component
    {
        private readonly GH_Document m_document = new GH_Document();

        public GH_Cluster() : base("Cluster", "Cluster", "A document inside a component", "Params", "Util") { }

        public override Guid ComponentGuid => new Guid("5A6F2E0C-7E5B-4F3D-9C51-2B7A1C0D4E21");

        /// <summary>The inner document (this stand-in's clusters have no password).</summary>
        public GH_Document Document(string password) => m_document;

        protected override void RegisterInputParams(GH_InputParamManager pManager) { }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) { }
        /// <summary>
        /// A Grasshopper cluster passes data in and out through its input and output hooks. This
        /// stub has no parameters and only solves the inner document.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA) => m_document.NewSolution(false);
    }
}

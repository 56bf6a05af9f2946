// Stand-in for the Grasshopper host: data trees (paths, structures). Written from the plug-in's callers.
using System.Collections;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Data
{
    /// <summary>A branch address in a data tree, e.g. {0;1}.</summary>
    public class GH_Path : IComparable<GH_Path>
    {
        private readonly int[] m_indices;

        public GH_Path(params int[] indices) { m_indices = (int[])(indices ?? new int[0]).Clone(); }
        public GH_Path(GH_Path other) : this(other.m_indices) { }

        public int[] Indices => (int[])m_indices.Clone();
        public int Length => m_indices.Length;

        public GH_Path AppendElement(int index) => new GH_Path(m_indices.Concat(new[] { index }).ToArray());

        public override string ToString() => "{" + string.Join(";", m_indices) + "}";
        public override bool Equals(object obj) => obj is GH_Path other && m_indices.SequenceEqual(other.m_indices);
        public override int GetHashCode() => m_indices.Aggregate(17, (h, i) => h * 31 + i);

        public int CompareTo(GH_Path other)
        {
            for (var i = 0; i < Math.Min(Length, other.Length); i++)
            {
                if (m_indices[i] != other.m_indices[i]) return m_indices[i].CompareTo(other.m_indices[i]);
            }
            return Length.CompareTo(other.Length);
        }
    }

    /// <summary>Enumerates all items of a tree, branch after branch.</summary>
    public interface IGH_StructureEnumerator : IEnumerable<IGH_Goo> { }

    /// <summary>A data tree without its item type.</summary>
    public interface IGH_Structure
    {
        IList<GH_Path> Paths { get; }
        int PathCount { get; }
        IList Branch(GH_Path path);
        IList Branch(int index);
        IGH_StructureEnumerator AllData(bool skipNulls);
        void Clear();
    }

    internal class GH_StructureEnumerator : IGH_StructureEnumerator
    {
        private readonly IEnumerable<IGH_Goo> m_items;
        public GH_StructureEnumerator(IEnumerable<IGH_Goo> items) { m_items = items; }
        public IEnumerator<IGH_Goo> GetEnumerator() => m_items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A data tree: branches of items, sorted by path.</summary>
    public class GH_Structure<T> : IGH_Structure where T : IGH_Goo
    {
        private readonly SortedList<GH_Path, List<T>> m_branches = new SortedList<GH_Path, List<T>>();

        public GH_Structure() { }

        public IList<GH_Path> Paths => m_branches.Keys.ToList();
        public int PathCount => m_branches.Count;
        public int DataCount => m_branches.Values.Sum(b => b.Count);

        public List<T> EnsurePath(GH_Path path)
        {
            if (!m_branches.TryGetValue(path, out var branch))
            {
                branch = new List<T>();
                m_branches.Add(new GH_Path(path), branch);
            }
            return branch;
        }

        public List<T> Branch(GH_Path path) => m_branches.TryGetValue(path, out var branch) ? branch : null;
        public List<T> Branch(int index) => m_branches.Values[index];
        IList IGH_Structure.Branch(GH_Path path) => Branch(path);
        IList IGH_Structure.Branch(int index) => Branch(index);

        public void Append(T data) => Append(data, new GH_Path(0));
        public void Append(T data, GH_Path path) => EnsurePath(path).Add(data);
        public void AppendRange(IEnumerable<T> data, GH_Path path) => EnsurePath(path).AddRange(data);

        public IGH_StructureEnumerator AllData(bool skipNulls)
            => new GH_StructureEnumerator(m_branches.Values.SelectMany(b => b).Where(d => !skipNulls || d != null).Cast<IGH_Goo>().ToList());

        public void Clear() => m_branches.Clear();

        public override string ToString() => $"Tree ({PathCount} branches, {DataCount} items)";
    }
}

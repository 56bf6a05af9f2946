/*
 * Converts an IFrame model into a document for XmlSerializer, rooted at mxf. Every node, release,
 * material, section, load case, member, support, combination and load becomes a record with a
 * 1-based integer id. The constructor turns the frame's collections into Guid-keyed dictionaries
 * of these records. Materials are built before the sections that use them, and nodes, releases and
 * sections before the members that refer to them. The array properties read those dictionaries, or
 * project the raw collections on each get, so every cross reference resolves to the same numbers.
 * Only writing is supported: every setter throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    [XmlRoot("mxf")]
    public class FrameMxml : IFrameMxml
    {
        /// <summary>
        /// The source collections default to empty, so the parameterless constructor builds empty
        /// mappings and each getter yields an empty array.
        /// </summary>
        private readonly IEnumerable<IBeamMember> Members = [];

        private readonly IEnumerable<IMaterial> Materials = [];

        private readonly IEnumerable<IProfile> Profiles = [];

        private readonly IEnumerable<ISupport> Supports = [];

        private readonly IEnumerable<ILoadCase> Loadcases = [];

        private readonly IEnumerable<ILoadCombination> LoadCombinations = [];

        private readonly IEnumerable<ILoad> Loads = [];

        private readonly IEnumerable<IRelease> Releases = [];

        /// <summary>
        /// Keyed by node UUID. Nodes at the same coordinates map to one shared NodeId instance.
        /// </summary>
        private readonly Dictionary<Guid, NodeId> _nodeMapping;

        private readonly Dictionary<Guid, MaterialId> _materialMapping;

        private readonly Dictionary<Guid, ReleaseId> _releaseMapping;

        private readonly Dictionary<Guid, ProfileId> _profileMapping;

        private readonly Dictionary<Guid, LoadCaseId> _loadCaseMapping;

        /// <summary>
        /// Filled last, because its records look up node, release and profile ids.
        /// </summary>
        private readonly Dictionary<Guid, BeamMemberId> _memberMapping;

        /// <summary>
        /// Always returns a fresh project whose header has project type 1. Nothing from the frame
        /// goes into it.
        /// </summary>
        [XmlElement("project")]
        public FrameProject Project { 
            get => new FrameProject
            {
                Header = new FrameHeader
                {
                    ProjectType = 1
                }
            };
            // The setter exists so XmlSerializer writes the property; assigning to it throws.
            set => throw new NotImplementedException();
        }

        [XmlArray("nodes")]
        public NodeId[] NodeIds 
        { 
            // Node objects at one point share a record, which is written once.
            get => _nodeMapping.Values.Distinct().ToArray();
            set => throw new NotImplementedException();
        } 

        [XmlArray("supports")]
        public SupportId[] SupportIds 
        { 
            // Supports are numbered by position from 1, with no deduplication. The node id comes
            // from the shared coordinate record.
            get => Supports.Select((sup, index) => new SupportId
            {
                Id = index + 1,
                NodeId = GetNodeId(sup.Node),
                X = sup.X,
                Y = sup.Y,
                Z = sup.Z,
                Xr = sup.Xr,
                Yr = sup.Yr,
                Zr =sup.Zr,
            }).ToArray();
            set => throw new NotImplementedException();
        }

        [XmlArray("releases")]
        public ReleaseId[] ReleaseIds 
        { 
            // Numbered by the same position rule as BuildReleaseMapping, so these ids match the
            // StartReleaseId and EndReleaseId written on members.
            get => Releases.Select((release, i) => new ReleaseId
            {
                Id = i + 1,
                X = release.X,
                Y = release.Y,
                Z = release.Z,
                Xr = release.Xr,
                Yr = release.Yr,
                Zr = release.Zr,
            }).ToArray(); 
            set => throw new NotImplementedException();
        }

        [XmlArray("members")]
        public BeamMemberId[] MemberIds 
        { 
            // The member, material, section and load case arrays come straight from the mappings
            // built in the constructor.
            get => _memberMapping.Values.ToArray(); 
            set => throw new NotImplementedException();
        }

        [XmlArray("materials")]
        public MaterialId[] MaterialIds 
        {
            get => _materialMapping.Values.ToArray();
            set => throw new NotImplementedException();
        }

        [XmlArray("sections")]
        public ProfileId[] ProfileIds
        {
            get => _profileMapping.Values.ToArray();
            set => throw new NotImplementedException();
        }

        [XmlArray("lcases")]
        public LoadCaseId[] LoadCaseIds 
        {
            get => _loadCaseMapping.Values.ToArray();
            set => throw new NotImplementedException();
        }

        [XmlArray("lcombs")]
        public LoadCombinationId[] LoadCombinationIds 
        {
            // Combinations sharing a UUID are written once, keeping the first occurrence, and are
            // numbered by position after deduplication. The factored cases are a lazy query,
            // evaluated when the lcs attribute is written. Each referenced load case must be in
            // Loadcases, or the lookup throws KeyNotFoundException.
            get => LoadCombinations.GroupBy(lcomb => lcomb.UUID).Select(grp => grp.First()).Select((lcomb, index) => new LoadCombinationId
            {
                Id = index + 1,
                FactoredLoadCases = lcomb.FactoredLoadCases.Select(lc => new FactoredLoadCaseId
                {
                    LoadCase = _loadCaseMapping[lc.LoadCase.UUID],
                    SafetyFactor = lc.SafetyFactor
                })
            }).ToArray(); 
            set => throw new NotImplementedException();
        }

        [XmlArray("loads")]
        public LoadId[] LoadIds
        {
            // Loads are numbered by position from 1. Each must belong to a load case present in
            // the mapping.
            get => Loads.Select((load, index) =>
            {
                var loadId = new LoadId
                {
                    Id = index + 1,
                    LoadCaseId = _loadCaseMapping[load.Loadcase.UUID].Id,
                    Vector = load.Vector,
                    Force = load.Force
                };

                // The concrete load type picks the wrapped position record. A point load refers to
                // its node id, an element point load to its member id and distance, and a uniform
                // line load to its member id. Any other type throws when the array is read.
                loadId.Load = load switch 
                {
                    PointLoad l => new PointLoadId(_nodeMapping[l.Node.UUID].Id), 
                    PointLoadElement l => new ElementPointLoadId(_memberMapping[l.Member.UUID].Id, l.Distance, l.Member),
                    UniformLineLoad l => new UniformLineLoadId(_memberMapping[l.Member.UUID].Id, l.Member),
                    _ => throw new NotImplementedException($"Load type '{load.GetType()}'")
                };

                return loadId;
            }).ToArray();
            set => throw new NotImplementedException();
        }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor. With the empty default collections,
        /// every mapping built here comes out empty.
        /// </summary>
        public FrameMxml() : base()
        {
            _nodeMapping = BuildNodeMapping();
            _releaseMapping = BuildReleaseMapping();
            _materialMapping = BuildMaterialMapping();
            _profileMapping = BuildProfileMapping();
            _loadCaseMapping = BuildLoadCaseMapping();
            _memberMapping = BuildMemberMapping();
        }
        
        /// <summary>
        /// Null collections on the frame are treated as empty.
        /// </summary>
        public FrameMxml(IFrame frame)
        {
            Members = frame.Members ?? [];
            Materials = frame.Materials ?? [];
            Profiles = frame.Profiles ?? [];
            Supports = frame.Supports ?? [];
            Loadcases = frame.Loadcases ?? [];
            LoadCombinations = frame.LoadCombinations ?? [];
            Loads = frame.Loads ?? [];
            Releases = frame.Releases ?? [];

            // Order matters: profiles need the material mapping, and members need the node,
            // release and profile mappings.
            _nodeMapping = BuildNodeMapping();
            _releaseMapping = BuildReleaseMapping();
            _materialMapping = BuildMaterialMapping();
            _profileMapping = BuildProfileMapping();
            _loadCaseMapping = BuildLoadCaseMapping();
            _memberMapping = BuildMemberMapping();
        }

        /// <summary>
        /// Throws KeyNotFoundException for a node that is not a member end, a support node or a
        /// point load node.
        /// </summary>
        public int GetNodeId(INode node) => _nodeMapping[node.UUID].Id;

        /// <summary>
        /// Numbers nodes by distinct coordinates, in the order member ends first appear, then maps
        /// every node UUID to the record for its point. For example, members (0,0,0)-(1,0,0) and
        /// (1,0,0)-(1,1,0) give ids 1, 2 and 3. Both nodes at (1,0,0) get id 2, even if their UUIDs
        /// differ.
        /// </summary>
        private Dictionary<Guid, NodeId> BuildNodeMapping()
        {
            // Collects the start and end of every member, duplicates included; the grouping below
            // merges them.
            var memberNodeIds = Members.Aggregate(new List<INode>(), (nodes, member) =>
            {
                nodes.AddRange([member.Start, member.End]);
                return nodes;
            });

            var supportNodeIds = Supports.Select(support => support.Node);

            // Only point loads contribute nodes, since member loads refer to members instead.
            var pointLoadNodeIds = Loads.Where(l => l is IPointLoad).Cast<IPointLoad>().Select(load => load.Node);

            // Only member ends create node records, so node ids depend solely on member order.
            var coordinatesLookup = memberNodeIds
                .GroupBy(n => n.Point)
                .Select((group, index) => (point: group.First().Point, id: 
                    new NodeId
                    {
                        Id = index + 1,
                        X = group.First().Point.Item1,
                        Y = group.First().Point.Item2,
                        Z = group.First().Point.Item3,
                    }))
                .ToLookup(pt => pt.point, d => d.id);

            // A support or point load must sit exactly on a member end; otherwise the whole build
            // fails with this exception.
            foreach (var coordinates in supportNodeIds.Concat(pointLoadNodeIds))
            {
                if (!coordinatesLookup.Contains(coordinates.Point))
                {
                    throw new Exception($"Dangling node found at coordinates {coordinates.Point}");
                }
            }

            // Nodes are deduplicated by UUID, keeping the first. The lookup by point cannot miss,
            // because every point either came from a member end or was checked above.
            return memberNodeIds
                .Concat(supportNodeIds)
                .Concat(pointLoadNodeIds)
                .Cast<Node>()
                .GroupBy(n => n.UUID)
                .Select(g => g.First())
                .ToDictionary(n => n.UUID, n => coordinatesLookup[n.Point].First());
        }

        /// <summary>
        /// Materials are numbered by position from 1. A repeated UUID makes ToDictionary throw
        /// ArgumentException.
        /// </summary>
        private Dictionary<Guid, MaterialId> BuildMaterialMapping()
        {
            return Materials.Select((mat, index) => new
            {
                key = mat.UUID,
                value = new MaterialId
                {
                    Id = index + 1,
                    E = mat.E,
                    Density = mat.Density,
                    Fy = mat.Fy,
                    Fult = mat.Fult,
                    Name = mat.Name
                }
            }).ToDictionary(p => p.key, p => p.value);
        }

        private Dictionary<Guid, ProfileId> BuildProfileMapping()
        {
            // Each section's material must already be in the material mapping, which is why
            // materials are built first.
            return Profiles.Select((prof, index) => new
            {
                key = prof.UUID,
                value = new ProfileId
                {
                    Id = index + 1,
                    MaterialId = _materialMapping[prof.Material.UUID].Id,
                    It = prof.It,
                    Area = prof.Area,
                    Iyy = prof.Iyy,
                    Izz = prof.Izz,
                    Name = prof.Name
                }
            }).ToDictionary(p => p.key, p => p.value);
        }

        private Dictionary<Guid, ReleaseId> BuildReleaseMapping()
        {
            // Chunk(1) wraps each release in a one-element array, so numbering is by position as
            // in ReleaseIds. A repeated UUID makes ToDictionary throw.
            return Releases.Chunk(1).Select((release, index) => new
            {
                key = release.First().UUID,
                value = new ReleaseId
                {
                    Id = index + 1,
                    X = release.First().X,
                    Y = release.First().Y,
                    Z = release.First().Z,
                    Xr = release.First().Xr,
                    Yr = release.First().Yr,
                    Zr = release.First().Zr,
                }
            }).ToDictionary(p => p.key, p => p.value);
        }

        private Dictionary<Guid, LoadCaseId> BuildLoadCaseMapping()
        {
            // Load cases sharing a UUID are kept once. Numbering follows first occurrence, so the
            // ids have no gaps.
            return Loadcases
                .GroupBy(loadcase => loadcase.UUID)
                .Select(g => g.First())
                .Select((loadcase, index) => new
                 {
                     key = loadcase.UUID,
                     value = new LoadCaseId
                     {
                         Id = index + 1,
                         Name = loadcase.Name,
                     }
                 }).ToDictionary(p => p.key, p => p.value);
        }

        private Dictionary<Guid, BeamMemberId> BuildMemberMapping()
        {
            // Every member needs a start release, end release and profile whose UUIDs were mapped.
            // A null one throws NullReferenceException, and an unmapped one throws
            // KeyNotFoundException.
            return Members
                .GroupBy(member => member.UUID)
                .Select(g => g.First())
                .Select((member, index) => new
                {
                    key = member.UUID,
                    value = new BeamMemberId
                    {
                        Id = index + 1,
                        StartId = GetNodeId(member.Start),
                        EndId = GetNodeId(member.End),
                        StartReleaseId = _releaseMapping[member.StartRelease.UUID].Id,
                        EndReleaseId = _releaseMapping[member.EndRelease.UUID].Id,
                        ProfileId = _profileMapping[member.Profile.UUID].Id
                    }
                })
                .ToDictionary(p => p.key, p => p.value);
        }

    }

    /// <summary>
    /// Header element holding the project type as a projtype attribute.
    /// </summary>
    public class FrameHeader
    {
        [XmlAttribute("projtype")]
        public int ProjectType { get; set; }
    }

    /// <summary>
    /// Wrapper written as the project element of the document.
    /// </summary>
    public class FrameProject
    {
        [XmlElement("header")]
        public FrameHeader? Header { get; set; }
    }
}

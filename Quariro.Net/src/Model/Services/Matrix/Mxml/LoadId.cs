/*
 * Load records written as ld elements. A LoadId carries the force, load case id and direction
 * vector, and wraps a position record. The wrapped record's concrete type fixes the t code and
 * whether an end value is written. It also fixes how the pos string is built: from a node id, or
 * from a member id plus a distance or the member length.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    public class PointLoadId : IWrappedLoad
    {
        public int NodeId { get; }

        /// <summary>
        /// Node-based position; node 7 gives 1|7|0|1|0.
        /// </summary>
        public string Position => $"1|{NodeId}|0|1|0";

        public PointLoadId(int nodeId)
        {
            NodeId = nodeId;
        }
    }

    public class ElementPointLoadId : IWrappedLoad
    {
        public int MemberId { get; private set; }

        public double Distance { get; private set; }

        public IBeamMember Member { get; private set; }

        /// <summary>
        /// Member 5 loaded at distance 2.5 gives 2|5|2.5|2|0. Invariant culture keeps the dot in
        /// the distance.
        /// </summary>
        public string Position => $"2|{MemberId}|{Distance.ToString(CultureInfo.InvariantCulture)}|2|0";

        public ElementPointLoadId(int memberId, double distance, IBeamMember member)
        {
            MemberId = memberId;
            Distance = distance;
            Member = member;
        }
    }

    public class UniformLineLoadId : IWrappedLoad
    {
        public int MemberId { get; private set; }

        public IBeamMember Member { get; private set; }

        /// <summary>
        /// The member length is computed each time the position is read, so it reflects the
        /// member's current geometry.
        /// </summary>
        public string Position => $"2|{MemberId}|0|4098|{Member.CalculateLength().ToString(CultureInfo.InvariantCulture)}";

        public UniformLineLoadId(int memberId, IBeamMember member)
        {
            MemberId = memberId;
            Member = member;
        }
    }

    [XmlType("ld")]
    public class LoadId: ILoadId
    {
        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("t")]
        public int Type
        {
            get
            {
                // Any wrapped type other than these three throws when the record is written.
                return Load switch
                {
                    PointLoadId => 4,
                    ElementPointLoadId => 3,
                    UniformLineLoadId => 1,
                    _ => throw new NotImplementedException(),
                };
            }
            set => throw new NotImplementedException();
        }

        [XmlAttribute("vb")]
        public double Force { get; set; }

        [XmlAttribute("ve")]
        public double ForceEnd { get => Force; set => throw new NotImplementedException(); }

        /// <summary>
        /// Follows the XmlSerializer ShouldSerialize convention: the ve attribute, equal to the
        /// start force, is written only for uniform line loads.
        /// </summary>
        public bool ShouldSerializeForceEnd()
        {
            return Load is UniformLineLoadId;
        }

        [XmlAttribute("lc")]
        public int LoadCaseId { get; set; }

        [XmlAttribute("d")]
        public int Direction 
        { 
            get => GetDirection();
            set => throw new NotImplementedException();
        }

        [XmlAttribute("pos")]
        public string Position
        {
            get => Load.Position;
            set => throw new NotImplementedException();
        }

        [XmlIgnore]
        public (double, double, double) Vector { get; set; }

        [XmlIgnore]
        public IWrappedLoad Load { get; set; }

        /// <summary>
        /// Point loads use the axis code 1 to 3 directly, while member loads add 12; a uniform line
        /// load along (0,0,1) gets 15.
        /// </summary>
        private int GetDirection()
        {
            var main = GetVectorMain();
            return Load is PointLoadId ? main : main + 12;
        }

        private int GetVectorMain()
        {
            // Only exact unit vectors along the positive axes match; (0,0,-1) or (0.5,0.5,0)
            // throws.
            return Vector switch
            {
                (1, 0, 0) => 1,
                (0, 1, 0) => 2,
                (0, 0, 1) => 3,
                _ => throw new NotImplementedException()
            };
        }

    }
}

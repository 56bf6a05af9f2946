/*
 * Defines one deflection record for a member between two nodes, keyed to a load case or
 * combination, and its goo wrapper for Grasshopper. Unlike most wrappers here, the goo counts a
 * deflection as valid only when both point values are present, because ToString reads the
 * displacement coordinates.
 */
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Mx;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    /// <summary>
    /// The ids tie the record to its member, its start and end nodes and its load case or
    /// combination. The two IStructPoint values carry the vectors, and the two doubles hold the
    /// field's begin and end Z values.
    /// </summary>
    public class Deflection : IDeflection
    {
        public int Id { get; private set; }

        public int MemberId { get; private set; }

        public int StartNodeId { get; private set; }

        public int EndNodeId { get; private set; }

        public int LoadCaseId { get; private set; }

        public int LoadCombinationId { get; private set; }

        public IStructPoint Displacement { get; private set; }

        public IStructPoint DisplacementDistance { get; private set; }

        public double FieldBeginZ { get; private set; }

        public double FieldEndZ { get; private set; }

        public Deflection(int id, int memberId, int startNodeId, int endNodeId, int loadCaseId, int loadCombinationId,
                        IStructPoint displacement, IStructPoint displacementDistance, double fieldBeginZ, double fieldEndZ)
        {
            Id = id;
            MemberId = memberId;
            StartNodeId = startNodeId;
            EndNodeId = endNodeId;
            LoadCaseId = loadCaseId;
            LoadCombinationId = loadCombinationId;
            Displacement = displacement;
            DisplacementDistance = displacementDistance;
            FieldBeginZ = fieldBeginZ;
            FieldEndZ = fieldEndZ;
        }
    }

    public class DeflectionGoo : CaltalorGoo<Deflection>
    {
        public DeflectionGoo()
        {
        }

        public DeflectionGoo(Deflection def) : base(def)
        {
        }

        public DeflectionGoo(DeflectionGoo other) : base(other)
        {
        }

        public override bool IsValid
        {
            // The checks run in order and stop at the first null, so Displacement is never read on
            // a null record.
            get { return m_value != null && m_value.Displacement != null && m_value.DisplacementDistance != null; }
        }

        public override string IsValidWhyNot
        {
            get
            {
                // The messages follow the same order as IsValid, so only the first missing piece
                // is reported. For example, a record with both points null reports "No
                // displacement".
                if (Value == null) { return "No data"; }
                if (Value.Displacement == null) { return "No displacement"; }
                if (Value.DisplacementDistance == null) { return "No displacement distance"; }
                return string.Empty;
            }
        }

        public override IGH_Goo Duplicate() => new DeflectionGoo(this);

        public override string ToString()
        {
            // For Id 4 and displacement (0, 0, -1.5) this prints "Deflection(4,[0,0,-1.5])". The
            // numbers use the current culture's formatting, and the IsValid check guards the
            // coordinate reads.
            if (IsValid) { return $"Deflection({Value.Id},[{Value.Displacement.X},{Value.Displacement.Y},{Value.Displacement.Z}])"; }
            return "InvalidDeflection";
        }
    }
}

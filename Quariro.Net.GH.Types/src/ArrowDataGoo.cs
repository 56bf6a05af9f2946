/*
 * Wraps ArrowData as a Grasshopper value that also carries the nullable scene properties of
 * IAugmentedGoo. Validity depends only on the wrapped data being present. Duplicate goes through
 * the copy constructor, so the scene properties travel with the copy.
 */
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;

namespace Quariro.Net.GH.Types
{
    /// <summary>
    /// Carries ArrowData plus the augmented scene properties copied by the CaltalorGoo copy
    /// constructor.
    /// </summary>
    public class ArrowDataGoo : CaltalorGoo<ArrowData>, IAugmentedGoo
    {
        /// <summary>
        /// None of these properties is checked by IsValid or shown by ToString.
        /// </summary>
        public int? Id { get; set; }
        public string Key { get; set; }
        public int[] Layers { get; set; }
        public Matrix Matrix { get; set; }
        public bool? Visible { get; set; }
        public bool? CastShadow { get; set; }
        public bool? ReceiveShadow { get; set; }

        public ArrowDataGoo() : base()
        {
        }

        public ArrowDataGoo(ArrowData def) : base(def)
        {
        }

        public ArrowDataGoo(ArrowDataGoo other) : base(other)
        {
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidArrow";
            }
            return "Arrow";
        }

        public override bool IsValid => m_value != null;

        public override IGH_Goo Duplicate()
        {
            return new ArrowDataGoo(this);
        }
    }
}

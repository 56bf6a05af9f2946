/*
 * Wraps a Text3DData model object as Grasshopper goo and carries a set of settable display
 * settings (material, id, key, layers, matrix, visibility and shadow flags) through the
 * augmented-goo interfaces. Validity rests only on the wrapped value being non-null, and the label
 * shows the value's font.
 */
using Grasshopper.Kernel.Types;
using Newtonsoft.Json;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model;
using Quariro.Net.Model.Geometry;
using Rhino;
using Rhino.Display;
using Rhino.Geometry;
using Text3D = Quariro.Net.Model.Geometry.Text3DData;

namespace Quariro.Net.GH.Types
{
    public class Text3DDataGoo : CaltalorGoo<Text3D>, IAugmentedMaterialGoo, IAugmentedGoo
    {
        /// <summary>
        /// These are plain auto-properties, and none of the members in this class reads or sets
        /// them. The nullable ones stay null until something assigns them.
        /// </summary>
        public string Material { get; set; }
        public int? Id { get; set; }
        public string Key { get; set; }
        public int[] Layers { get; set; }
        public Matrix Matrix { get; set; }
        public bool? Visible { get; set; }
        public bool? CastShadow { get; set; }
        public bool? ReceiveShadow { get; set; }

        public Text3DDataGoo()
        {
        }

        public Text3DDataGoo(Text3D def) : base(def)
        {
        }

        /// <summary>
        /// Builds the copy through the GH_Goo copy constructor; the base copies the augmented
        /// properties.
        /// </summary>
        public Text3DDataGoo(Text3DDataGoo other) : base(other)
        {
        }

        public override string ToString()
        {
            if (!IsValid)
            {
                return "InvalidText3D";
            }

            // Prints the value's Font, so a value whose Font is Arial gives Text3D(Arial).
            return $"Text3D({m_value.Font})";
        }
        public override bool IsValid => m_value is not null;
        public override IGH_Goo Duplicate()
        {
            // Builds the duplicate through the copy constructor.
            return new Text3DDataGoo(this);
        }
    }
}

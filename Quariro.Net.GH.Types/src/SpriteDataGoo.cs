using System;
using Quariro.Net.Model.Geometry;
using Rhino.Geometry;



namespace Quariro.Net.GH.Types
{
    using Grasshopper.Kernel.Types;
    using Newtonsoft.Json;
    using Quariro.Net.GH.Types.Augment;
    using Quariro.Net.Model;
    using System;

    /// <summary>
    /// Sprite wrapper that also holds the render settings of IAugmentedMaterialGoo, so they travel
    /// with the sprite value.
    /// </summary>
    public class SpriteDataGoo : CaltalorGoo<SpriteData>, IAugmentedMaterialGoo, IAugmentedGoo
    {
        public string Material { get; set; }
        public int? Id { get; set; }
        public string Key { get; set; }
        public int[] Layers { get; set; }
        public Matrix Matrix { get; set; }
        public bool? Visible { get; set; }
        public bool? CastShadow { get; set; }
        public bool? ReceiveShadow { get; set; }

        public SpriteDataGoo()
        {
        }

        public SpriteDataGoo(SpriteData def) : base(def)
        {
        }

        /// <summary>
        /// Goes through the GH_Goo copy constructor, so the copy is built from the other goo's
        /// value.
        /// </summary>
        public SpriteDataGoo(SpriteDataGoo other) : base(other)
        {
        }

        public override string ToString()
        {
            // An invalid sprite is reported before the text check, because the label cast below
            // must not run on mismatched data.
            if(!IsValid)
            {
                return "InvalidSprite";
            }
            if (!IsTextSprite)
            {
                return "InvalidTextSprite";
            }

            // Safe cast by this point: IsTextSprite guarantees Data is SpriteTextData.
            return $"TextSprite({((SpriteTextData)m_value.Data).Label})";
        }
        public override bool IsValid
        {
            // Non-text sprites count as valid; a null value and a text sprite whose Data is not
            // SpriteTextData fail.
            get => m_value is not null && (m_value.Type != SpriteDataType.text || m_value.Data is SpriteTextData);
        }
        public bool IsTextSprite
        {
            // IsValid is false for a null value, so Type is only read on a value.
            get => IsValid && m_value.Type == SpriteDataType.text;
        }
        public override IGH_Goo Duplicate()
        {
            return new SpriteDataGoo(this);
        }
    }
}

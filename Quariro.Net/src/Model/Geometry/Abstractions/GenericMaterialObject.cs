/*
 * Adds an optional material name to generic geometry objects, reading it from and writing it to a
 * FlatBuffers material table.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Internal;
using Quariro.Net.Serialization.Flatbuffers;
using Google.FlatBuffers;

namespace Quariro.Net.Model.Geometry.Abstractions;

public class GenericMaterialObject : GenericObject, IGenericMaterialObject
{
    [JsonProperty("material", NullValueHandling = NullValueHandling.Ignore)]
    public string Material { get; set; }

    public void FromFlatbuffers(WithMaterial fbObject)
    {
        // Copies the string exactly as read, including null when the table holds no material.
        Material = fbObject.Material;
    }

    public Offset<WithMaterial> WithMaterialToFlatbuffers(FlatBufferBuilder builder)
    {
        // A null material writes nothing and returns the default zero offset.
        if (Material != null)
        {
            return WithMaterial.CreateWithMaterial(builder, builder.CreateString(Material));
        }

        return default;
    }
}

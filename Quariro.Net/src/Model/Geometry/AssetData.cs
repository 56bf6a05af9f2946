/*
 * Refers to geometry by a resource string and carries the inherited common geometry and material
 * data. It converts both to and from a FlatBuffers AssetData table.
 */
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;

namespace Quariro.Net.Model.Geometry;

public class AssetData : GenericMaterialObject, IWrappedFlatbuffers<Serialization.Flatbuffers.AssetData>
{
    public string Resource { get; set; }
    
    public void FromFlatbuffers(Serialization.Flatbuffers.AssetData fbAsset)
    {
        Resource = fbAsset.Resource;
            
        // Only sub-tables present in the buffer overwrite inherited state; an absent one keeps the
        // earlier value.
        if (fbAsset.GeometryCommon != null)
            FromFlatbuffers(fbAsset.GeometryCommon.Value);
            
        if (fbAsset.WithMaterial != null)
            FromFlatbuffers(fbAsset.WithMaterial.Value);
    }

    /// <summary>
    /// The resource string and the sub-tables are written before the table is created.
    /// </summary>
    public Google.FlatBuffers.Offset<Serialization.Flatbuffers.AssetData> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
        => Serialization.Flatbuffers.AssetData.CreateAssetData(
            builder, 
            builder.CreateString(Resource), 
            GeometryCommonToFlatbuffers(builder), 
            WithMaterialToFlatbuffers(builder));
}

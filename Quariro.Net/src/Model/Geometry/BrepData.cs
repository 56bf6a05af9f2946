/*
 * Holds a boundary representation as an array of faces plus inherited common geometry and material
 * data. Each face converts itself through its own FromFlatbuffers and ToFlatbuffers. The alias
 * below makes the name BrepFaceData in this file refer to the Internal type.
 */
using System.Collections.Generic;
using System.Linq;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Model.Geometry.Internal;
using Quariro.Net.Serialization.Flatbuffers;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using BrepFaceData = Quariro.Net.Model.Geometry.Internal.BrepFaceData;

namespace Quariro.Net.Model.Geometry;

public class BrepData : GenericMaterialObject, IWrappedFlatbuffers<Serialization.Flatbuffers.BrepData>
{
    /// <summary>
    /// Starts as an empty array, so reading Faces.Length on a new instance does not need a null
    /// check.
    /// </summary>
    public BrepFaceData[] Faces = System.Array.Empty<BrepFaceData>();

    public void FromFlatbuffers(Serialization.Flatbuffers.BrepData fbBrep)
    {
        // When the table holds zero faces this block is skipped, and Faces keeps whatever array it
        // already had.
        if (fbBrep.FacesLength > 0) {
            var facesTmp = new List<BrepFaceData>();
            for (var i = 0; i < fbBrep.FacesLength; i++) {
                var face = new BrepFaceData();
                // Value unwraps the nullable face table; a null entry would throw
                // InvalidOperationException.
                face.FromFlatbuffers(fbBrep.Faces(i).Value);
                facesTmp.Add(face);
            }
            Faces = facesTmp.ToArray();
        }

        if (fbBrep.GeometryCommon != null)
            FromFlatbuffers(fbBrep.GeometryCommon.Value);

        if (fbBrep.WithMaterial != null)
            FromFlatbuffers(fbBrep.WithMaterial.Value);
    }

    /// <summary>
    /// The face tables are built first, then the vector of their offsets, and then the BrepData
    /// table, because FlatBuffers needs children written before their parent.
    /// </summary>
    public Google.FlatBuffers.Offset<Serialization.Flatbuffers.BrepData> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
    {
        // With no faces, a default offset is passed instead of an empty vector.
        var faces = Faces.Length > 0 ? Serialization.Flatbuffers.BrepData.CreateFacesVector(builder,
            Faces.Select(face => face.ToFlatbuffers(builder)).ToArray()) : default;
        return Serialization.Flatbuffers.BrepData.CreateBrepData(builder, faces, 
            GeometryCommonToFlatbuffers(builder),
            WithMaterialToFlatbuffers(builder));
    }
}

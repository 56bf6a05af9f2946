/*
 * Holds an arrow given by a direction, a length and a head length, plus the shared geometry and
 * color data from GenericColorObject. It converts this both ways with a FlatBuffers ArrowData
 * table. The inherited parts are delegated to base-class FromFlatbuffers overloads and to the
 * GeometryCommonToFlatbuffers and WithColorToFlatbuffers helpers.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;

namespace Quariro.Net.Model.Geometry;

public class ArrowData : GenericColorObject, IWrappedFlatbuffers<Serialization.Flatbuffers.ArrowData>
{
    [JsonConverter(typeof(VectorConverter<(double x, double y, double z), double>))]
    public (double x, double y, double z) Direction { get; set; }

    public double Length { get; set; }

    public double HeadLength { get; set; }

    public void FromFlatbuffers(Serialization.Flatbuffers.ArrowData fbArrow)
    {
        // Reads components 0 to 2 of the direction vector as x, y and z.
        Direction = (fbArrow.Direction(0), fbArrow.Direction(1), fbArrow.Direction(2));
        Length = fbArrow.Length;
        HeadLength = fbArrow.HeadLength;
            
        // Each optional sub-table is read only when present; a missing one leaves the inherited
        // values as they were.
        if (fbArrow.GeometryCommon != null)
            FromFlatbuffers(fbArrow.GeometryCommon.Value);
            
        if (fbArrow.WithColor != null)
            FromFlatbuffers(fbArrow.WithColor.Value);
    }

    /// <summary>
    /// The direction vector and both inherited sub-tables are written as arguments before
    /// CreateArrowData builds the table that points to them.
    /// </summary>
    public Google.FlatBuffers.Offset<Serialization.Flatbuffers.ArrowData> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
        => Serialization.Flatbuffers.ArrowData.CreateArrowData(
            builder,
            Serialization.Flatbuffers.ArrowData.CreateDirectionVector(builder, new[] {Direction.x, Direction.y, Direction.z}), 
            Length, 
            HeadLength,
            GeometryCommonToFlatbuffers(builder),
            WithColorToFlatbuffers(builder));
}

/*
 * Converts one model output's description to and from a FlatBuffers OutputParameterInfo table,
 * copying each field back on read and writing the strings before the table on write.
 */
using System;
using Google.FlatBuffers;
using Newtonsoft.Json;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Model.Services;

/// <summary>
/// Describes one model output, including a TypeHint of its value kind.
/// </summary>
public class OutputInfo : Serialization.Flatbuffers.Abstractions.IWrappedFlatbuffers<Serialization.Flatbuffers.OutputParameterInfo>
{
    public string Nickname { get; set; }

    public Guid InstanceGUID { get; set; }

    /// <summary>
    /// ModelInfo.ToFlatbuffers copies its dictionary key into Key before this object is serialized,
    /// and reads Key back as the dictionary key.
    /// </summary>
    public string Key { get; set; }

    public bool Enabled { get; set; } = true;

    public TypeHint TypeHint { get; set; }

    public void FromFlatbuffers(Serialization.Flatbuffers.OutputParameterInfo fbParameterInfo)
    {
        Nickname = fbParameterInfo.Nickname;
        // The GUID travels as text: ToFlatbuffers writes InstanceGUID.ToString(), which Guid.Parse
        // accepts here, but any other invalid text throws.
        InstanceGUID = Guid.Parse(fbParameterInfo.Guid);
        Key = fbParameterInfo.Key;
        Enabled = fbParameterInfo.Enabled;
        // TypeHint and OutputTypeHint are cast both ways, so their numbering must match.
        TypeHint = (TypeHint)fbParameterInfo.TypeHint;
    }

    public Offset<Serialization.Flatbuffers.OutputParameterInfo> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
    {
        // Key, Nickname and GUID strings are created before CreateOutputParameterInfo starts its
        // table, as FlatBuffers needs.
        var keyOffset = builder.CreateString(Key);
        var nicknameOffset = builder.CreateString(Nickname);
        var guidOffset = builder.CreateString(InstanceGUID.ToString());

        return Serialization.Flatbuffers.OutputParameterInfo.CreateOutputParameterInfo(
            builder,
            keyOffset: keyOffset,
            nicknameOffset: nicknameOffset,
            guidOffset: guidOffset,
            enabled: Enabled,
            type_hint: (OutputTypeHint)TypeHint
        );
    }
}

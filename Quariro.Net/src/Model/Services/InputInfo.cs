/*
 * Describes one model input parameter by key, nickname, instance GUID and enabled flag. It copies
 * these to and from an InputParameterInfo table, in which the GUID is stored as a string.
 */
using System;
using Google.FlatBuffers;
using Newtonsoft.Json;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Model.Services;

public class InputInfo : Serialization.Flatbuffers.Abstractions.IWrappedFlatbuffers<Serialization.Flatbuffers.InputParameterInfo>
{
    public string Nickname { get; set; }
    public Guid InstanceGUID { get; set; }
    public string Key { get; set; }
    /// <summary>
    /// New instances start enabled, and FromFlatbuffers overwrites this with the stored flag.
    /// </summary>
    public bool Enabled { get; set; } = true;

    public void FromFlatbuffers(Serialization.Flatbuffers.InputParameterInfo fbParameterInfo)
    {
        Nickname = fbParameterInfo.Nickname;
        // Guid.Parse throws FormatException on a malformed string and ArgumentNullException when
        // the string field is absent.
        InstanceGUID = Guid.Parse(fbParameterInfo.Guid);
        Key = fbParameterInfo.Key;
        Enabled = fbParameterInfo.Enabled;
    }

    public Offset<Serialization.Flatbuffers.InputParameterInfo> ToFlatbuffers(Google.FlatBuffers.FlatBufferBuilder builder)
    {
        var keyOffset = builder.CreateString(Key);
        var nicknameOffset = builder.CreateString(Nickname);
        // Default Guid formatting produces the hyphenated form, which Guid.Parse reads back on the
        // way in.
        var guidOffset = builder.CreateString(InstanceGUID.ToString());

        return Serialization.Flatbuffers.InputParameterInfo.CreateInputParameterInfo(
            builder,
            keyOffset: keyOffset,
            nicknameOffset: nicknameOffset,
            guidOffset: guidOffset,
            enabled: Enabled
        );
    }
}

/*
 * Holds a named set of data branches, each a list of DataObjects keyed by its path, and converts
 * it to and from FlatBuffers. FromFlatbuffers adds one Struct entry per branch through
 * DeserializeDataBranch. ToFlatbuffers builds every branch through SerializeDataBranches before
 * building the table itself. A null branch list and an empty one stay distinct across a round
 * trip: null is written as an absent vector and read back as null.
 */
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;
using Quariro.Net.Model.Geometry;

namespace Quariro.Net.Model.Structures;

public class DataTarget : IWrappedFlatbuffers<Quariro.Net.Serialization.Flatbuffers.DataTarget>
{
    public string Name;
    public Dictionary<string, List<DataObject>> Struct = new Dictionary<string, List<DataObject>>();

    public void FromFlatbuffers(Quariro.Net.Serialization.Flatbuffers.DataTarget fbDataTarget)
    {
        Name = fbDataTarget.Name;

        if (fbDataTarget.StructLength > 0)
        {
            for (int i = 0; i < fbDataTarget.StructLength; i++)
            {
                Quariro.Net.Serialization.Flatbuffers.DataBranch fbDataBranch = fbDataTarget.Struct(i).Value;
                // Struct is not cleared first and Dictionary.Add throws ArgumentException on a key
                // it already holds, so a path repeated in the data or already present in Struct
                // throws.
                Struct.Add(fbDataBranch.Path, DeserializeDataBranch(fbDataBranch));
            }
        }
    }

    public Offset<Quariro.Net.Serialization.Flatbuffers.DataTarget> ToFlatbuffers(FlatBufferBuilder builder)
    {
        // The name string and the branch vector are both created before CreateDataTarget starts
        // the table.
        return Quariro.Net.Serialization.Flatbuffers.DataTarget.CreateDataTarget(builder, builder.CreateString(Name), Quariro.Net.Serialization.Flatbuffers.DataTarget.CreateStructVector(builder, SerializeDataBranches(builder, Struct)));
    }


    /// <summary>
    /// Returns null for an absent objects vector and an empty list for an empty one.
    /// </summary>
    private List<DataObject>? DeserializeDataBranch(Quariro.Net.Serialization.Flatbuffers.DataBranch fbDataBranch)
    {
        // Only presence is asked here: index -1 falls on the vector's own length, so an empty
        // vector is not read past its end.
        if (!fbDataBranch.Objects(-1).HasValue)
        {
            return null;
        }

        if (fbDataBranch.ObjectsLength == 0)
        {
            return new List<DataObject>();
        }

        List<DataObject> dataObjects = new List<DataObject>();
        for (int i = 0; i < fbDataBranch.ObjectsLength; i++)
        {
            DataObject dataObject = new DataObject();
            dataObject.FromFlatbuffers(fbDataBranch.Objects(i).Value);
            dataObjects.Add(dataObject);
        }
        return dataObjects;
    }

    /// <summary>
    /// For example, {"a": [one object], "b": null} gives two branches: "a" with a one-element
    /// objects vector and "b" with none.
    /// </summary>
    private Offset<Quariro.Net.Serialization.Flatbuffers.DataBranch>[] SerializeDataBranches(FlatBufferBuilder builder, Dictionary<string, List<DataObject>> branches)
    {
        return branches.Select((KeyValuePair<string, List<DataObject>> branch) =>
        {
            StringOffset pathOffset = builder.CreateString(branch.Key);
            VectorOffset value;
            if (branch.Value != null)
            {
                value = Quariro.Net.Serialization.Flatbuffers.DataBranch.CreateObjectsVector(builder, branch.Value.Select((DataObject dataObject) => dataObject.ToFlatbuffers(builder)).ToArray());
            }
            else
            {
                // A zero offset is skipped by the generated builder, so the branch is written with
                // no objects vector and DeserializeDataBranch reads it back as null.
                value = default(VectorOffset);
            }
            return Quariro.Net.Serialization.Flatbuffers.DataBranch.CreateDataBranch(builder, pathOffset, value);
        }).ToArray();
    }
}

/*
 * Checks that compute requests and replies keep every data kind through both the JSON form and the
 * FlatBuffers form. Targets builds one fixed pair of data targets covering a double, a string, a
 * JSON object, a point and a closed polyline. AssertTargets checks any read-back copy against that
 * same fixture, so the two methods must change together. Each round-trip test serializes, reads
 * back through the matching reader and hands the result to AssertTargets. Two more tests cover an
 * empty branch versus an absent one, and the names of error codes across the binary enum.
 */
using Google.FlatBuffers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Services;
using Quariro.Net.Model.Services.Rhino;
using Quariro.Net.Model.Structures;
using Xunit;
using FB = Quariro.Net.Serialization.Flatbuffers;

namespace Quariro.Net.Tests.Sdk;

/// <summary>
/// A compute request and reply as the socket path carries them (JSON), and the reply in its binary form.
/// </summary>
public class ComputeSerializationTests
{
    static List<DataTarget> Targets() =>
    [
        new DataTarget
        {
            // Branch keys are path strings such as {0} or {0;1}. Each key maps to a list of typed
            // objects, and the type of each object's Data must fit its DataObjectType.
            Name = "values",
            Struct = new()
            {
                ["{0}"] = [new DataObject { Type = DataObjectType.Double, Data = 2.5 }, new DataObject { Type = DataObjectType.String, Data = "text" }],
                ["{1}"] = [new DataObject { Type = DataObjectType.JsonObject, Data = JObject.Parse("{\"a\":[1,2]}") }],
            }
        },
        new DataTarget
        {
            Name = "geometry",
            Struct = new()
            {
                ["{0;1}"] =
                [
                    new DataObject { Type = DataObjectType.Point3D, Data = new Point3DData { X = 1, Y = 2, Z = 3, Key = "p" } },
                    new DataObject { Type = DataObjectType.Polyline, Data = new PolylineData { Points = [(0, 0, 0), (1, 0, 0), (1, 1, 0)], Closed = true, Material = "steel" } },
                ]
            }
        },
    ];

    static void AssertTargets(IList<DataTarget> targets)
    {
        Assert.Equal(["values", "geometry"], targets.Select(t => t.Name));
        var values = targets[0].Struct;
        Assert.Equal(2.5, Convert.ToDouble(values["{0}"][0].Data));
        Assert.Equal("text", values["{0}"][1].Data);
        Assert.Equal(DataObjectType.JsonObject, values["{1}"][0].Type);
        Assert.True(JToken.DeepEquals(JObject.Parse("{\"a\":[1,2]}"), (JToken)values["{1}"][0].Data));

        var geometry = targets[1].Struct["{0;1}"];
        var point = Assert.IsType<Point3DData>(geometry[0].Data);
        Assert.Equal((1.0, 2.0, 3.0, "p"), (point.X, point.Y, point.Z, point.Key));
        var polyline = Assert.IsType<PolylineData>(geometry[1].Data);
        // The points are compared as tuples after ToArray, so their order counts. The three points
        // come back without the first one added again at the end, even though Closed is true.
        Assert.Equal([(0.0, 0.0, 0.0), (1.0, 0.0, 0.0), (1.0, 1.0, 0.0)], polyline.Points.ToArray());
        Assert.True(polyline.Closed);
        Assert.Equal("steel", polyline.Material);
    }

    [Fact]
    public void ComputeRequest_JsonRoundTrip_KeepsTheShapeTheServerReadsAndEveryDataKind()
    {
        var request = new RhinoComputeModelPartRequest
        {
            Payload = new ComputeModelPartRequest { Id = 7, Strict = true, Input = Targets(), Output = ["area"], ExportTarget = ExportTarget.Rhino7 }
        };

        // These wire checks pin the names the server reads: a type field of ComputeModelPart,
        // camelCase payload fields, and the export target as its name rather than a number. Inside
        // each target the keys stay capitalised as Struct and Type.
        var json = JsonConvert.SerializeObject(request);
        var wire = JObject.Parse(json);
        Assert.Equal("ComputeModelPart", (string)wire["type"]!);
        Assert.Equal(7, (int)wire["payload"]!["id"]!);
        Assert.Equal("Rhino7", (string)wire["payload"]!["exportTarget"]!);
        Assert.Equal("Point3D", (string)wire["payload"]!["input"]![1]!["Struct"]!["{0;1}"]![0]!["Type"]!);

        var back = JsonConvert.DeserializeObject<RhinoComputeModelPartRequest>(json)!;
        Assert.Equal((7, true, "area"), (back.Payload.Id, back.Payload.Strict, back.Payload.Output.Single()));
        AssertTargets(back.Payload.Input.ToList());

        // The payload is also built into a FlatBuffers buffer, which grows past 256 bytes as
        // needed. Finish marks its root, and the buffer is read back as a RhinoRequest root into a
        // fresh object.
        var builder = new FlatBufferBuilder(256);
        builder.Finish(request.Payload.ToFlatbuffers(builder).Value);
        var fromFb = new ComputeModelPartRequest();
        fromFb.FromFlatbuffers(FB.RhinoRequest.GetRootAsRhinoRequest(builder.DataBuffer));
        Assert.Equal((7, true, "area"), (fromFb.Id, fromFb.Strict, fromFb.Output.Single()));
        AssertTargets(fromFb.Input.ToList());
    }

    [Fact]
    public void ComputeResponse_JsonRoundTrip_ReadsEveryDataKindBack()
    {
        // The success type writes a status field of Success, and the general ComputeModelResponse
        // reads that back into its Status.
        var json = JsonConvert.SerializeObject(new ComputeModelSuccess { Result = Targets() });
        Assert.Equal("Success", (string)JObject.Parse(json)["status"]!);

        var response = JsonConvert.DeserializeObject<ComputeModelResponse>(json)!;

        Assert.Equal(ServiceResponseStatus.Success, response.Status);
        AssertTargets(response.Result);
    }

    [Fact]
    public void ComputeResponse_FlatbuffersRoundTrip_ReadsEveryDataKindBack()
    {
        // Serialize returns finished FlatBuffers bytes whose root is a ComputeModelResponse with a
        // union payload. PayloadType tells the reader which member of the union is present.
        var bytes = new ComputeModelSuccess { Result = Targets() }.Serialize();

        var fbResponse = FB.ComputeModelResponse.GetRootAsComputeModelResponse(new ByteBuffer(bytes));
        Assert.Equal(FB.ComputeModelPayloadType.ComputeModelSuccess, fbResponse.PayloadType);
        var response = new ComputeModelSuccess();
        response.FromFlatbuffers(fbResponse);

        AssertTargets(response.Result);
    }

    [Fact]
    public void DataTarget_FromFlatbuffers_KeepsAnEmptyBranchApartFromAnAbsentOne()
    {
        // The empty vector is built first, so it ends the buffer as another writer may leave it.
        var b = new FlatBufferBuilder(64);
        // An empty objects vector and a branch built with no vector at all must read back
        // differently: one as an empty list, the other as null in Struct.
        var empty = FB.DataBranch.CreateObjectsVector(b, []);
        var branches = new[] { FB.DataBranch.CreateDataBranch(b, b.CreateString("{0}"), empty), FB.DataBranch.CreateDataBranch(b, b.CreateString("{1}")) };
        b.Finish(FB.DataTarget.CreateDataTarget(b, b.CreateString("t"), FB.DataTarget.CreateStructVector(b, branches)).Value);

        var target = new DataTarget();
        target.FromFlatbuffers(FB.DataTarget.GetRootAsDataTarget(b.DataBuffer));

        Assert.Empty(target.Struct["{0}"]);
        Assert.Null(target.Struct["{1}"]);
    }

    [Fact]
    public void ErrorCodes_KeepTheirNamesAcrossTheWireEnum()
    {
        // Every ServiceResponseCode value goes through the binary error form. Comparing with
        // ToString means the wire enum must use the same names, not only the same numbers.
        foreach (var code in Enum.GetValues(typeof(ServiceResponseCode)).Cast<ServiceResponseCode>())
        {
            var bytes = new RhinoServiceError { Status = ServiceResponseStatus.Error, Code = code, Errors = ["e"] }.Serialize();

            var fbResponse = FB.RhinoErrorResponse.GetRootAsRhinoErrorResponse(new ByteBuffer(bytes));
            Assert.Equal(code.ToString(), fbResponse.PayloadAsRhinoError().Code.ToString());
            var error = new RhinoServiceError();
            error.FromFlatbuffers(fbResponse);
            Assert.Equal((ServiceResponseStatus.Error, code, "e"), (error.Status, error.Code, error.Errors.Single()));
        }
    }
}

using Eto.Headless;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Quariro;
using Xunit;

namespace Quariro.Net.Tests.Jobs;

/// <summary>
/// The plug-in as the example host joins it: the host stand-in started (Eto platform, Rhino 8 with its user
/// interface), the plug-in loaded once through the component server (its PriorityLoad runs, then its objects and
/// Quariro.Net.GH.Params' parameters are offered), objects created by name, placed in a stand-in document, wired, solved, and
/// their output trees read.
/// </summary>
public static class PluginHost
{
    static PluginHost()
    {
        HeadlessPlatform.Initialize();
        Rhino.RhinoApp.Version = new Version(8, 0);
        Rhino.RhinoApp.IsRunningHeadless = false;
        Assert.True(Instances.ComponentServer.LoadAssembly(typeof(PluginPriority).Assembly), "the plug-in aborted its loading");
        Assert.True(Instances.ComponentServer.LoadAssembly(typeof(CaltalorParam<>).Assembly));
    }

    /// <summary>A new object of the type the component server offers under this name.</summary>
    public static T Create<T>(string name) where T : class, IGH_DocumentObject
        => Assert.IsAssignableFrom<T>(Instances.ComponentServer.CreateObject(name) ?? throw new InvalidOperationException($"no object '{name}' is offered"));

    public static IGH_Component Create(string name) => Create<IGH_Component>(name);

    /// <summary>A new document holding these objects, in order.</summary>
    public static GH_Document Place(params IGH_DocumentObject[] objects)
    {
        var doc = new GH_Document();
        foreach (var obj in objects) doc.AddObject(obj, false);
        return doc;
    }

    /// <summary>Places the objects in a new document and solves it.</summary>
    public static GH_Document Solve(params IGH_DocumentObject[] objects)
    {
        var doc = Place(objects);
        doc.NewSolution(false);
        return doc;
    }

    /// <summary>The document saved to a file in the host's format and opened again (the file then deleted).</summary>
    public static GH_Document SaveAndOpen(GH_Document doc)
    {
        var path = Path.Combine(Path.GetTempPath(), $"caltalor-{Guid.NewGuid():N}.gh");
        try
        {
            Assert.True(new GH_DocumentIO(doc).SaveQuiet(path));
            var io = new GH_DocumentIO();
            Assert.True(io.Open(path));
            return io.Document;
        }
        finally
        {
            File.Delete(path);
        }
    }

    /// <summary>An input by name or nickname; a floating parameter is its own input.</summary>
    public static IGH_Param Input(this IGH_DocumentObject obj, string name)
        => obj is IGH_Component c ? Find(c.Params.Input, name) : (IGH_Param)obj;

    /// <summary>An output by name or nickname (the first one when no name is given); a floating parameter is its own output.</summary>
    public static IGH_Param Output(this IGH_DocumentObject obj, string name = null)
        => obj is IGH_Component c ? name == null ? c.Params.Output[0] : Find(c.Params.Output, name) : (IGH_Param)obj;

    private static IGH_Param Find(List<IGH_Param> parameters, string name)
        => parameters.FirstOrDefault(p => p.Name == name) ?? parameters.FirstOrDefault(p => p.NickName == name) ?? throw new ArgumentException($"no parameter '{name}'");

    /// <summary>Types values into an input (its persistent data, as the host keeps it); several values make a list.</summary>
    public static T Set<T>(this T obj, string input, params object[] values) where T : IGH_DocumentObject
    {
        var param = obj.Input(input);
        param.GetType().GetMethod("SetPersistentData", new[] { typeof(object[]) }).Invoke(param, new object[] { values });
        return obj;
    }

    /// <summary>Wires an output of another object into an input.</summary>
    public static T Wire<T>(this T obj, string input, IGH_DocumentObject from, string output = null) where T : IGH_DocumentObject
    {
        obj.Input(input).AddSource(from.Output(output));
        return obj;
    }

    /// <summary>Every item of an output tree, branch after branch.</summary>
    public static List<IGH_Goo> Items(this IGH_DocumentObject obj, string output = null)
    {
        var tree = obj.Output(output).VolatileData;
        return tree.Paths.SelectMany(path => tree.Branch(path).Cast<IGH_Goo>()).ToList();
    }

    /// <summary>The single item of an output.</summary>
    public static IGH_Goo Item(this IGH_DocumentObject obj, string output = null) => Assert.Single(obj.Items(output));

    /// <summary>
    /// The host's preview pass over an object (its outputs, or itself): each preview object not hidden draws its wires,
    /// then its meshes, into a new viewport's pipeline; the calls recorded, in order.
    /// </summary>
    public static List<(string Kind, object Geometry)> Drawn(this IGH_DocumentObject obj)
    {
        var drawn = new List<(string, object)>();
        foreach (var preview in (obj is IGH_Component c ? c.Params.Output.Cast<object>() : new[] { obj }).OfType<IGH_PreviewObject>().Where(p => !p.Hidden))
        {
            var args = new GH_PreviewArgs(new Rhino.Display.DisplayPipeline(), new Rhino.Display.RhinoViewport(), System.Drawing.Color.DarkRed, 2);
            preview.DrawViewportWires(args);
            preview.DrawViewportMeshes(args);
            drawn.AddRange(args.Display.Drawn.Select(d => (d.Kind, d.Geometry)));
        }
        return drawn;
    }

    public static IList<string> Errors(this IGH_DocumentObject obj) => ((IGH_ActiveObject)obj).RuntimeMessages(GH_RuntimeMessageLevel.Error);
    public static IList<string> Warnings(this IGH_DocumentObject obj) => ((IGH_ActiveObject)obj).RuntimeMessages(GH_RuntimeMessageLevel.Warning);
}

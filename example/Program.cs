// The host's part, as Grasshopper does it for its plug-ins and no more: start the host stand-in, load the plug-in,
// make the editor and its canvas, open a document, solve it and print what it computed.
using System.Windows.Forms;
using Eto.Headless;
using Grasshopper;
using Grasshopper.Kernel;

namespace Caltalor.Example
{
    internal static class Program
    {
        private const string Usage = "usage: Caltalor.Example.exe <document> [--save <file>] [--show [seconds]] [--test] [--preview] [--plugin <dll>]";

        [STAThread]
        private static int Main(string[] args)
        {
            string document = null, save = null, plugin = null;
            double? show = null;
            bool test = false, preview = false;
            for (var i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--save" when i + 1 < args.Length: save = args[++i]; break;
                    case "--plugin" when i + 1 < args.Length: plugin = args[++i]; break;
                    case "--test": test = true; break;
                    case "--preview": preview = true; break;
                    case "--show":
                        show = i + 1 < args.Length && double.TryParse(args[i + 1], out var seconds) ? seconds : 0;
                        if (show > 0) i++;
                        break;
                    default:
                        if (args[i].StartsWith("--") || document != null) { Console.Error.WriteLine(Usage); return 2; }
                        document = args[i];
                        break;
                }
            }
            if (document == null) { Console.Error.WriteLine(Usage); return 2; }

            // The host: Rhino 8, running with its user interface, and the Eto platform it supplies.
            HeadlessPlatform.Initialize();
            Rhino.RhinoApp.Version = new Version(8, 0);
            Rhino.RhinoApp.IsRunningHeadless = false;

            // The plug-in: its GH_AssemblyPriority runs PriorityLoad(), then its components and parameters are registered.
            plugin ??= Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Quariro.Net.GH.Quariro.dll");
            if (!Instances.ComponentServer.LoadAssembly(Path.GetFullPath(plugin)))
            {
                Console.Error.WriteLine($"{plugin}: the plug-in aborted its loading");
                return 1;
            }

            // The editor and its canvas: CanvasCreated lets the plug-in add its menu.
            var editor = Instances.CreateEditor();
            Console.WriteLine("Menu: " + string.Join(" | ", editor.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Select(Describe)));

            var doc = Documents.Open(document);
            Solve(doc, preview);
            if (save != null)
            {
                var io = new GH_DocumentIO(doc);
                if (!io.SaveQuiet(Path.GetFullPath(save)) || !io.Open(Path.GetFullPath(save)))
                {
                    Console.Error.WriteLine($"{save}: the document could not be saved and opened again");
                    return 1;
                }
                Console.WriteLine();
                Console.WriteLine($"Saved to {save} and opened again:");
                doc = io.Document;
                Solve(doc, preview);
            }
            if (test)
            {
                Console.WriteLine();
                Tests.Run(doc);
            }
            if (show != null)
            {
                if (show > 0)
                {
                    var timer = new System.Windows.Forms.Timer { Interval = (int)(show.Value * 1000) };
                    timer.Tick += (s, e) => editor.Close();
                    timer.Start();
                }
                Application.Run(editor);
            }
            return 0;
        }

        /// <summary>A menu with its items: "Caltalor (Profile, Documentation, ...)".</summary>
        private static string Describe(ToolStripMenuItem menu)
            => menu.DropDownItems.Count == 0 ? menu.Text : $"{menu.Text} ({string.Join(", ", menu.DropDownItems.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "-" : i.Text))})";

        /// <summary>
        /// Shows the document on the canvas, solves it and prints every object's outputs and runtime messages (and, with
        /// preview, what it draws in the viewport).
        /// </summary>
        private static void Solve(GH_Document doc, bool preview)
        {
            Instances.DocumentServer.AddDocument(doc);
            Instances.ActiveCanvas.Document = doc;
            doc.NewSolution(false);
            foreach (var obj in doc.Objects)
            {
                Console.WriteLine(obj.NickName == obj.Name ? obj.Name : $"{obj.NickName} ({obj.Name})");
                var outputs = obj is IGH_Component component ? component.Params.Output : obj is IGH_Param param ? new List<IGH_Param> { param } : new List<IGH_Param>();
                foreach (var output in outputs)
                {
                    Console.WriteLine($"  {output.Name}");
                    var tree = output.VolatileData;
                    foreach (var path in tree.Paths)
                    {
                        var branch = tree.Branch(path);
                        Console.WriteLine($"    {path}");
                        for (var i = 0; i < branch.Count; i++) Console.WriteLine($"      {i}: {Indent(branch[i]?.ToString() ?? "<null>", 9)}");
                    }
                }
                if (!(obj is IGH_ActiveObject active)) continue;
                foreach (var level in new[] { GH_RuntimeMessageLevel.Error, GH_RuntimeMessageLevel.Warning, GH_RuntimeMessageLevel.Remark })
                {
                    foreach (var message in active.RuntimeMessages(level)) Console.WriteLine($"  {level}: {Indent(message, 4)}");
                }
                if (preview) Preview.Print(obj);
            }
        }

        /// <summary>A text of several lines, its later lines indented.</summary>
        internal static string Indent(string text, int by)
            => string.Join("\n" + new string(' ', by), text.TrimEnd().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Trim().Length > 0));
    }
}

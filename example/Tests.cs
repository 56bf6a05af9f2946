// Runs the document's Equals tests through the plug-in's test runner (Quariro.Net.GH.Test's DocumentTest) and prints the result tree.
using Grasshopper.Kernel;
using Quariro.Net.GH.Test;
using Quariro.Net.GH.Test.Grasshopper;

namespace Caltalor.Example
{
    internal static class Tests
    {
        public static void Run(GH_Document doc) => Print(new DocumentTest(doc).Run(), 0);

        private static void Print(ITestResult result, int depth)
        {
            var indent = new string(' ', 2 * depth);
            Console.WriteLine($"{indent}{result.Test.Name}: {result.Status}");
            if (!string.IsNullOrEmpty(result.Message)) Console.WriteLine($"{indent}  {Program.Indent(result.Message, indent.Length + 2)}");
            foreach (var child in result.Children) Print(child, depth + 1);
        }
    }
}

/*
 * Holds FileGoo values in a hidden parameter named "File", whose nickname becomes "F".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class FileParam : CaltalorParam<FileGoo>
    {
        public FileParam() : base("File", "A Caltalor.io file") { }

        public override Guid ComponentGuid => new Guid("{55DED91E-E871-406B-BBED-3756BC9B6611}");
    }
}

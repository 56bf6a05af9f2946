/*
 * Holds SpriteDataGoo values in a hidden parameter named "Sprite", whose nickname becomes "S".
 */
using System;
using Quariro.Net.GH.Types;
namespace Quariro.Net.GH.Params
{
    public class DisplaySpriteParam : CaltalorParam<SpriteDataGoo>
    {
        public DisplaySpriteParam() : base("Sprite", "A Caltalor.io viewer sprite") { }

        public override Guid ComponentGuid => new Guid("{EC7AA7D6-944E-4B64-93A0-7D47792168EA}");
    }
}

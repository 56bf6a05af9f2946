/*
 * Defines a text-only output parameter that accepts GH_String values and reports TypeHint.Text.
 * Otherwise it matches the general data output, sharing its color, secondary exposure and
 * injectable attributes factory. Its description text states the nickname rules users are asked to
 * follow.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Plugin.Params;
using Quariro.Net.Model.Services;

namespace Quariro.Net.GH.Quariro.Params;

public class CaltalorTextOutputParam : CaltalorParam<GH_String>, IQuariroOutput
{
    private static readonly string componentDescription = @"Define a text output of a model. When the model solves, the text stored in that 
component can be retrieved and used in the project. 

Set the nickname of the component following the rules:
- lowercase alphanumerical characters, dashes(-) and underscores(_) are allowed
- the first character must be alphanumerical
- nickname must be unique for all output components";

    private readonly CreateParamAttributes _attributesCreator;

    public override GH_Exposure Exposure => GH_Exposure.secondary;

    public CaltalorTextOutputParam() : base("Text Output", componentDescription)
    {
        _attributesCreator = CaltalorParamAttributes.Create;
    }

    public CaltalorTextOutputParam(CreateParamAttributes attributesCreator)
    {
        _attributesCreator = attributesCreator;
    }

    /// <summary>
    /// This GUID differs from those of the other parameters and ties saved documents to this
    /// component type, so it must not change.
    /// </summary>
    public override Guid ComponentGuid => new("{E8152843-547E-4C36-B614-B735CDEA5662}");

    public TypeHint TypeHint => TypeHint.Text;

    protected override Bitmap Icon => Properties.Resources.OutputText;

    public override void CreateAttributes()
    {
        m_attributes = _attributesCreator(this, Color.FromArgb(76, 41, 171));
    }
}

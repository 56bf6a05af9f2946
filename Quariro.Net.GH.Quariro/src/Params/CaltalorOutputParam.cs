/*
 * Defines the general output parameter of a model, whose stored value the project reads after a
 * solve; it takes any goo and sits in the secondary section of the component tab. It is drawn by
 * attributes from an injectable factory, built with its own RGB color when Grasshopper calls
 * CreateAttributes. Its help text lists nickname rules and supported types for users.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Plugin.Params;
using Quariro.Net.Model.Services;

namespace Quariro.Net.GH.Quariro.Params;

/// <summary>
/// Generic model output that accepts any goo, declared to the platform as data.
/// </summary>
public class CaltalorOutputParam : CaltalorParam<IGH_Goo>, IQuariroOutput
{
    private static readonly string componentDescription = @"Define an output of a model. When the model solves, the value stored in that 
component can be retrieved and used in the project. For example, output 
geometry can be visualized in the viewer. 

Set the nickname of the component following the rules:
- lowercase alphanumerical characters, dashes(-) and underscores(_) are allowed
- the first character must be alphanumerical
- nickname must be unique for all output components

Supported types:
- Text, Number
- LineDimension, AngularDimension, TextTag, TextArrow
- All Grasshopper geometry types, except SubD";

    private readonly CreateParamAttributes _attributesCreator;

    public CaltalorOutputParam() : base("Data Output", componentDescription)
    {
        _attributesCreator = CaltalorParamAttributes.Create;
    }

    public CaltalorOutputParam(CreateParamAttributes attributesCreator)
    {
        _attributesCreator = attributesCreator;
    }

    public override GH_Exposure Exposure => GH_Exposure.secondary;

    /// <summary>
    /// Saved Grasshopper documents find this component by its GUID, so the value must stay fixed.
    /// </summary>
    public override Guid ComponentGuid => new("{774067b1-02bc-4b23-839f-8364bf2a5bfd}");

    public TypeHint TypeHint => TypeHint.Data;

    public override void CreateAttributes()
    {
        m_attributes = _attributesCreator(this, Color.FromArgb(76, 41, 171));
    }

    protected override Bitmap Icon => Properties.Resources.OutputData;

    protected override IGH_Goo? InstantiateT()
    {
        // Returns null rather than constructing an instance of the IGH_Goo interface.
        return null;
    }
}

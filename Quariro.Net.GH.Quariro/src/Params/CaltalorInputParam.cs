/*
 * Defines the Grasshopper input parameter that carries end-user values into a deployed model; it
 * accepts any goo and shows the help text below as its description. Its attributes, which draw the
 * component on the canvas, come from an injectable factory that receives this parameter and the
 * component's RGB color when Grasshopper calls CreateAttributes.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Params;
using Quariro.Net.GH.Plugin.Params;
using Quariro.Net.Model.Services;

namespace Quariro.Net.GH.Quariro.Params;

public class CaltalorInputParam : CaltalorParam<IGH_Goo>, IQuariroInput
{
    private static readonly string componentDescription = @"This component is necessary for sending end-user input data from the project to the Grasshopper model.
To test the model, you can connect components to the left side of the Input, but the moment the model
is deployed, those components will be ignored, and the input will get a value from the project.

Set the nickname of the component following the below rules:
- lowercase alphanumerical characters, dashes(-) and underscores(_) are allowed
- the first character must be alphanumerical
- nickname must be unique for all input components

Supported types:
- Bool
- String
- Number";

    private readonly CreateParamAttributes _attributesCreator;

    /// <summary>
    /// Parameterless constructor used by Grasshopper; it uses the standard Caltalor attributes.
    /// </summary>
    public CaltalorInputParam() : base("Input", componentDescription)
    {
        _attributesCreator = CaltalorParamAttributes.Create;
    }

    public CaltalorInputParam(CreateParamAttributes attributesCreator)
    {
        _attributesCreator = attributesCreator;
    }

    public override GH_Exposure Exposure => GH_Exposure.primary;

    /// <summary>
    /// Grasshopper identifies saved components by this GUID, so changing it breaks the link with
    /// existing documents.
    /// </summary>
    public override Guid ComponentGuid => new("{2E7664F3-9C6B-4B8F-9BCC-2A4D8F6C86E4}");

    public override void CreateAttributes()
    {
        m_attributes = _attributesCreator(this, Color.FromArgb(214, 0, 71));
    }

    protected override Bitmap Icon => Properties.Resources.InputData;

    /// <summary>
    /// No default value is created, since the interface type IGH_Goo has no concrete type to
    /// construct.
    /// </summary>
    protected override IGH_Goo? InstantiateT()
    {
        return null;
    }
}

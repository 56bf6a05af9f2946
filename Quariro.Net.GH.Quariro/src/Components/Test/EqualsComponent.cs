/*
 * Test component that checks whether an actual value equals an expected one and reports a failure
 * as an error message, which the base attributes show as a failed test. Its three fixed inputs can
 * be extended at runtime with an optional Not input that inverts the check, and then an Epsilon
 * input that sets the tolerance for geometric comparisons. The solve finds these two inputs by
 * name, so it works whichever of them are present.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quariro.Net.GH.Quariro.Properties;
using Quariro.Net.GH.Test;

namespace Quariro.Net.GH.Quariro.Components.Test;

public class EqualsComponent : TestComponent, IGH_VariableParameterComponent
{
    public EqualsComponent()
      : base("Equals", "Expect an actual result to equal an expected value")
    { }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
        pManager.AddTextParameter("It",
            "I",
            "The expectation description: (it) \"should ...\"",
            GH_ParamAccess.item);
        pManager.AddGenericParameter("Actual",
            "A",
            "The actual value to check equality",
            GH_ParamAccess.item);
        pManager.AddGenericParameter("Expected",
            "E",
            "The expected value that must match",
            GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager) { }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
        var desc = "";
        IGH_Goo? actual = null;
        IGH_Goo? expected = null;
        var inverted = false;
        // These defaults apply when the optional Not or Epsilon inputs are absent or empty; the
        // epsilon reaches only geometric comparisons.
        var epsilon = 0.000001;

        // The optional inputs are looked up by name because their indices depend on which ones
        // have been added; -1 means absent.
        var invertParamIdx = Params.IndexOfInputParam("Not");
        var epsilonParamIdx = Params.IndexOfInputParam("Epsilon");

        if (!DA.GetData(0, ref desc)) return;
        if (!DA.GetData(1, ref actual)) return;
        if (!DA.GetData(2, ref expected)) return;

        if (invertParamIdx != -1) DA.GetData(invertParamIdx, ref inverted);
        if (epsilonParamIdx != -1) DA.GetData(epsilonParamIdx, ref epsilon);

        TestDescription = desc;

        try
        {
            var eq = TestComponent.Equals(actual!, expected!, epsilon);
            // The test fails when plain mode finds inequality or inverted mode finds equality;
            // adding no message marks the test as passed.
            if (inverted ? eq : !eq)
            {
                var symbol = inverted ? "not to equal" : "to equal";

                AddRuntimeMessage(
                  GH_RuntimeMessageLevel.Error,
                  $"Expected {actual} {symbol} {expected}\n\nActual: {actual} ({actual?.TypeName})\nExpected: {expected} ({expected?.TypeName})\n"
                );
            }
        }
        catch (Exception ex)
        {
            // Unsupported value types make the comparison throw, and the exception text is
            // reported as a failure instead of escaping the solve.
            var symbol = inverted ? "not to equal" : "to equal";

            AddRuntimeMessage(
              GH_RuntimeMessageLevel.Error,
              $"Expected {actual} {symbol} {expected}\n\n{ex.Message}\n"
            );
        }
    }

    public bool CanInsertParameter(GH_ParameterSide side, int index)
    {
        // Inputs may only be appended at the end, up to five in total, which leaves room for Not
        // and Epsilon.
        return side == GH_ParameterSide.Input && Params.Input.Count < 5 && index == Params.Input.Count;
    }

    public bool CanRemoveParameter(GH_ParameterSide side, int index)
    {
        // The first three inputs are fixed; only the optional ones at index 3 or above can be
        // removed.
        return side == GH_ParameterSide.Input && Params.Input.Count > 3 && index > 2;
    }

    public IGH_Param CreateParameter(GH_ParameterSide side, int index)
    {
        // if Not is already added, add epsilon
        if (Params.IndexOfInputParam("Not") != -1)
        {
            return new Param_Number
            {
                NickName = "Epsilon",
                Name = "Epsilon",
                Description = "The precision used",
                Access = GH_ParamAccess.item,
                Optional = true
            };
        }
        else
        {
            return new Param_Boolean
            {
                NickName = "Not",
                Name = "Not",
                Description = "Expect inequality rather than equality",
                Access = GH_ParamAccess.item,
                Optional = true
            };
        }
    }

    public bool DestroyParameter(GH_ParameterSide side, int index)
    {
        return true;
    }

    public void VariableParameterMaintenance() { }

    public override Guid ComponentGuid => new("D15D339A-0DAB-4475-8D70-374B04C43364");
    public override GH_Exposure Exposure => GH_Exposure.primary;
}

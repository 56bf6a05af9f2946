/*
 * Bundles the inputs for the calculation described below: the section and material, the normal
 * force, two limit flags, creep, tension, reinforcement and prestress settings, and bottom and top
 * cover. All values are set once through the constructor.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Request dataset of the MxTools gRPC service to perform a MV, MN, MQ, MT, M-Kappa calculation.
 */
public class MNKappaCalculationRequest : IMxToolsRequest
{
    public string Section { get; private set; }
    public string Material { get; private set; }
    public double NormalForce { get; private set; }
    /// <summary>
    /// LimitState and LimitLongTerm are independent flags, and nothing here checks how they
    /// combine.
    /// </summary>
    public bool LimitState { get; private set; }
    public bool LimitLongTerm { get; private set; }
    public Creep ConcreteCreep { get; private set; }
    public ConcreteTension ConcreteTension { get; private set; }
    public ConcreteReinforcement ConcreteReinforcement { get; private set; }
    public Prestress Prestress { get; private set; }
    public CoverReinforcement CoverBottom { get; private set; }
    public CoverReinforcement CoverTop { get; private set; }

    /// <summary>
    /// All eleven parameters are required and none has a default, but null objects are still
    /// accepted and stored.
    /// </summary>
    public MNKappaCalculationRequest(
        string section,
        string material,
        double normalForce,
        bool limitState,
        bool limitLongTerm,
        Creep concreteCreep,
        ConcreteTension concreteTension,
        ConcreteReinforcement concreteReinforcement,
        Prestress prestress,
        CoverReinforcement coverBottom,
        CoverReinforcement coverTop)
    {
        Section = section;
        Material = material;
        NormalForce = normalForce;
        LimitState = limitState;
        LimitLongTerm = limitLongTerm;
        ConcreteCreep = concreteCreep;
        ConcreteTension = concreteTension;
        ConcreteReinforcement = concreteReinforcement;
        Prestress = prestress;
        CoverBottom = coverBottom;
        CoverTop = coverTop;
    }

    /// <summary>
    /// Shows only the section, e.g. "MNKappaCalculationRequest(S1)".
    /// </summary>
    public override string ToString()
        => $"{nameof(MNKappaCalculationRequest)}({Section})";
}

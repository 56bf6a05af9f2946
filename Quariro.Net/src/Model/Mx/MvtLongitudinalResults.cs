/*
 * Holds the longitudinal check results: provided and required areas, distances, kx, xu, moment and
 * section modulus values, an error text and a pass flag.
 */
namespace Quariro.Net.Model.Mx;

/**
 * Cross section longitudinal results for MvtGanterBending.
 */
public class MvtLongitudinalResults : IMvtLongitudinalResults
{
    public float ProvidedArea { get; private set; }
    public float RequiredArea { get; private set; }
    public float ReinforcementDistanceToTop { get; private set; }
    public float LongitudinalResultKx { get; private set; }
    public float UtimateMoment { get; private set; }
    public float SectionModulus { get; private set; }
    public float LongitudinalResultXu { get; private set; }
    public float DistanceZ { get; private set; }
    public float DistanceZMax { get; private set; }
    public float RequiredCompressionArea { get; private set; }
    public string Error { get; private set; }
    public bool CheckOk { get; private set; }

    /// <summary>
    /// Parameters use short names, and asReqC sits third while RequiredCompressionArea is declared
    /// later, so positional callers must follow this parameter list. error defaults to an empty
    /// string, not null.
    /// </summary>
    public MvtLongitudinalResults(
        float asProv,
        float asReq,
        float asReqC,
        float d,
        float kx,
        float mu,
        float w0,
        float xu,
        float z,
        float zMax,
        bool checkOk,
        string error = "")
    {
        ProvidedArea = asProv;
        RequiredArea = asReq;
        RequiredCompressionArea = asReqC;
        ReinforcementDistanceToTop = d;
        LongitudinalResultKx = kx;
        UtimateMoment = mu;
        SectionModulus = w0;
        LongitudinalResultXu = xu;
        DistanceZ = z;
        DistanceZMax = zMax;
        Error = error;
        CheckOk = checkOk;
    }
}

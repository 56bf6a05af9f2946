/*
 * Immutable implementation of IMvtLongitudinalResults whose constructor takes short parameter
 * names and maps each one to a descriptive property.
 */
namespace Quariro.Net.GH.Types.Mx
{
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
        /// Parameter order differs from property order: asReqC comes third and fills
        /// RequiredCompressionArea, d fills ReinforcementDistanceToTop, mu fills UtimateMoment and
        /// w0 fills SectionModulus. checkOk precedes the optional error, which defaults to an empty
        /// string, so Error is null only when null is passed explicitly.
        /// </summary>
        public MvtLongitudinalResults(float asProv, float asReq, float asReqC, float d, float kx, float mu, float w0, float xu, float z, float zMax, bool checkOk, string error = "")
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
}

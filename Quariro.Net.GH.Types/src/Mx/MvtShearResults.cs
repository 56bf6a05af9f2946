/*
 * Immutable implementation of IMvtShearResults that stores fourteen calculated float values and a
 * pass flag under descriptive property names.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public class MvtShearResults : IMvtShearResults
    {
        public float Lever { get; private set; }
        public float ProvidedArea { get; private set; }
        public float RequiredArea { get; private set; }
        public float CompressiveStrutState { get; private set; }
        public float CracksReductionTension { get; private set; }
        public float SizeFactor { get; private set; }
        public float CracksReductionTensionLoding { get; private set; }
        public float StrengthReductionForCrackedConcrete { get; private set; }
        public float ReinforcementRatio { get; private set; }
        public float MinimalCapacityWithoutReinforcement { get; private set; }
        public float DesignCapacityWithoutReinforcment { get; private set; }
        public float DesignCapacityWithReinforcment { get; private set; }
        public float ShearResistanceOfConcreteStrut { get; private set; }
        public float DistanceZ { get; private set; }
        public bool CheckOk { get; private set; }

        /// <summary>
        /// Arguments are positional floats with no validation, so order matters: asvLever, asvProv
        /// and asvReq fill Lever, ProvidedArea and RequiredArea; alphaCw fills
        /// CompressiveStrutState; cRdC and k1 fill the two CracksReductionTension properties;
        /// kLamda fills SizeFactor, v1 StrengthReductionForCrackedConcrete and rhoL
        /// ReinforcementRatio; vMin, vRdC and vRdS fill the minimal, without-reinforcement and
        /// with-reinforcement capacities; vRdMax fills the strut resistance and z fills DistanceZ.
        /// Swapping two adjacent floats still compiles and silently stores values under the wrong
        /// names.
        /// </summary>
        public MvtShearResults(float asvLever, float asvProv, float asvReq, float alphaCw, float cRdC, float kLamda, float k1, float v1, float rhoL, float vMin, float vRdC, float vRdS, float vRdMax, float z, bool checkOk)
        {
            Lever = asvLever;
            ProvidedArea = asvProv;
            RequiredArea = asvReq;
            CompressiveStrutState = alphaCw;
            CracksReductionTension = cRdC;
            SizeFactor = kLamda;
            CracksReductionTensionLoding = k1;
            StrengthReductionForCrackedConcrete = v1;
            ReinforcementRatio = rhoL;
            MinimalCapacityWithoutReinforcement = vMin;
            DesignCapacityWithoutReinforcment = vRdC;
            DesignCapacityWithReinforcment = vRdS;
            ShearResistanceOfConcreteStrut = vRdMax;
            DistanceZ = z;
            CheckOk = checkOk;
        }
    }
}

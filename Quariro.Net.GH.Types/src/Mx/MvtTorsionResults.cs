/*
 * Public implementation of the internal IMvtTorsionResults, storing the torsion outcome of an Mvt
 * calculation; outside this assembly its values are reachable only through the class itself, not
 * through the interface.
 */
namespace Quariro.Net.GH.Types.Mx
{
    public class MvtTorsionResults : IMvtTorsionResults
    {
        public float LongitudinalProviedArea { get; private set; }
        public float TransverseProvidedArea { get; private set; }
        public float TopRequiredArea { get; private set; }
        public float SideRequiredArea { get; private set; }
        public float TorsionDesignValueWithoutReinforcement { get; private set; }
        public float TorsionResistanceOfConcreteStrut { get; private set; }
        public float ShearDesignValueWithoutReinfrocement { get; private set; }
        public float ShearResistanceOfConcreteStrut { get; private set; }
        public bool CheckOk { get; private set; }

        /// <summary>
        /// All eight floats are positional and unchecked: asProvL and asProvV fill the longitudinal
        /// and transverse provided areas, asReqTop and asReqSide the top and side required areas,
        /// tauRdC and tauRdMax the torsion values, vRdC and vRdMax the shear values, followed by
        /// checkOk.
        /// </summary>
        public MvtTorsionResults(float asProvL, float asProvV, float asReqTop, float asReqSide, float tauRdC, float tauRdMax, float vRdC, float vRdMax, bool checkOk)
        {
            LongitudinalProviedArea = asProvL;
            TransverseProvidedArea = asProvV;
            TopRequiredArea = asReqTop;
            SideRequiredArea = asReqSide;
            TorsionDesignValueWithoutReinforcement = tauRdC;
            TorsionResistanceOfConcreteStrut = tauRdMax;
            ShearDesignValueWithoutReinfrocement = vRdC;
            ShearResistanceOfConcreteStrut = vRdMax;
            CheckOk = checkOk;
        }
    }
}

/*
 * Longitudinal check results as floats: provided, required and compression areas, distance to top,
 * Kx, ultimate moment, section modulus, Xu, and Z with its maximum, plus error text and pass flag.
 */
namespace Quariro.Net.Model.Mx {
  public interface IMvtLongitudinalResults {
    float ProvidedArea { get;  }
    float RequiredArea { get;  }
    float RequiredCompressionArea { get;  }
    float ReinforcementDistanceToTop { get;  }
    float LongitudinalResultKx { get;  }
    float UtimateMoment { get;  }
    float SectionModulus { get;  }
    float LongitudinalResultXu { get;  }
    float DistanceZ { get;  }
    float DistanceZMax { get;  }
    string Error { get;  }
    bool CheckOk { get;  }
  }
}

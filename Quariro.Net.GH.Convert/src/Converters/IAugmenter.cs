/*
 * Declares a contract that augments model objects with properties taken from augmented goo.
 * Material objects have their own method, constrained to material types.
 */
using System;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Geometry.Abstractions;

namespace Quariro.Net.GH.Convert.Converters
{
    public interface IAugmenter
    {
        void AugmentGeneric<T>(T data, IAugmentedGoo props) where T : IGenericObject;

        void AugmentMaterial<T>(T data, IAugmentedMaterialGoo props)
            where T : IGenericMaterialObject;
    }
}

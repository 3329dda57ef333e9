/*
 * Immutable pair of an animal data record and a flag telling whether that animal is foreign, both
 * fixed at construction.
 */
using VALMELIN.Domain.DataObjects;

using IxnoVan.ViewModels;

namespace IxnoVan.Navigation.Parameters
{
    public class OffspringNavParam
    {
        public OffspringNavParam(AnimalData animalData,  bool isForeignAnimal)
        {
            AnimalData = animalData;
            IsForeignAnimal = isForeignAnimal;
        }

        public AnimalData AnimalData { get; }
        
        public bool IsForeignAnimal { get; }
    }
}

/*
 * Navigation parameter derived from NavParamBase that carries an ear tag number and a
 * foreign-animal flag, both fixed at construction.
 */
using VALMELIN.Domain.DataObjects;

using IxnoVan.ViewModels;

namespace IxnoVan.Navigation
{
    public class EstrusHistoryNavParam : NavParamBase
    {
        public EstrusHistoryNavParam(string earTagNumber,  bool isForeignAnimal)
        {
            EarTagNumber = earTagNumber;
            IsForeignAnimal = isForeignAnimal;
        }

        public string EarTagNumber { get; }
        
        public bool IsForeignAnimal { get; }
    }
}

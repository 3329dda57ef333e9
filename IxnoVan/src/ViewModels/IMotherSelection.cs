/*
 * Picks a mother's ear tag for a given birth date; the returned selection carries the tag and its
 * validity.
 */
using System;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IMotherSelection
    {
        string SelectedMotherEarTagNumber { get; }
        bool IsValidMotherEarTagNumber { get; }
        Task<IMotherSelection> SelectMotherAsync(DateTime birthDate);
    }
}

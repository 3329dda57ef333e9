/*
 * Bindable holder for a cattle name, an ear tag number and a history state text. Each value lives
 * in a private field and is written only through the inherited Set helper, which receives that
 * field by reference.
 */
using IxnoVan.ViewModels;

namespace IxnoVan.Models
{
    public class CattleIdentityModel : ViewModelAbs, ICattleIdentityModel
    {
        private string _cattleName;
        private string _earTagNumber;
        private string _cattleHistoryState;

        public virtual string CattleName
        {
            get => _cattleName;
            set => Set(ref _cattleName, value);
        }

        public virtual string EarTagNumber
        {
            get => _earTagNumber;
            set => Set(ref _earTagNumber, value);
        }
        public virtual string CattleHistoryState
        {
            get => _cattleHistoryState; 
            set => Set(ref _cattleHistoryState, value);
        }
    }
}

/*
 * One row of the pregnancy step. Ear tag and name are read-only and passed to Initialize,
 * pregnancy state and its text are settable, and a command sets the pregnancy.
 */
using IxnoVan.Enums;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface ICattlePregnancyListItemViewModel
    {
        string EarTagNumberText { get; }
        string Name { get; }
        string IsPregnantText { get; set; }
        PregnancyState PregnancyState { get; set; }
        ICommand SetPregnancyCommand { get; }

        void Initialize(string earTagNumberText, string name);
    }
}

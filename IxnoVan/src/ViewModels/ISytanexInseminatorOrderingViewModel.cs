/*
 * Exposes what a view binds to when ordering an inseminator for an animal: identity and status
 * texts, an estrus date with read-only bounds, and category, mobile number and service region
 * texts. It also covers a recorded voice message with its icons, progress and state, plus a
 * primary and a secondary bull. Selections and actions are offered as commands, and their results
 * are read back through the properties.
 */
using System;
using System.Windows.Input;

namespace IxnoVan.ViewModels
{
    public interface ISytanexInseminatorOrderingViewModel
    {
        string EarTagNumber { get; set; }
        string Name { get; set; }
        string BreedingStatusText { get; set; }
        string TransponderNumberText { get; set; }
        /// <summary>
        /// Only the date itself is settable; its upper and lower bounds are read-only, so the
        /// implementation decides them.
        /// </summary>
        DateTime EstrusDate { get; set; }
        DateTime MaxEstrusDate { get; }
        DateTime MinEstrusDate { get; }
        string EstrusCategoryText { get; set; }
        string MobileNumberText { get; set; }
        string InseminationServiceRegionText { get; set; }
        string RecordIcon { get; }
        string PlayIcon { get; }
        string InfoIcon { get; }
        string StopIcon { get; }
        string EndRecordMessage { get; }
        float RecordPlayProgress { get; }
        bool IsRecordingMessage { get; }
        bool IsPlayingMessage { get; }
        bool IsExceptionalInseminationServiceRegion { get; }
        string SelectedBullTypeText { get; }
        string BullName { get; }
        string BullRaceCode { get; }
        string BullEartagNumber { get; }
        string BullArticleName { get; }
        /// <summary>
        /// The secondary bull repeats the primary bull's type, ear tag, name, race code and article
        /// name fields.
        /// </summary>
        string SelectedSecondaryBullTypeText { get; }
        string SecondaryBullEartagNumber { get; }
        string SecondaryBullName { get; }
        string SecondaryBullRaceCode { get; }
        string SecondaryBullArticleName { get; }

        ICommand SelectBullTypeCommand { get; }
        ICommand SelectSecondaryBullTypeCommand { get; }
        ICommand SelectEstrusCategoryCommand { get; }
        ICommand SelectInseminationServiceRegionCommand { get; }
        ICommand OrderAlderoInseminatorCommand { get; }
        ICommand RecordMessageCommand { get; }
        ICommand PlayRecordedMessageCommand { get; }
        ICommand InfoCommand { get; }
        ICommand StopRecordPlayMessageCommand { get; }
    }
}

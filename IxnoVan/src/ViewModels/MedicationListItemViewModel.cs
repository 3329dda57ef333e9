/*
 * Exposes one medication list entry for display: the medicine name as stored, the start date
 * reformatted through the detail formatter, and a fixed icon glyph.
 */
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.DataObjects;
using System;
using VALMELIN.Utilities;

namespace IxnoVan.ViewModels
{
  public class MedicationListItemViewModel : EntityListItemViewModelBase<MedicationListItemData>
  {
    private readonly IDetailFormatter _detailFormatter;

    public MedicationListItemViewModel(IDetailFormatter detailFormatter)
    {
      _detailFormatter = detailFormatter;
    }

    public string MedicineName
    {
      get
      {
        return Entity.MedicineName;
      }
    }

    public string StartDateOfMedication
    {
      get
      {
        // A start date text that DateTime.TryParse rejects under the current culture is passed on
        // as null, so the formatter decides what an unparsable date shows.
        return _detailFormatter.GetShortDateString(DateTime.TryParse(Entity.StartDateOfMedication, out DateTime startDate) ? startDate : (DateTime?)null);
      }
    }

    public string EditIcon
    {
      get
      {
        return "\uf044";
      }
    }
  }
}

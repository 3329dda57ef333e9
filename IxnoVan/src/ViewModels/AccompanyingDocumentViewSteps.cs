/*
 * Names the four steps of the accompanying document wizard, Step1 through Step4.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.ValueObjects;
using IxnoVan.Localizations;
using VALMELIN;
using Xamarin.Forms;

namespace IxnoVan.ViewModels
{
    public enum AccompanyingDocumentViewSteps { Step1, Step2, Step3, Step4 }
}

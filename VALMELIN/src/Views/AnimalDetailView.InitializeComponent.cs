/*
 * Builds the animal detail page in code unless a resource loader or XAML file provider can supply
 * the XAML, in which case it runs __InitComponentRuntime and returns. The code path registers a
 * state-to-color converter in the page resources, then nests a tappable header, labeled data rows,
 * and breed and genetic-mother sections inside a ScrollView. Helpers build each label and row, and
 * each style is resolved by FindStyle, which checks page resources first, then application
 * resources, and throws if neither has the key.
 */
using System.Collections.Generic;
using System.Reflection;
using Taldara.CustomControls;
using VALMELIN.Converters;
using VALMELIN.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml.Internals;

namespace VALMELIN.Views {
    public partial class AnimalDetailView : ContentPage {
        private const string StateColorConverterKey = "CattleHistoryStateToTextColorConverter";
        private const string DataFieldRowStyleKey = "StackLabeledDataFieldStye";

        private void InitializeComponent() {
            if (ResourceLoader.IsEnabled) {
                var resourceLoader = new ResourceLoader.ResourceLoadingQuery();
                resourceLoader.AssemblyName = typeof(AnimalDetailView).GetTypeInfo().Assembly.GetName();
                resourceLoader.ResourcePath = "Views/AnimalDetailView.xaml";
                resourceLoader.Instance = this;
                if (ResourceLoader.CanProvideContentFor(resourceLoader)) {
                    __InitComponentRuntime();
                    return;
                }
            }
            if (XamlLoader.XamlFileProvider != null && XamlLoader.XamlFileProvider(GetType()) != null) {
                __InitComponentRuntime();
                return;
            }

            var stateColorConverter = new CattleHistoryStateToTextColor();
            Resources = new ResourceDictionary();
            Resources.Add(StateColorConverterKey, stateColorConverter);
            Title = Localized.titleAnimalDetailHead;
            AutomationId = "AnimalDetailView";
            Style = FindStyle("DefaultPageStyle");

            // Header: ear tag and overall state, tappable to open the history
            var animalIdRow = new StackLayout {
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Horizontal
            };
            animalIdRow.Children.Add(CreateCaptionLabel(Localized.lblAnimalID));
            animalIdRow.Children.Add(CreateStateLabel("EarTagNumberLabel", "EarTagNumber", stateColorConverter));

            var overallStatusRow = new StackLayout {
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Horizontal
            };
            overallStatusRow.Children.Add(CreateCaptionLabel(Localized.lblOverallStatus));
            overallStatusRow.Children.Add(CreateStateLabel("CattleHistoryStateLabel", "CattleHistoryState", stateColorConverter));

            var subHeader = new StackLayout {
                InputTransparent = true,
                Style = FindStyle("AnimalDetailSubHeaderStackStyle")
            };
            subHeader.Children.Add(animalIdRow);
            subHeader.Children.Add(overallStatusRow);

            var historyGesture = new TapGestureRecognizer { AutomationId = "AnimalHistoryCommandGesture" };
            historyGesture.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");

            var headerLayout = new StackLayout { Style = FindStyle("HeaderLayoutStyle") };
            headerLayout.GestureRecognizers.Add(historyGesture);
            headerLayout.Children.Add(subHeader);
            headerLayout.Children.Add(new Image {
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.End,
                Source = ImageSource.FromFile("icListItemVer2.png")
            });

            var headerStack = new StackLayout { Style = FindStyle("AnimalInfoHeaderStackStyle") };
            headerStack.Children.Add(headerLayout);

            // Animal data
            var animalData = new StackLayout {
                Orientation = StackOrientation.Vertical,
                Spacing = 1d
            };
            AddDataField(animalData, "NameLabel", "Name", Localized.lblName);
            AddDataField(animalData, "BirthDateLabel", "BirthDate", Localized.lblBirthdate);
            AddDataField(animalData, null, "IsMultipleBirth", Localized.lblMultipleBirth);
            AddDataField(animalData, "RaceLabel", "Race", Localized.lblRace);
            AddDataField(animalData, "RaceColorLabel", "RaceColor", Localized.lblRaceColor);
            AddDataField(animalData, "Gender", "Gender", Localized.lblGender);
            AddDataField(animalData, "MotherIdLabel", "MotherId", Localized.lblMotherId);
            AddDataField(animalData, "MotherNameLabel", "MotherName", Localized.lblNameMother);
            AddDataField(animalData, "MotherRaceLabel", "MotherRace", Localized.lblRaceMother);
            AddDataField(animalData, "FatherIdLabel", "FatherId", Localized.lblFatherId);
            AddDataField(animalData, "FatherNameLabel", "FatherName", Localized.lblNameFather);
            AddDataField(animalData, "FatherRaceLabel", "FatherRace", Localized.lblRaceFather);
            AddDataField(animalData, "CurrentHusbandryLabel", "CurrentHusbandry", Localized.lblCurrentHusbandry);
            AddDataField(animalData, "AllYearHusbandryLabel", "AllYearHusbandry", Localized.lblAllYearHusbandry);
            AddDataField(animalData, "PendulumHusbandryLabel", "PendulumHusbandry", Localized.lblPendulumHusbandry);
            AddDataField(animalData, "CattleLivingStateLabel", "CattleLivingState", Localized.lblCattleState);
            AddDataField(animalData, "BVDStateLabel", "BVDState", Localized.lblBvdState);
            AddDataField(animalData, "BLZStateLabel", "BLZState", Localized.lblBtState);

            // Breed information
            var breedSection = new StackLayout();
            breedSection.Children.Add(CreateSubTitle(Localized.lblBreedInformation));
            var breedData = new StackLayout {
                Orientation = StackOrientation.Vertical,
                Spacing = 1d
            };
            AddDataField(breedData, "BreedOrganisationLabel", "BreedOrganisation", Localized.lblBreedingOrganisation);
            AddDataField(breedData, "BirthProcessLabel", "BirthProcess", Localized.lblBirthProcess);
            AddDataField(breedData, "BirthWeightLabel", "BirthWeight", Localized.lblBirthWeight);
            AddDataField(breedData, "IsCastratedLabel", "IsCastrated", Localized.lblIsCastrated);
            AddDataField(breedData, "IsPassportDesiredLabel", "IsPassportDesired", Localized.lblIsPassportDesired);
            breedSection.Children.Add(breedData);

            // Genetic mother information
            var geneticMotherSection = new StackLayout();
            geneticMotherSection.Children.Add(CreateSubTitle(Localized.lblMotherGeneticInformation));
            var geneticMotherData = new StackLayout {
                Orientation = StackOrientation.Vertical,
                Spacing = 1d
            };
            AddDataField(geneticMotherData, "GeneticMotherIdLabel", "GeneticMotherId", Localized.lblAnimalID);
            AddDataField(geneticMotherData, "GeneticMotherInseminationDateLabel", "GeneticMotherInseminationDate", Localized.lblInseminationDate);
            geneticMotherSection.Children.Add(geneticMotherData);

            var contentLayout = new StackLayout { Style = FindStyle("AnimalDetailViewLayoutStyle") };
            contentLayout.Children.Add(headerStack);
            contentLayout.Children.Add(animalData);
            contentLayout.Children.Add(breedSection);
            contentLayout.Children.Add(geneticMotherSection);

            Content = new ScrollView {
                AutomationId = "ScrollView",
                Content = contentLayout
            };
        }

        private Label CreateCaptionLabel(string text) {
            return new Label {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = FindStyle("LabelBoldText"),
                Text = text
            };
        }

        private Label CreateStateLabel(string automationId, string textPath, IValueConverter stateColorConverter) {
            var label = new Label {
                AutomationId = automationId,
                HorizontalOptions = LayoutOptions.End,
                Style = FindStyle("LabelFieldData")
            };
            label.SetBinding(Label.TextProperty, textPath);
            // Text color always follows CattleHistoryStateValue, whatever textPath shows, so both
            // header labels are colored by the same state.
            label.SetBinding(Label.TextColorProperty, new Binding("CattleHistoryStateValue", converter: stateColorConverter));
            return label;
        }

        private StackLayout CreateSubTitle(string text) {
            var subTitle = new StackLayout { Style = FindStyle("SubTitleLayoutStyle") };
            subTitle.Children.Add(new Label {
                Style = FindStyle("LabelGrayBoldText"),
                Text = text
            });
            return subTitle;
        }

        private void AddDataField(StackLayout parent, string automationId, string dataPath, string field) {
            var row = new StackLayout { Style = FindStyle(DataFieldRowStyleKey) };
            var pair = new LabelFieldDataPair();
            // A null automationId leaves the pair's AutomationId unset, as for the multiple-birth
            // row.
            if (automationId != null) {
                pair.AutomationId = automationId;
            }
            pair.SetBinding(LabelFieldDataPair.DataProperty, dataPath);
            pair.SetValue(LabelFieldDataPair.FieldProperty, field);
            row.Children.Add(pair);
            parent.Children.Add(row);
        }

        private Style FindStyle(string key) {
            // A value under the key that is not a Style makes this cast throw
            // InvalidCastException.
            if (Resources.TryGetValue(key, out var value)) {
                return (Style)value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)) {
                return (Style)value;
            }
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}

/*
 * Builds the mating-edit page in code: page resources first, then a scrolling stack of controls
 * bound by property name to the binding context, where the unobserved switch reveals the end-date
 * selector.
 */
using System.Diagnostics.CodeAnalysis;
using Taldara.Components.XamarinForms.Converters;
using Taldara.Components.XamarinForms.Utilities;
using Taldara.CustomControls;
using IxnoVan.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ScLocal = IxnoVan.Localizations;
using ValmelinLocal = VALMELIN.Localizations;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public partial class ZoMatingModificationPage : ContentPage
    {
        private DateSelector InseminationDateSelector;
        private DateSelector InseminationToDateSelector;
        private Label MatingQualityInfoLabel;

        /// <summary>
        /// Throws if the key is missing from the application resources or does not hold a Style.
        /// </summary>
        private static Style GlobalStyle(string key) => (Style)Application.Current.Resources[key];

        private void InitializeComponent()
        {
            // page resources
            var boolNegationConverter = new Converters.BoolInverter();
            var colorNameToColor = new ColorNameToColor();

            var animalInfoLayoutStyle = new Style(typeof(Grid));
            animalInfoLayoutStyle.Setters.Add(new Setter { Property = Grid.RowSpacingProperty, Value = 10d });
            animalInfoLayoutStyle.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(5d) });
            animalInfoLayoutStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White });

            var labelStyle = new Style(typeof(Label)) { BasedOn = GlobalStyle("LabelBoldText") };
            labelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });

            var dataLabelStyle = new Style(typeof(Label)) { BasedOn = GlobalStyle("LabelFieldData") };
            dataLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });

            var mainStackStyle = new Style(typeof(StackLayout)) { BasedOn = GlobalStyle("EstrusStackPageFormStyle") };
            mainStackStyle.Setters.Add(new Setter { Property = StackLayout.SpacingProperty, Value = 15d });

            var valmelinNumberEntryStyle = new Style(typeof(Entry));
            valmelinNumberEntryStyle.Setters.Add(new Setter { Property = InputView.KeyboardProperty, Value = Keyboard.Numeric });

            var resources = new ResourceDictionary
            {
                { "BoolNegationConverter", boolNegationConverter },
                { "ColorNameToColor", colorNameToColor },
                { "AnimalInfoLayoutStyle", animalInfoLayoutStyle },
                { "LabelStyle", labelStyle },
                { "DataLabelStyle", dataLabelStyle },
                { "MainStackStyle", mainStackStyle },
                { "ValmelinNumberEntryStyle", valmelinNumberEntryStyle }
            };
            Resources = resources;

            Style = GlobalStyle("DefaultPageStyle");
            Title = ScLocal.Localized.titleZoMatingModification;

            var mainStack = new StackLayout { Style = mainStackStyle };

            // animal info
            var animalInfoGrid = new Grid { Style = animalInfoLayoutStyle };
            animalInfoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            animalInfoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            animalInfoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            animalInfoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            animalInfoGrid.Children.Add(new Label { Style = labelStyle, Text = ValmelinLocal.Localized.lblAnimalID }, 0, 0);
            var earTagLabel = new Label { Style = dataLabelStyle };
            earTagLabel.SetBinding(Label.TextProperty, new Binding("EarTagNumber"));
            animalInfoGrid.Children.Add(earTagLabel, 1, 0);
            animalInfoGrid.Children.Add(new Label { Style = labelStyle, Text = ValmelinLocal.Localized.lblName }, 0, 1);
            var cattleNameLabel = new Label { Style = dataLabelStyle };
            cattleNameLabel.SetBinding(Label.TextProperty, new Binding("CattleName"));
            animalInfoGrid.Children.Add(cattleNameLabel, 1, 1);
            mainStack.Children.Add(animalInfoGrid);

            // mating date
            var dateStack = new StackLayout { Style = GlobalStyle("StackLabelControlStyle") };
            dateStack.Children.Add(new Label
            {
                Style = GlobalStyle("LabelBoldText"),
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = ScLocal.Localized.lblZoMatingDate },
                        new Span { Text = " *" }
                    }
                }
            });
            InseminationDateSelector = new DateSelector();
            InseminationDateSelector.SetBinding(DateSelector.DateProperty, new Binding("InseminationDate", BindingMode.TwoWay));
            InseminationDateSelector.SetValue(DateSelector.FormatProperty, "dd.MM.yyyy");
            InseminationDateSelector.SetBinding(DateSelector.MaximumDateProperty, new Binding("MaxInseminationDate"));
            InseminationDateSelector.SetBinding(DateSelector.MinimumDateProperty, new Binding("MinInseminationDate"));
            InseminationDateSelector.PropertyChanged += InseminationDateSelector_OnPropertyChanged;
            dateStack.Children.Add(InseminationDateSelector);
            mainStack.Children.Add(dateStack);

            // origin husbandry
            var husbandryStack = new StackLayout { Style = GlobalStyle("StackLabelControlStyle") };
            husbandryStack.Children.Add(new Label { Style = GlobalStyle("LabelBoldText"), Text = ScLocal.Localized.lblZoMatingHusbandryName });
            var valmelinNumberEntry = new Entry { Style = valmelinNumberEntryStyle };
            valmelinNumberEntry.SetBinding(Entry.TextProperty, new Binding("ValmelinNumberText", BindingMode.TwoWay));
            valmelinNumberEntry.SetValue(Append.TagsProperty, "DoneButton");
            husbandryStack.Children.Add(valmelinNumberEntry);
            var invalidValmelinNumberLabel = new Label { Style = GlobalStyle("LabelWarning"), Text = ValmelinLocal.Localized.valInvalidOriginAnimalHusbandryIdentifier };
            invalidValmelinNumberLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsValmelinNumberValid", BindingMode.OneWay, boolNegationConverter));
            husbandryStack.Children.Add(invalidValmelinNumberLabel);
            mainStack.Children.Add(husbandryStack);

            // unobserved switch
            var unobservedStack = new StackLayout { Style = GlobalStyle("StackSwitchControlStyle") };
            unobservedStack.Children.Add(new Label { Style = GlobalStyle("LabelField"), Text = ScLocal.Localized.lblPromptUnObserve });
            var unobservedSwitch = new SwitchControl();
            unobservedSwitch.SetBinding(Switch.IsToggledProperty, new Binding("IsUnobserved", BindingMode.TwoWay));
            unobservedSwitch.SetValue(SwitchControl.TextOffProperty, ValmelinLocal.Localized.lblNo);
            unobservedSwitch.SetValue(SwitchControl.TextOnProperty, ValmelinLocal.Localized.lblYes);
            unobservedStack.Children.Add(unobservedSwitch);
            mainStack.Children.Add(unobservedStack);

            // mating end date
            var dateToStack = new StackLayout();
            dateToStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUnobserved", BindingMode.OneWay));
            dateToStack.Style = GlobalStyle("StackLabelControlStyle");
            dateToStack.Children.Add(new Label { Style = GlobalStyle("LabelBoldText"), Text = ScLocal.Localized.lblZoMatingDateTo });
            InseminationToDateSelector = new DateSelector();
            InseminationToDateSelector.SetBinding(DateSelector.DateProperty, new Binding("InseminationDateTo", BindingMode.TwoWay));
            dateToStack.Children.Add(InseminationToDateSelector);
            mainStack.Children.Add(dateToStack);

            // bull
            var bullStack = new StackLayout { Spacing = 5d, Style = GlobalStyle("StackLabelControlStyle") };
            bullStack.Children.Add(new Label
            {
                Style = GlobalStyle("LabelBoldText"),
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = ScLocal.Localized.lblBullIdentity },
                        new Span { Text = " *" }
                    }
                }
            });
            var bullSelect = new ButtonSelect { Style = GlobalStyle("ButtonSelectStyle") };
            bullSelect.SetBinding(ButtonSelect.TapCommandProperty, new Binding("SelectBullCommand"));
            bullSelect.SetBinding(ButtonSelect.TextProperty, new Binding("BullEarTagNumberText", BindingMode.TwoWay));
            bullStack.Children.Add(bullSelect);

            var matingQualityGrid = new Grid
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(10d),
                RowSpacing = 20d
            };
            matingQualityGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            matingQualityGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            matingQualityGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            matingQualityGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            matingQualityGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            matingQualityGrid.Children.Add(new Label { FontAttributes = FontAttributes.Bold, Text = ScLocal.Localized.lblInbreedingDegree }, 0, 0);
            var inbreedingDegreeIcon = new Label
            {
                FontSize = 20d,
                Style = GlobalStyle("IconCtrlStyle"),
                Text = "\uF111",
                VerticalTextAlignment = TextAlignment.Center
            };
            inbreedingDegreeIcon.SetBinding(Label.TextColorProperty, new Binding("InbreedingInfo.InbreedingDegreeColorString", converter: colorNameToColor));
            matingQualityGrid.Children.Add(inbreedingDegreeIcon, 1, 0);

            matingQualityGrid.Children.Add(new Label { FontAttributes = FontAttributes.Bold, Text = ScLocal.Localized.lblHereditaryDefect }, 0, 1);
            var hereditaryDefectIcon = new Label
            {
                FontSize = 20d,
                Style = GlobalStyle("IconCtrlStyle"),
                Text = "\uF111",
                VerticalTextAlignment = TextAlignment.Center
            };
            hereditaryDefectIcon.SetBinding(Label.TextColorProperty, new Binding("InbreedingInfo.HereditaryDefectColorString", converter: colorNameToColor));
            matingQualityGrid.Children.Add(hereditaryDefectIcon, 1, 1);

            MatingQualityInfoLabel = new Label
            {
                FontSize = 40d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = GlobalStyle("IconCtrlStyle"),
                Text = "\uF05A",
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            var matingQualityInfoTap = new TapGestureRecognizer();
            matingQualityInfoTap.Tapped += OnTappedMatingQualityInfoLabel;
            MatingQualityInfoLabel.GestureRecognizers.Add(matingQualityInfoTap);
            matingQualityGrid.Children.Add(MatingQualityInfoLabel, 2, 0);
            Grid.SetRowSpan(MatingQualityInfoLabel, 2);

            bullStack.Children.Add(matingQualityGrid);
            mainStack.Children.Add(bullStack);

            // actions
            var deleteButton = new Button { Text = ScLocal.Localized.btnDeleteZoMating };
            deleteButton.SetBinding(Button.CommandProperty, new Binding("DeleteZoMatingCommand"));
            mainStack.Children.Add(deleteButton);

            var registerButton = new Button { Text = ScLocal.Localized.btnSubmitZoMatingRegistration };
            registerButton.SetBinding(Button.CommandProperty, new Binding("RegisterZoMatingCommand"));
            mainStack.Children.Add(registerButton);

            Content = new ScrollView { Content = mainStack };
        }
    }
}

using System;
using System.Diagnostics.CodeAnalysis;
using Taldara.Components.XamarinForms.Converters;
using Taldara.Components.XamarinForms.Utilities;
using IxnoVan.Behaviors;
using IxnoVan.Converters;
using IxnoVan.CustomControls;
using IxnoVan.Localizations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
    public partial class OtherMedicineEntryView : ContentView
    {
        public OtherMedicineEntryView()
        {
            // The layout is built by the method below. An exception there is written to the debug
            // output and not rethrown.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            // doneButton is placed as the last child of the layout built above.
            doneButton.Clicked += (sender, ea) => RaiseEvent_DoneInput(false);
        }

        /// <summary>
        /// Exceptions from property-change handling are passed to Report and not rethrown.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            try
            {
                base.OnPropertyChanged(propertyName);
            }
            catch (Exception e)
            {
                e.Report();
            }
        }

        /// <summary>
        /// Resources are filled before any GetStyle call. GetStyle looks in this dictionary first,
        /// and keys such as LabelBoldText come from Application.Current.Resources.
        /// </summary>
        private void InitializeComponent()
        {
            var boolInverter = new Converters.BoolInverter();
            var stringEmptyToZero = new StringEmptyToZero();

            Resources = new ResourceDictionary();
            Resources.Add("BoolInverter", boolInverter);
            Resources.Add("StringEmptyToZero", stringEmptyToZero);
            Resources.Add("MedicineNameLayoutStyle", CreateRowSpacingStyle(0d));
            Resources.Add("RemarksLayoutStyle", CreateRowSpacingStyle(5d));
            Resources.Add(new Style(typeof(Entry))
            {
                Setters = { new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White } }
            });
            Resources.Add("TreatmentStartDateLayoutStyle", CreateRowSpacingStyle(5d));
            Resources.Add("TreatmentPeriodLayoutStyle", CreateRowSpacingStyle(0d));
            Resources.Add("MilkWithdTimeLayoutStyle", CreateRowSpacingStyle(0d));
            Resources.Add("MeatWithdTimeLayoutStyle", CreateRowSpacingStyle(0d));
            Resources.Add("OrganWithdTimeLayoutStyle", CreateRowSpacingStyle(0d));
            Resources.Add("InjectionPointWithdTimeLayoutStyle", CreateRowSpacingStyle(0d));

            var defaultLabelCheckLayoutStyle = new Style(typeof(StackLayout))
            {
                Setters = { new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start } }
            };
            Resources.Add("DefaultLabelCheckLayoutStyle", defaultLabelCheckLayoutStyle);
            Resources.Add("DoubleWithdTimeLayoutStyle", new Style(typeof(StackLayout)) { BasedOn = defaultLabelCheckLayoutStyle });
            Resources.Add("CriticalAntibioticsLayoutStyle", new Style(typeof(StackLayout)) { BasedOn = defaultLabelCheckLayoutStyle });
            Resources.Add("MedicineAmountCtrlStyle", new Style(typeof(DoubleEntry))
            {
                Setters =
                {
                    new Setter { Property = InputView.KeyboardProperty, Value = Keyboard.Numeric },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White }
                }
            });
            Resources.Add("UnitLabelStyle", new Style(typeof(Label))
            {
                BasedOn = GetStyle("LabelFieldData"),
                Setters =
                {
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand }
                }
            });

            BackgroundColor = Color.Transparent;

            var mainLayout = new StackLayout { Spacing = 15d };

            // Medicine name
            var medicineNameGrid = new Grid { Style = GetStyle("MedicineNameLayoutStyle") };
            AddAutoRows(medicineNameGrid, 2);
            medicineNameGrid.Children.Add(new Label
            {
                Style = GetStyle("LabelBoldText"),
                FormattedText = CreateRequiredText(Localized.lblMedicineName, "*")
            });
            var medicineSelectionGrid = new Grid
            {
                BackgroundColor = Color.White,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            Grid.SetRow(medicineSelectionGrid, 1);
            var searchMedicineTap = new TapGestureRecognizer();
            searchMedicineTap.SetBinding(TapGestureRecognizer.CommandProperty, "SearchMedicineCommand");
            medicineSelectionGrid.GestureRecognizers.Add(searchMedicineTap);
            var selectedMedicineLabel = new Label { Padding = new Thickness(5d, 10d) };
            selectedMedicineLabel.SetBinding(Label.TextProperty, "SelectedMedicineText");
            medicineSelectionGrid.Children.Add(selectedMedicineLabel);
            var listButton = new ImageButton
            {
                Aspect = Aspect.AspectFit,
                BackgroundColor = Color.Transparent,
                Source = "ic_ListItem.png"
            };
            Grid.SetColumn(listButton, 1);
            medicineSelectionGrid.Children.Add(listButton);
            medicineNameGrid.Children.Add(medicineSelectionGrid);
            mainLayout.Children.Add(medicineNameGrid);

            // Amount of medicine
            var amountGrid = new Grid
            {
                RowSpacing = 0d,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            AddAutoRows(amountGrid, 2);
            var amountLabel = new Label
            {
                Style = GetStyle("LabelBoldText"),
                FormattedText = CreateRequiredText(Localized.lblAmountOfMedicine, "*")
            };
            Grid.SetColumn(amountLabel, 0);
            Grid.SetColumnSpan(amountLabel, 2);
            Grid.SetRow(amountLabel, 0);
            amountLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsNewAmountOfMedicine", converter: boolInverter));
            amountGrid.Children.Add(amountLabel);
            var newAmountLabel = new Label
            {
                Style = GetStyle("LabelBoldText"),
                FormattedText = CreateRequiredText(Localized.lblNewAmountOfMedicine, "*")
            };
            Grid.SetColumn(newAmountLabel, 0);
            Grid.SetColumnSpan(newAmountLabel, 2);
            Grid.SetRow(newAmountLabel, 0);
            newAmountLabel.SetBinding(VisualElement.IsVisibleProperty, "IsNewAmountOfMedicine");
            amountGrid.Children.Add(newAmountLabel);
            var amountEntry = new DoubleEntry { Style = GetStyle("MedicineAmountCtrlStyle") };
            Grid.SetColumn(amountEntry, 0);
            Grid.SetRow(amountEntry, 1);
            amountEntry.SetBinding(Entry.TextProperty, new Binding("MedQty", BindingMode.TwoWay));
            amountEntry.SetValue(Append.TagsProperty, "DoneButton");
            var amountValidator = new FloatValidator();
            amountValidator.SetValue(FloatValidator.MaxDecimalPlacesProperty, 1);
            amountEntry.Behaviors.Add(amountValidator);
            amountGrid.Children.Add(amountEntry);
            var unitLabel = new Label { Style = GetStyle("UnitLabelStyle") };
            Grid.SetColumn(unitLabel, 1);
            Grid.SetRow(unitLabel, 1);
            unitLabel.SetBinding(Label.TextProperty, new Binding("SelectedMedicineUnitText", BindingMode.OneWay));
            amountGrid.Children.Add(unitLabel);
            mainLayout.Children.Add(amountGrid);

            // Treatment start date
            var startDateGrid = new Grid { Style = GetStyle("TreatmentStartDateLayoutStyle") };
            AddAutoRows(startDateGrid, 2);
            startDateGrid.Children.Add(CreateBoldLabel(Localized.lblTreatmentStartDate, 0));
            var startDatePicker = new DatePicker { Format = "dd.MM.yyyy" };
            Grid.SetRow(startDatePicker, 1);
            startDatePicker.SetBinding(DatePicker.DateProperty, new Binding("StartDateOfMedication", BindingMode.TwoWay));
            startDatePicker.SetBinding(DatePicker.MaximumDateProperty, new Binding("MaxDateOfMedication", BindingMode.OneWay));
            startDatePicker.SetBinding(DatePicker.MinimumDateProperty, new Binding("MinDateOfMedication", BindingMode.OneWay));
            startDateGrid.Children.Add(startDatePicker);
            mainLayout.Children.Add(startDateGrid);

            // Treatment period
            var treatmentPeriodGrid = new Grid { Style = GetStyle("TreatmentPeriodLayoutStyle") };
            AddAutoRows(treatmentPeriodGrid, 4);
            treatmentPeriodGrid.Children.Add(CreateBoldLabel(Localized.lblNumberOfTreatments, 0));
            var numberOfTreatmentsEntry = new Entry { Keyboard = Keyboard.Numeric };
            Grid.SetRow(numberOfTreatmentsEntry, 1);
            numberOfTreatmentsEntry.SetBinding(Entry.TextProperty, new Binding("NumberOfTreatments", BindingMode.TwoWay));
            numberOfTreatmentsEntry.SetValue(Append.TagsProperty, "DoneButton");
            var numberOfTreatmentsLength = new MaxLengthValidator();
            numberOfTreatmentsLength.SetValue(MaxLengthValidator.MaxLengthProperty, 3);
            numberOfTreatmentsEntry.Behaviors.Add(numberOfTreatmentsLength);
            numberOfTreatmentsEntry.Behaviors.Add(new NaturalNumberValidator());
            treatmentPeriodGrid.Children.Add(numberOfTreatmentsEntry);
            treatmentPeriodGrid.Children.Add(CreateBoldLabel(Localized.lblAdministrationInterval, 2));
            var intervalEntry = new Entry { Keyboard = Keyboard.Numeric };
            Grid.SetRow(intervalEntry, 3);
            intervalEntry.SetBinding(Entry.TextProperty, new Binding("IntervalOfAdministration", BindingMode.TwoWay, stringEmptyToZero));
            intervalEntry.SetValue(Append.TagsProperty, "DoneButton");
            var intervalLength = new MaxLengthValidator();
            intervalLength.SetValue(MaxLengthValidator.MaxLengthProperty, 3);
            intervalEntry.Behaviors.Add(intervalLength);
            intervalEntry.Behaviors.Add(new PositiveIntegerValidator());
            treatmentPeriodGrid.Children.Add(intervalEntry);
            mainLayout.Children.Add(treatmentPeriodGrid);

            // Withdrawal times
            mainLayout.Children.Add(CreateWithdrawalTimeGrid("MilkWithdTimeLayoutStyle", Localized.lblMilkWithdrawalTime, "MilkWithdrawalTime"));
            mainLayout.Children.Add(CreateWithdrawalTimeGrid("MeatWithdTimeLayoutStyle", Localized.lblMeatWithdrawalTime, "MeatWithdrawalTime"));
            mainLayout.Children.Add(CreateWithdrawalTimeGrid("OrganWithdTimeLayoutStyle", Localized.lblOrganWithdrawalTime, "OrganWithdrawalTime"));
            mainLayout.Children.Add(CreateWithdrawalTimeGrid("InjectionPointWithdTimeLayoutStyle", Localized.lblInjectionPointWithdrawalTime, "InjectionPointWithdrawalTime"));

            // Double withdrawal time
            var doubleWithdTimeLayout = new StackLayout { Style = GetStyle("DoubleWithdTimeLayoutStyle") };
            var doubleWithdTimeCheck = new CheckBoxControl();
            doubleWithdTimeCheck.SetValue(CheckBoxControl.FontSizeProperty, Device.GetNamedSize(NamedSize.Large, typeof(CheckBoxControl)));
            doubleWithdTimeCheck.SetBinding(CheckBoxControl.IsCheckedProperty, new Binding("IsDoubleWithdrawalTime", BindingMode.TwoWay));
            doubleWithdTimeCheck.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsHusbandryBioFarm", BindingMode.OneWay, boolInverter));
            doubleWithdTimeCheck.SetValue(CheckBoxControl.TextProperty, Localized.lblIsDoubleWithdrawalTime);
            doubleWithdTimeLayout.Children.Add(doubleWithdTimeCheck);
            mainLayout.Children.Add(doubleWithdTimeLayout);

            // Critical antibiotics
            var criticalAntibioticsLayout = new StackLayout { Style = GetStyle("CriticalAntibioticsLayoutStyle") };
            var criticalAntibioticsCheck = new CheckBoxControl();
            criticalAntibioticsCheck.SetValue(CheckBoxControl.FontSizeProperty, Device.GetNamedSize(NamedSize.Large, typeof(CheckBoxControl)));
            criticalAntibioticsCheck.SetBinding(CheckBoxControl.IsCheckedProperty, new Binding("IsCriticalAntibiotics", BindingMode.TwoWay));
            criticalAntibioticsCheck.SetValue(CheckBoxControl.TextProperty, Localized.lblIsCriticalAntibiotics);
            criticalAntibioticsLayout.Children.Add(criticalAntibioticsCheck);
            mainLayout.Children.Add(criticalAntibioticsLayout);

            // Medicine source
            var medicineSourceGrid = new Grid { Style = GetStyle("RemarksLayoutStyle") };
            AddAutoRows(medicineSourceGrid, 2);
            var medicineSourceLabel = new Label
            {
                Style = GetStyle("LabelBoldText"),
                FormattedText = CreateRequiredText(Localized.lblMedicineSource, " *")
            };
            Grid.SetRow(medicineSourceLabel, 0);
            medicineSourceGrid.Children.Add(medicineSourceLabel);
            var medicineSourceEntry = new Entry();
            Grid.SetRow(medicineSourceEntry, 1);
            medicineSourceEntry.SetBinding(Entry.TextProperty, new Binding("MedicineSource", BindingMode.TwoWay));
            medicineSourceEntry.SetValue(Append.TagsProperty, "DoneButton");
            medicineSourceGrid.Children.Add(medicineSourceEntry);
            mainLayout.Children.Add(medicineSourceGrid);

            // Remarks
            var remarksGrid = new Grid { Style = GetStyle("RemarksLayoutStyle") };
            AddAutoRows(remarksGrid, 2);
            remarksGrid.Children.Add(CreateBoldLabel(Localized.lblRemarks, 0));
            var remarksEntry = new Entry();
            Grid.SetRow(remarksEntry, 1);
            remarksEntry.SetBinding(Entry.TextProperty, new Binding("Remarks", BindingMode.TwoWay));
            remarksEntry.SetValue(Append.TagsProperty, "DoneButton");
            var remarksLength = new MaxLengthValidator();
            remarksLength.SetValue(MaxLengthValidator.MaxLengthProperty, 50);
            remarksEntry.Behaviors.Add(remarksLength);
            remarksGrid.Children.Add(remarksEntry);
            mainLayout.Children.Add(remarksGrid);
            mainLayout.Children.Add(doneButton);

            Content = mainLayout;
        }

        private Grid CreateWithdrawalTimeGrid(string styleKey, string labelText, string path)
        {
            var grid = new Grid { Style = GetStyle(styleKey) };
            AddAutoRows(grid, 2);
            grid.Children.Add(CreateBoldLabel(labelText, 0));
            var entry = new DoubleEntry
            {
                BackgroundColor = Color.White,
                Keyboard = Keyboard.Numeric
            };
            Grid.SetRow(entry, 1);
            // FallbackValue shows "0" when the path cannot be resolved, for example without a
            // BindingContext.
            entry.SetBinding(Entry.TextProperty, new Binding(path, BindingMode.TwoWay) { FallbackValue = "0" });
            entry.SetValue(Append.TagsProperty, "DoneButton");
            entry.Behaviors.Add(new FloatValidator());
            grid.Children.Add(entry);
            return grid;
        }

        private Label CreateBoldLabel(string text, int row)
        {
            var label = new Label { Style = GetStyle("LabelBoldText"), Text = text };
            Grid.SetRow(label, row);
            return label;
        }

        /// <summary>
        /// Local keys win over application keys. A key missing from both throws when the
        /// application dictionary is indexed.
        /// </summary>
        private Style GetStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value))
            {
                return (Style)value;
            }
            return (Style)Application.Current.Resources[key];
        }

        private static Style CreateRowSpacingStyle(double rowSpacing)
        {
            return new Style(typeof(Grid))
            {
                Setters = { new Setter { Property = Grid.RowSpacingProperty, Value = rowSpacing } }
            };
        }

        /// <summary>
        /// Appends count Auto rows. Children then pick their row with Grid.SetRow, counting from 0.
        /// </summary>
        private static void AddAutoRows(Grid grid, int count)
        {
            for (var i = 0; i < count; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }
        }

        /// <summary>
        /// The marker is its own span, for example "Medicine source" plus " *".
        /// </summary>
        private static FormattedString CreateRequiredText(string text, string marker)
        {
            var formattedText = new FormattedString();
            formattedText.Spans.Add(new Span { Text = text });
            formattedText.Spans.Add(new Span { Text = marker });
            return formattedText;
        }
    }
}

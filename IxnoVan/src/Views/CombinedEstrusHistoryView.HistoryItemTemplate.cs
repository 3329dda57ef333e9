/*
 * Builds in code the visual tree for one entry of a history list. A two-column root grid holds a
 * busy spinner, a seven-row details grid and a tappable command icon. Every element is wired to
 * the item's binding context through paths such as "IsBusy" and "Model.*", so the tree holds no
 * data itself. Styles and converters are found by key through Resource: first in the resources of
 * the elements in parentValues, then in the application resources. Reference finds a named element
 * through those elements' name scopes.
 */
using IxnoVan.Localizations;

using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace IxnoVan.Views
{
	public partial class CombinedEstrusHistoryView
	{
		private sealed partial class HistoryItemTemplate
		{
			internal object LoadDataTemplate()
			{
				// The root grid's star column takes the details, and its auto column is only as
				// wide as the command icon.
				var root = new Grid
				{
					Style = Resource<Style> ("HistoryItemCommandLayoutStyle"),
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
						new ColumnDefinition { Width = new GridLength (0, GridUnitType.Auto) },
					}
				};

				var busyIndicator = new ActivityIndicator
				{
					Style = Resource<Style> ("ActivityCtrlStyle"),
					BackgroundColor = Color.Transparent,
				};
				// The spinner runs and its layout is shown only while the item's IsBusy is true.
				busyIndicator.SetBinding (ActivityIndicator.IsRunningProperty, "IsBusy");

				var busyLayout = new StackLayout
				{
					BackgroundColor = Color.Transparent,
					Style = Resource<Style> ("BusyActivityLayoutStyle"),
					Children = { busyIndicator }
				};
				busyLayout.SetBinding (VisualElement.IsVisibleProperty, "IsBusy");
				// The column range 0 to 2 is end-exclusive, so the busy layout spans both root
				// columns in row 0, over the details grid and the icon.
				root.Children.Add (busyLayout, 0, 2, 0, 1);

				var historyItem = new Grid
				{
					Style = Resource<Style> ("HistoryItemLayoutStyle"),
					RowDefinitions =
					{
						new RowDefinition {Height = new GridLength (0, GridUnitType.Auto)},
						new RowDefinition {Height = new GridLength (0, GridUnitType.Auto)},
						new RowDefinition {Height = new GridLength (0, GridUnitType.Auto)},
						new RowDefinition {Height = new GridLength (0, GridUnitType.Auto)},
						new RowDefinition {Height = new GridLength (0, GridUnitType.Auto)},
						new RowDefinition {Height = new GridLength (0, GridUnitType.Auto)},
						new RowDefinition {Height = new GridLength (0, GridUnitType.Auto)}
					},
					ColumnDefinitions =
					{
						new ColumnDefinition { Width = new GridLength (0, GridUnitType.Auto) },
						new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) },
					}
				};
				// The BoolInverter converter hides the details while IsBusy is true, so the
				// spinner takes their place.
				Bind (historyItem, VisualElement.IsVisibleProperty, "IsBusy", Resource<IValueConverter> ("BoolInverter"));

				//Event///////////////////////////////////
				historyItem.Children.Add (Bind (new Label { Style = Resource<Style> ("LabelStyle") }, Label.TextProperty, "Model.Event"), 0, 0);

				//Date////////////////////////////////////
				historyItem.Children.Add (Bind (new Label { Style = Resource<Style> ("DataLabelStyle") }, Label.TextProperty, "Model.Date", stringFormat: "{0:dd.MM.yyyy}"), 1, 0);

				//EstrusCategory//////////////////////////
				var estrusCategory = Bind (new Label (), VisualElement.IsVisibleProperty, "Model.EstrusCategoryValue", Resource<IValueConverter> ("NaturalNumberToVisibility"));
				// Placed in column 0 of row 1, the same cell as the pregnancy check label below;
				// each label is shown only when NaturalNumberToVisibility passes its numeric
				// value.
				historyItem.Children.Add (Bind (estrusCategory, Label.TextProperty, "Model.EstrusCategoryText"), 0, 1);

				//Pregnancy Check/////////////////////////
				var pregnancyCheck = Bind (new Label (), VisualElement.IsVisibleProperty, "Model.PregnancyCheckValue", Resource<IValueConverter> ("NaturalNumberToVisibility"));
				historyItem.Children.Add (Bind (pregnancyCheck, Label.TextProperty, "Model.PregnancyCheckText"), 0, 1);

				//Days Since Last Estrus///////////////////
				var daysSincePreviousEstrus = new Label
				{
					Style = Resource<Style> ("DaysSincePreviousEstrusCaptionStyle"),
					FormattedText = new FormattedString
					{
						Spans =
						{
							Bind (new Span (), Span.TextProperty, "Model.DaysSincePreviousEstrusText", mode: BindingMode.OneWay),
							Bind (new Span (), Span.TextProperty, "Model.DaysSincePreviousEstrus")
						}
					}
				};
				// The whole caption, prefix text and number, is hidden unless the day count passes
				// NaturalNumberToVisibility.
				Bind (daysSincePreviousEstrus, VisualElement.IsVisibleProperty, "Model.DaysSincePreviousEstrus", Resource<IValueConverter> ("NaturalNumberToVisibility"));
				historyItem.Children.Add (daysSincePreviousEstrus, 1, 1);

				//Bull Eartag Number//////////////////////
				var bullTap = new TapGestureRecognizer ();
				// A tap runs BullEartagNumberCommand from the item's binding context and passes
				// the bull's eartag number as the parameter.
				bullTap.SetBinding (TapGestureRecognizer.CommandProperty, "BullEartagNumberCommand");
				bullTap.SetBinding (TapGestureRecognizer.CommandParameterProperty, "Model.BullEartagNumber");

				// The " {0}" formats below put a space before each value, so the spans read as
				// name, eartag and sexing in one line.
				var bull = new Label
				{
					Style = Resource<Style> ("LinkCtrlStyle"),
					GestureRecognizers = { bullTap },
					FormattedText = new FormattedString
					{
						Spans =
						{
							Bind (new Span (), Span.TextProperty, "Model.BullName"),
							Bind (new Span (), Span.TextProperty, "Model.BullEartagNumber", stringFormat: " {0}"),
							Bind (new Span (), Span.TextProperty, "Model.Sexing", stringFormat: " {0}")
						}
					}
				};
				// Hidden when EmptyValueToVisibility rejects the eartag; the label spans both
				// columns of row 2.
				Bind (bull, VisualElement.IsVisibleProperty, "Model.BullEartagNumber", Resource<IValueConverter> ("EmptyValueToVisibility"));
				historyItem.Children.Add (bull, 0, 2, 2, 3);

				//Insemination Date///////////////////////
				historyItem.Children.Add (CaptionLabel (Localized.lblInseminationDate, "Model.InseminationDate", "EmptyValueToVisibility"), 0, 3);
				// The caption and the value use the same path and converter, so they are shown or
				// hidden together.
				historyItem.Children.Add (DataLabel ("Model.InseminationDate", "EmptyValueToVisibility"), 1, 3);

				//Lactation Number/////////////////////////
				historyItem.Children.Add (CaptionLabel (Localized.lblLactationNumber, "Model.LactationNumber", "NaturalNumberToVisibility"), 0, 4);
				historyItem.Children.Add (DataLabel ("Model.LactationNumber", "NaturalNumberToVisibility"), 1, 4);

				//Insemination Number//////////////////////
				historyItem.Children.Add (CaptionLabel (Localized.lblInseminationNumber, "Model.InseminationNumber", "NaturalNumberToVisibility"), 0, 5);
				historyItem.Children.Add (DataLabel ("Model.InseminationNumber", "NaturalNumberToVisibility"), 1, 5);

				//Insemination Husbandry Name//////////////
				historyItem.Children.Add (CaptionLabel (Localized.lblInseminationHusbandryName, "Model.InseminationHusbandryName", "EmptyValueToVisibility"), 0, 6);
				historyItem.Children.Add (DataLabel ("Model.InseminationHusbandryName", "EmptyValueToVisibility"), 1, 6);

				root.Children.Add (historyItem, 0, 0);

				var editDeleteTap = new TapGestureRecognizer ();
				editDeleteTap.SetBinding (TapGestureRecognizer.CommandProperty, "EditDeleteCommand");
				// The parameter is bound to LatestEntry on the context of the element named
				// "CollectionView", so it comes from the list's context rather than from this
				// item.
				editDeleteTap.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("BindingContext.LatestEntry", BindingMode.OneWay, source: Reference ("CollectionView")));

				var commandIcon = new Label
				{
					Style = Resource<Style> ("IconCtrlStyle"),
					GestureRecognizers = { editDeleteTap }
				};
				// Like the details grid, the icon is hidden while the item is busy.
				Bind (commandIcon, VisualElement.IsVisibleProperty, "IsBusy", Resource<IValueConverter> ("BoolInverter"));
				Bind (commandIcon, Label.TextProperty, "Model.CommandIcon", mode: BindingMode.OneWay);
				root.Children.Add (commandIcon, 1, 0);

				return root;
			}

			/// <summary>
			/// Builds a label that shows only static text: the caption followed by a colon span.
			/// For example, a caption of "Lactation number" renders as "Lactation number:". Only
			/// its visibility is bound to the data.
			/// </summary>
			private Label CaptionLabel (string caption, string visibilityPath, string visibilityConverterKey)
			{
				var label = new Label
				{
					Style = Resource<Style> ("LabelStyle"),
					FormattedText = new FormattedString
					{
						Spans =
						{
							new Span { Text = caption },
							new Span { Text = ":" },
						}
					}
				};
				return Bind (label, VisualElement.IsVisibleProperty, visibilityPath, Resource<IValueConverter> (visibilityConverterKey));
			}

			/// <summary>
			/// Binds both visibility and text to one path. The converter decides whether the raw
			/// value is worth showing at all.
			/// </summary>
			private Label DataLabel (string path, string visibilityConverterKey)
			{
				var label = new Label { Style = Resource<Style> ("DataLabelStyle") };
				Bind (label, VisualElement.IsVisibleProperty, path, Resource<IValueConverter> (visibilityConverterKey));
				return Bind (label, Label.TextProperty, path);
			}

			/// <summary>
			/// Returns the same object it received, so calls can nest inside initializers and
			/// Children.Add arguments.
			/// </summary>
			private static T Bind<T> (T bindable, BindableProperty property, string path, IValueConverter converter = null, string stringFormat = null, BindingMode mode = BindingMode.Default) where T : BindableObject
			{
				bindable.SetBinding (property, new Binding (path, mode, converter, stringFormat: stringFormat));
				return bindable;
			}

			/// <summary>
			/// The first element in parentValues order whose resources hold the key with a value of
			/// type T wins. A value of the wrong type is skipped, and the search moves on to the
			/// next source. If neither the elements nor the application supply a match, the method
			/// returns default(T), which is null for styles and converters.
			/// </summary>
			private T Resource<T> (string key)
			{
				if (parentValues != null)
				{
					foreach (var value in parentValues)
					{
						if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue (key, out var resource) && resource is T typed)
							return typed;
					}
				}

				if (Application.Current != null && Application.Current.Resources.TryGetValue (key, out var appResource) && appResource is T appTyped)
					return appTyped;

				return default (T);
			}

			/// <summary>
			/// The name scope of each parent value is searched in order, and the first element
			/// found under the name is returned. The method returns null when parentValues is null
			/// or no scope holds the name.
			/// </summary>
			private object Reference (string name)
			{
				if (parentValues == null)
					return null;

				foreach (var value in parentValues)
				{
					if (value is BindableObject bindable && NameScope.GetNameScope (bindable)?.FindByName (name) is object found)
						return found;
				}

				return null;
			}
		}
	}
}

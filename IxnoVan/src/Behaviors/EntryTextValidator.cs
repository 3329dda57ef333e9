using Xamarin.Forms;

namespace IxnoVan.Behaviors
{
    /// <summary>
    /// Base of the entry input validators: a new text that the validator refuses is put back to
    /// the text before it. Empty text is always allowed.
    /// </summary>
    public abstract class EntryTextValidator : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.NewTextValue) || IsValid(e.NewTextValue))
                return;
            ((Entry)sender).Text = e.OldTextValue;
        }

        protected abstract bool IsValid(string text);
    }

    /// <summary>
    /// Allows digits only (0, 1, 2, ...).
    /// </summary>
    public class PositiveIntegerValidator : EntryTextValidator
    {
        protected override bool IsValid(string text)
        {
            foreach (var c in text)
            {
                if (!char.IsDigit(c))
                    return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Allows whole numbers from 1 on: digits only, not starting with 0.
    /// </summary>
    public class NaturalNumberValidator : PositiveIntegerValidator
    {
        protected override bool IsValid(string text) => base.IsValid(text) && text[0] != '0';
    }

    /// <summary>
    /// Allows a positive decimal number with "." or "," as separator and at most MaxDecimalPlaces
    /// digits after it (0: no limit).
    /// </summary>
    public class FloatValidator : EntryTextValidator
    {
        public static readonly BindableProperty MaxDecimalPlacesProperty =
            BindableProperty.Create(nameof(MaxDecimalPlaces), typeof(int), typeof(FloatValidator), 0);

        public int MaxDecimalPlaces
        {
            get => (int)GetValue(MaxDecimalPlacesProperty);
            set => SetValue(MaxDecimalPlacesProperty, value);
        }

        protected override bool IsValid(string text)
        {
            var separator = text.IndexOfAny(new[] { '.', ',' });
            var whole = separator < 0 ? text : text.Substring(0, separator);
            var decimals = separator < 0 ? string.Empty : text.Substring(separator + 1);
            foreach (var c in whole + decimals)
            {
                if (!char.IsDigit(c))
                    return false;
            }
            return MaxDecimalPlaces <= 0 || decimals.Length <= MaxDecimalPlaces;
        }
    }
}

// Stand-in for Plugin.Clipboard: the clipboard holds the last text set, in memory.
namespace Plugin.Clipboard
{
    public interface IClipboard
    {
        void SetText(string text);
        string GetText();
    }

    public static class CrossClipboard
    {
        public static IClipboard Current { get; } = new TextClipboard();

        class TextClipboard : IClipboard
        {
            string _text;

            public void SetText(string text) => _text = text;

            public string GetText() => _text;
        }
    }
}

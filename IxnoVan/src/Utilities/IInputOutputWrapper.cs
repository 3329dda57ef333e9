/*
 * Wraps writing a whole text file behind an interface, so that file output can be replaced.
 */
namespace IxnoVan.Utilities
{
    public interface IInputOutputWrapper
    {
        void WriteAllText(string path, string contents);
    }
}

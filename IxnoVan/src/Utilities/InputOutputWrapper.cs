/*
 * Puts File.WriteAllText behind an interface, with an overridable method.
 */
using System.IO;

namespace IxnoVan.Utilities
{
    public class InputOutputWrapper : IInputOutputWrapper
    {
        public virtual void WriteAllText(string path, string contents) => File.WriteAllText(path, contents);
    }
}

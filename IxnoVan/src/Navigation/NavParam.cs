/*
 * NavParamBase is an empty common base for parameter types; NavParam<T> wraps a single value of
 * any type in a settable Value property.
 */
namespace IxnoVan.Navigation
{
    public class NavParamBase
    {
        public NavParamBase()
        {

        }
    }
    public class NavParam<T> : NavParamBase
    {
        public NavParam(T param)
        {
            Value = param;
        }

        public T Value { get; set; }
    }
}

/*
 * An empty abstract base whose protected constructor allows only subclasses to create it.
 */
namespace IxnoVan.Domain.DataObjects
{
    public abstract class ParamValueObjectBase
    {
        protected ParamValueObjectBase()
        {
        }
    }
}

namespace IxnoVan.Domain.ValueObjects
{
    /// <summary>
    /// Base of the domain's value objects: data that is handed on, not stored.
    /// </summary>
    public abstract class ValueObjectBase<T> where T : ValueObjectBase<T>
    {
    }
}

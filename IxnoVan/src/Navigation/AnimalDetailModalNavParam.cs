/*
 * Parameter with no data; only its type, derived from NavParamBase, distinguishes it.
 */
namespace IxnoVan.Navigation
{
    public class AnimalDetailModalNavParam : NavParamBase
    {
        public AnimalDetailModalNavParam() { }
    }
}

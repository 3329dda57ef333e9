/*
 * A DataObjectBase subclass that adds no members of its own.
 */
using Taldara.Components.Database;

namespace VALMELIN.Domain.DataObjects
{
    public class AnimalHistory:DataObjectBase
    {
        public AnimalHistory()
        {

        }
    }
}

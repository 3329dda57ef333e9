/*
 * Pairs an index with a description text; only Index is virtual.
 */
using System;
namespace IxnoVan.Domain.DataObjects
{
    public class MedicationListFilter
    {
        public virtual int Index
        {
            get; set;
        }

        public string Description
        {
            get;set;
        }
    }
}

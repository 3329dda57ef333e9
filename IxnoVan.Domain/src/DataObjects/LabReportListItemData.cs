/*
 * Lists one lab report by id, description and creation date; CreationDate is non-nullable and
 * holds DateTime.MinValue until set.
 */
using System;

namespace IxnoVan.Domain.DataObjects
{
    public class LabReportListItemData
    {
        public virtual long Id
        {
            get;
            set;
        }

        public virtual string Description
        {
            get;
            set;
        }

        public virtual DateTime CreationDate
        {
            get;
            set;
        }
    }
}

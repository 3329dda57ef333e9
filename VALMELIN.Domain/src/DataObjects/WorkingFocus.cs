/*
 * A settable implementation of IWorkingFocus: a role description plus an optional VALMELIN number.
 */
namespace VALMELIN.Domain.DataObjects
{
    public class WorkingFocus : IWorkingFocus
    {
        public WorkingFocus()
        {

        }

        public virtual string RoleDescription { get; set; }

        public virtual int? ValmelinNumber { get; set; }
    }
}

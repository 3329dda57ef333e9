/*
 * Gives a dialog its description text and an asynchronous callback for confirmation. The callback
 * is stored as given without a null check, so invoking a null delegate would throw
 * NullReferenceException.
 */
using System;
using System.Threading.Tasks;

namespace IxnoVan.Navigation
{
    public class CattleBatchArrivalDialogNavParam : NavParamBase
    {
        #region properties
        
        public String Description { get; }
		public Func<Task> OnDialogConfirmedFunc { get; }
        
        #endregion

        #region constructors
		public CattleBatchArrivalDialogNavParam(string description, Func<Task> onDialogConfirmedFunc)
        {
            Description = description;
            OnDialogConfirmedFunc = onDialogConfirmedFunc;
        }
        #endregion
    }
}

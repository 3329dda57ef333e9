/*
 * Ends the process at once with exit code 0; ExitApp is virtual, so a subclass can replace it.
 */
using System;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class AppTerminationUtility : IAppTerminationUtility
    {
        public virtual void ExitApp() => Environment.Exit(0);
    }
}

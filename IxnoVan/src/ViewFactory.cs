using System;
using Autofac;
using Xamarin.Forms;

namespace IxnoVan
{
    /// <summary>
    /// Resolves content views by the names under which the module registers them.
    /// </summary>
    public class ViewFactory : IViewFactory
    {
        private readonly ILifetimeScope _lifetimeScope;

        public ViewFactory(ILifetimeScope lifetimeScope)
        {
            _lifetimeScope = lifetimeScope ?? throw new ArgumentNullException(nameof(lifetimeScope));
        }

        public virtual ContentView GetView(string name) => _lifetimeScope.ResolveNamed<ContentView>(name);
    }
}

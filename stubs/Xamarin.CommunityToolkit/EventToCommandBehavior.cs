// Stand-in for Xamarin.CommunityToolkit's EventToCommandBehavior: runs a command when the named
// event of the view fires, with the view's binding context.
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Behaviors
{
    public class EventToCommandBehavior : Behavior<VisualElement>
    {
        /// <summary>
        /// No change callback here, so EventName is read once when attached; the toolkit's behavior
        /// rehooks the event when EventName changes.
        /// </summary>
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

        EventInfo _event;
        Delegate _handler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        protected override void OnAttachedTo(VisualElement view)
        {
            base.OnAttachedTo(view);
            BindingContext = view.BindingContext;
            view.BindingContextChanged += OnViewBindingContextChanged;
            _event = view.GetType().GetRuntimeEvent(EventName)
                     ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: Couldn't resolve the event.", nameof(EventName));
            _handler = GetType().GetTypeInfo().GetDeclaredMethod(nameof(OnTriggerHandled)).CreateDelegate(_event.EventHandlerType, this);
            _event.AddEventHandler(view, _handler);
        }

        protected override void OnDetachingFrom(VisualElement view)
        {
            _event?.RemoveEventHandler(view, _handler);
            view.BindingContextChanged -= OnViewBindingContextChanged;
            BindingContext = null;
            base.OnDetachingFrom(view);
        }

        void OnViewBindingContextChanged(object sender, EventArgs e) => BindingContext = ((BindableObject)sender).BindingContext;

        void OnTriggerHandled(object sender, object eventArgs)
        {
            // The toolkit also passes the args through its EventArgsConverter; here the raw event
            // args are used when CommandParameter is null.
            var parameter = CommandParameter ?? eventArgs;
            if (Command?.CanExecute(parameter) ?? false)
                Command.Execute(parameter);
        }
    }
}

/*
 * Lets XAML bind any view event to an ICommand. When the behaviour is attached, it looks up the
 * event named EventName on the view's runtime type by reflection. It then builds a delegate of
 * that event's exact handler type pointing at OnEvent and subscribes it. When the event fires,
 * OnEvent passes CommandParameter, or the event args if that is null, to Command. The behaviour's
 * BindingContext is kept equal to the view's, so bindings on Command and CommandParameter resolve
 * against the page's view model.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace IxteRia.Mobile.Behaviors
{
    /// <summary>
    /// Runs Command when the view raises the event named EventName, with CommandParameter or else the event args.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior), null);

        /// <summary>
        /// These two fields are set together on attach and used together on detach to unsubscribe.
        /// </summary>
        private EventInfo _eventInfo;
        private Delegate _handler;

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

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            // A behaviour does not inherit the view's binding context, so bindings without a source follow it by hand.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;

            // EventName must already be set when the behaviour is attached; an unknown name throws
            // here, and a null name fails inside the lookup.
            _eventInfo = bindable.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"EventToCommandBehavior: {bindable.GetType().Name} has no event '{EventName}'.");
            // OnEvent takes EventArgs, so it fits any handler type whose args derive from
            // EventArgs, such as ItemTappedEventArgs.
            _handler = GetType().GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)).CreateDelegate(_eventInfo.EventHandlerType, this);
            _eventInfo.AddEventHandler(bindable, _handler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // The same delegate instance must be passed to remove it; the null check covers an
            // attach that threw before subscribing.
            _eventInfo?.RemoveEventHandler(bindable, _handler);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = ((BindableObject)sender).BindingContext;
        }

        private void OnEvent(object sender, EventArgs eventArgs)
        {
            var parameter = CommandParameter ?? eventArgs;
            // A null Command or a false CanExecute drops the event silently.
            if (Command?.CanExecute(parameter) == true)
                Command.Execute(parameter);
        }
    }
}

/*
 * Two behaviors to attach to views from XAML. The length validator cuts an entry's text back to
 * MaxLength after each change. The event-to-command behavior uses reflection to subscribe to an
 * event named in markup, then runs a bound command each time that event fires. Both add their
 * handlers in OnAttachedTo and remove them in OnDetachingFrom, so nothing stays subscribed once
 * the behavior is detached.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace PLEE.Behaviors
{
    /// <summary>
    /// Keeps an entry's text within its MaxLength.
    /// </summary>
    public class EntryLengthValidatorBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry entry)
        {
            base.OnAttachedTo(entry);
            entry.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(entry);
        }

        /// <summary>
        /// The handler is static and keeps no state, because it takes the entry from sender. With
        /// MaxLength 4, pasting "123456" sets Text to "1234". That set raises TextChanged again,
        /// and the second pass finds 4 characters and stops.
        /// </summary>
        static void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            if (e.NewTextValue != null && e.NewTextValue.Length > entry.MaxLength)
            {
                entry.Text = e.NewTextValue.Substring(0, entry.MaxLength);
            }
        }
    }

    /// <summary>
    /// Runs Command with CommandParameter when the element raises the event EventName.
    /// </summary>
    public class EventToCommandBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

        VisualElement _element;
        EventInfo _event;
        Delegate _handler;

        public string EventName { get => (string)GetValue(EventNameProperty); set => SetValue(EventNameProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

        protected override void OnAttachedTo(VisualElement element)
        {
            base.OnAttachedTo(element);
            _element = element;
            // A behavior does not inherit its element's binding context, so it is copied here and
            // again on every change. This lets Command and CommandParameter bind to the element's
            // view model.
            BindingContext = element.BindingContext;
            element.BindingContextChanged += OnBindingContextChanged;
            // EventName is read only at this point, so it has to be set before the behavior is
            // attached. A name the element's type lacks throws here.
            _event = element.GetType().GetRuntimeEvent(EventName) ?? throw new ArgumentException($"{element.GetType().Name} has no event {EventName}.");
            // The handler is built as EventHandler<FocusEventArgs>, so the named event must use
            // that delegate type, such as Focused or Unfocused.
            _handler = new EventHandler<FocusEventArgs>((s, e) => Run());
            _event.AddEventHandler(element, _handler);
        }

        protected override void OnDetachingFrom(VisualElement element)
        {
            _event.RemoveEventHandler(element, _handler);
            element.BindingContextChanged -= OnBindingContextChanged;
            _element = null;
            base.OnDetachingFrom(element);
        }

        void OnBindingContextChanged(object sender, EventArgs e) => BindingContext = _element.BindingContext;

        void Run()
        {
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
        }
    }
}

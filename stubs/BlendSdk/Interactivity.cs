// Stand-in for the Expression Blend SDK's interactivity part, which no registry here serves: the
// attached Interaction.Triggers collection, and an EventTrigger that runs its actions each time the
// element's event named EventName fires.
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "BlendSdk.Interactivity")]

namespace BlendSdk.Interactivity
{
    public static class Interaction
    {
        static readonly DependencyProperty TriggerListProperty = DependencyProperty.RegisterAttached(
            "TriggerList", typeof(TriggerCollection), typeof(Interaction));

        public static TriggerCollection GetTriggers(DependencyObject element)
        {
            TriggerCollection triggers = (TriggerCollection)element.GetValue(TriggerListProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection(element);
                element.SetValue(TriggerListProperty, triggers);
            }
            return triggers;
        }
    }

    public class TriggerCollection : Collection<EventTrigger>
    {
        readonly DependencyObject element;

        internal TriggerCollection(DependencyObject element)
        {
            this.element = element;
        }

        /// <summary>
        /// Only insertion attaches a trigger; removing or replacing one leaves its handler on the
        /// element, unlike the SDK, whose collections detach triggers they drop.
        /// </summary>
        protected override void InsertItem(int index, EventTrigger item)
        {
            base.InsertItem(index, item);
            item.Attach(element);
        }
    }

    [ContentProperty("Actions")]
    public class EventTrigger
    {
        readonly Collection<TriggerAction> actions = new Collection<TriggerAction>();

        public string EventName { get; set; }

        public Collection<TriggerAction> Actions
        {
            get { return actions; }
        }

        internal void Attach(DependencyObject element)
        {
            // An unset EventName makes GetEvent throw here, while the SDK's EventTrigger falls
            // back to Loaded.
            EventInfo eventInfo = element.GetType().GetEvent(EventName);
            MethodInfo handler = typeof(EventTrigger).GetMethod("OnEvent", BindingFlags.NonPublic | BindingFlags.Instance);
            eventInfo.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, handler));
        }

        void OnEvent(object sender, EventArgs e)
        {
            foreach (TriggerAction action in actions)
            {
                action.Invoke((DependencyObject)sender);
            }
        }
    }

    public abstract class TriggerAction
    {
        public abstract void Invoke(DependencyObject element);
    }
}

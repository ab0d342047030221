// Stand-in for the Expression Blend SDK's interactions part, which no registry here serves:
// GoToStateAction only.
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using TriggerAction = BlendSdk.Interactivity.TriggerAction;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactions", "BlendSdk.Interactions")]

namespace BlendSdk.Interactions
{
    /// <summary>
    /// Moves the nearest element up from the trigger's element whose VisualStateManager groups
    /// hold a state named StateName to that state.
    /// </summary>
    public class GoToStateAction : TriggerAction
    {
        public string StateName { get; set; }

        public override void Invoke(DependencyObject element)
        {
            for (DependencyObject current = element; current != null; current = VisualTreeHelper.GetParent(current))
            {
                FrameworkElement frameworkElement = current as FrameworkElement;
                if (frameworkElement != null && HoldsState(frameworkElement))
                {
                    VisualStateManager.GoToElementState(frameworkElement, StateName, true);
                    return;
                }
            }
        }

        bool HoldsState(FrameworkElement element)
        {
            foreach (VisualStateGroup group in VisualStateManager.GetVisualStateGroups(element))
            {
                foreach (VisualState state in group.States)
                {
                    if (state.Name == StateName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}

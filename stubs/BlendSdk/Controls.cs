// Stand-in for the Expression Blend SDK's controls part, which no registry here serves. PathListBox
// is a plain ListBox: laying its items out along LayoutPaths is not rebuilt, and LayoutPaths and
// SourceElement only hold what the XAML gives them.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/controls", "BlendSdk.Controls")]

namespace BlendSdk.Controls
{
    public class PathListBox : ListBox
    {
        readonly Collection<LayoutPath> layoutPaths = new Collection<LayoutPath>();

        public Collection<LayoutPath> LayoutPaths
        {
            get { return layoutPaths; }
        }
    }

    public class LayoutPath : DependencyObject
    {
        public static readonly DependencyProperty SourceElementProperty = DependencyProperty.Register(
            "SourceElement", typeof(DependencyObject), typeof(LayoutPath));

        public DependencyObject SourceElement
        {
            get { return (DependencyObject)GetValue(SourceElementProperty); }
            set { SetValue(SourceElementProperty, value); }
        }
    }
}

/*
 * Builds one child per item through ItemsView, stacked vertically, and after each rebuild adds
 * BoxView separators between the children when ShowSeparator is on. A tap runs SelectedItemCommand
 * with the item instead of setting SelectedItem. The separator properties use the base's
 * OnLayoutChanged, so changing any of them rebuilds every child.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace IxteRia.Mobile.Controls
{
    /// <summary>
    /// Vertical list of ItemTemplate views with optional separator lines; a tapped item goes to SelectedItemCommand.
    /// </summary>
    public class RepeaterView : ItemsView
    {
        /// <summary>
        /// No callback: a new command is used from the next tap on.
        /// </summary>
        public static readonly BindableProperty SelectedItemCommandProperty = BindableProperty.Create(nameof(SelectedItemCommand), typeof(ICommand), typeof(RepeaterView), null);
        public static readonly BindableProperty ShowSeparatorProperty = BindableProperty.Create(nameof(ShowSeparator), typeof(bool), typeof(RepeaterView), false, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty SeparatorColorProperty = BindableProperty.Create(nameof(SeparatorColor), typeof(Color), typeof(RepeaterView), Color.LightGray, propertyChanged: OnLayoutChanged);
        public static readonly BindableProperty SeparatorHeightProperty = BindableProperty.Create(nameof(SeparatorHeight), typeof(double), typeof(RepeaterView), 1d, propertyChanged: OnLayoutChanged);

        public RepeaterView()
        {
            // Replaces the horizontal orientation set by the base constructor, which runs first.
            Orientation = StackOrientation.Vertical;
        }

        public ICommand SelectedItemCommand
        {
            get => (ICommand)GetValue(SelectedItemCommandProperty);
            set => SetValue(SelectedItemCommandProperty, value);
        }

        public bool ShowSeparator
        {
            get => (bool)GetValue(ShowSeparatorProperty);
            set => SetValue(ShowSeparatorProperty, value);
        }

        public Color SeparatorColor
        {
            get => (Color)GetValue(SeparatorColorProperty);
            set => SetValue(SeparatorColorProperty, value);
        }

        public double SeparatorHeight
        {
            get => (double)GetValue(SeparatorHeightProperty);
            set => SetValue(SeparatorHeightProperty, value);
        }

        protected override void Rebuild()
        {
            base.Rebuild();
            if (!ShowSeparator)
                return;
            // Going backwards keeps earlier indices valid. With three items, separators go in at 2
            // and then at 1, giving item, line, item, line, item; i > 0 means no line before the
            // first item or after the last.
            for (var i = Children.Count - 1; i > 0; i--)
                Children.Insert(i, new BoxView { HeightRequest = SeparatorHeight, Color = SeparatorColor });
        }

        protected override void OnItemTapped(object item)
        {
            // With no command, or when CanExecute is false, a tap does nothing. Taps never change
            // SelectedItem here.
            if (SelectedItemCommand?.CanExecute(item) == true)
                SelectedItemCommand.Execute(item);
        }
    }
}

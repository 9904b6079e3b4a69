using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms.StateSquid
{
    /// <summary>
    /// Grid (or attached-property host for any Grid) that shows its LoadingTemplate's view while State is Loading.
    /// </summary>
    public class StateLayout : Grid
    {
        public static readonly BindableProperty StateProperty = BindableProperty.CreateAttached("State", typeof(State), typeof(StateLayout), State.None, propertyChanged: OnChanged);
        // A StateDataTemplate, or a bare DataTemplate as DataTransferOTPView.xaml gives.
        public static readonly BindableProperty LoadingTemplateProperty = BindableProperty.CreateAttached("LoadingTemplate", typeof(object), typeof(StateLayout), null, propertyChanged: OnChanged);
        public static readonly BindableProperty FullScreenProperty = BindableProperty.CreateAttached("FullScreen", typeof(bool), typeof(StateLayout), false, propertyChanged: OnChanged);

        // The state view a layout shows now and the children it took out for it.
        private static readonly BindableProperty ShownProperty = BindableProperty.CreateAttached("Shown", typeof(Tuple<View, List<View>>), typeof(StateLayout), null);

        public static State GetState(BindableObject bindable) => (State)bindable.GetValue(StateProperty);

        public static void SetState(BindableObject bindable, State value) => bindable.SetValue(StateProperty, value);

        public static object GetLoadingTemplate(BindableObject bindable) => bindable.GetValue(LoadingTemplateProperty);

        public static void SetLoadingTemplate(BindableObject bindable, object value) => bindable.SetValue(LoadingTemplateProperty, value);

        public static bool GetFullScreen(BindableObject bindable) => (bool)bindable.GetValue(FullScreenProperty);

        public static void SetFullScreen(BindableObject bindable, bool value) => bindable.SetValue(FullScreenProperty, value);

        // With FullScreen the loading view takes the children's place, else it lies over them; any other state puts
        // the children back.
        private static void OnChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is Layout<View> layout))
                return;

            if (layout.GetValue(ShownProperty) is Tuple<View, List<View>> shown)
            {
                layout.Children.Remove(shown.Item1);
                for (var i = 0; i < shown.Item2.Count; i++)
                    layout.Children.Insert(i, shown.Item2[i]);
                layout.ClearValue(ShownProperty);
            }

            var loadingTemplate = GetLoadingTemplate(layout);
            var template = GetState(layout) != State.Loading ? null : loadingTemplate is StateDataTemplate stateTemplate ? stateTemplate.Template : loadingTemplate as DataTemplate;
            if (template == null)
                return;

            var view = (View)template.CreateContent();
            var replaced = GetFullScreen(layout) ? layout.Children.ToList() : new List<View>();
            foreach (var child in replaced)
                layout.Children.Remove(child);
            if (layout is Grid grid)
            {
                SetRowSpan(view, Math.Max(1, grid.RowDefinitions.Count));
                SetColumnSpan(view, Math.Max(1, grid.ColumnDefinitions.Count));
            }
            layout.Children.Add(view);
            layout.SetValue(ShownProperty, Tuple.Create(view, replaced));
        }
    }
}

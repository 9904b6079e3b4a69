/*
 * Adds an attached ItemTappedCommand to ListView. Setting it subscribes OnItemTapped to the list's
 * ItemTapped event, and setting it to null unsubscribes. On each tap, the command is read back
 * from the list and run with the tapped item.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace IxteRia.Mobile.Behaviors
{
    /// <summary>
    /// Attached ItemTappedCommand for a ListView: a tapped row runs the command with the row's item.
    /// </summary>
    public static class ItemTappedCommandListView
    {
        public static readonly BindableProperty ItemTappedCommandProperty = BindableProperty.CreateAttached("ItemTappedCommand", typeof(ICommand), typeof(ItemTappedCommandListView), null, propertyChanged: OnItemTappedCommandChanged);

        public static ICommand GetItemTappedCommand(BindableObject bindable)
        {
            return (ICommand)bindable.GetValue(ItemTappedCommandProperty);
        }

        public static void SetItemTappedCommand(BindableObject bindable, ICommand value)
        {
            bindable.SetValue(ItemTappedCommandProperty, value);
        }

        private static void OnItemTappedCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // On anything other than a ListView the value is stored but does nothing.
            if (!(bindable is ListView listView))
                return;
            // Removing first means repeated sets never stack handlers, and a null value leaves
            // none.
            listView.ItemTapped -= OnItemTapped;
            if (newValue != null)
                listView.ItemTapped += OnItemTapped;
        }

        private static void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The command is read at tap time, so a later rebinding takes effect without
            // resubscribing.
            var command = GetItemTappedCommand((BindableObject)sender);
            if (command?.CanExecute(e.Item) == true)
                command.Execute(e.Item);
        }
    }
}

using System;
using System.Threading.Tasks;

namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// Title, text and optional close action of the message popup.
    /// </summary>
    public class ModalPopup
    {
        public ModalPopup(string headerTitle, string description, Func<Task> extendedAction = null)
        {
            HeaderTitle = headerTitle;
            Description = description;
            ExtendedAction = extendedAction;
        }

        public string HeaderTitle { get; }

        public string Description { get; }

        /// <summary>
        /// Run after the popup closes; null when closing should only dismiss it.
        /// </summary>
        public Func<Task> ExtendedAction { get; }
    }
}

using System;
using IxteRia.Mobile.Models.Enums;

namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// One entry of the Get Help and Talk To Us menus: opens a web link or a screen.
    /// </summary>
    public class GetHelpMenuItem
    {
        public string Title { get; set; }

        public string ImageSource { get; set; }

        public WebViewLink? WebViewLink { get; set; }

        public Type ViewModelType { get; set; }
    }
}

using System;

namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// One category of the Track screen and the screen it opens.
    /// </summary>
    public class TrackModel
    {
        public string TrackName { get; set; }

        public string ImageSource { get; set; }

        public int Pending { get; set; }

        public int Solved { get; set; }

        public Type ViewModel { get; set; }
    }
}

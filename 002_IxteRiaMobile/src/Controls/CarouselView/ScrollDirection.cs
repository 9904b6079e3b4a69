namespace IxteRia.Mobile.Controls.CarouselView
{
    /// <summary>
    /// Scroll direction.
    /// </summary>
    public enum ScrollDirection
    {
        /// <summary>
        /// Direction of a carousel scroll gesture.
        /// </summary>
        Left,
        Right,
        Up,
        Down
    }
}

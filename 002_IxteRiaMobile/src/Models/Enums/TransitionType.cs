/*
 * Transition kinds; None is set to -1, so Default gets 0 and Fade gets 1.
 */
namespace IxteRia.Mobile.Models.Enums
{
    public enum TransitionType
    {
        None = -1, 
        Default, 
        Fade, 
        Flip, 
        Scale, 
        SlideFromLeft, 
        SlideFromRight, 
        SlideFromTop, 
        SlideFromBottom
    }
}

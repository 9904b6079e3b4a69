/*
 * Plain class with no base type and no members beyond an empty constructor.
 */
namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base
{
    public class SocialBundlesViewModel
    {
        public SocialBundlesViewModel()
        {
        }
    }
}

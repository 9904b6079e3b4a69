// Stand-in for the Xamarin.Forms.EasyLoading package's LoadingLayout: the attached properties, holding their values;
// the layout's own content stays shown while loading.
namespace Xamarin.Forms.EasyLoading
{
    public static class LoadingLayout
    {
        public static readonly BindableProperty IsLoadingProperty = BindableProperty.CreateAttached("IsLoading", typeof(bool), typeof(LoadingLayout), false);
        /// <summary>
        /// RepeatCount and LoadingTemplate are only stored here; the package builds its loading
        /// view from LoadingTemplate repeated RepeatCount times.
        /// </summary>
        public static readonly BindableProperty RepeatCountProperty = BindableProperty.CreateAttached("RepeatCount", typeof(int), typeof(LoadingLayout), 1);
        public static readonly BindableProperty LoadingTemplateProperty = BindableProperty.CreateAttached("LoadingTemplate", typeof(DataTemplate), typeof(LoadingLayout), null);

        public static bool GetIsLoading(BindableObject bindable) => (bool)bindable.GetValue(IsLoadingProperty);

        public static void SetIsLoading(BindableObject bindable, bool value) => bindable.SetValue(IsLoadingProperty, value);

        public static int GetRepeatCount(BindableObject bindable) => (int)bindable.GetValue(RepeatCountProperty);

        public static void SetRepeatCount(BindableObject bindable, int value) => bindable.SetValue(RepeatCountProperty, value);

        public static DataTemplate GetLoadingTemplate(BindableObject bindable) => (DataTemplate)bindable.GetValue(LoadingTemplateProperty);

        public static void SetLoadingTemplate(BindableObject bindable, DataTemplate value) => bindable.SetValue(LoadingTemplateProperty, value);
    }
}

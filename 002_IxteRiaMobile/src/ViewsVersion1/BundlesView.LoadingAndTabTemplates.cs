/*
 * Builds two views in code for BundlesView. Their bindings resolve against whatever binding
 * context each view receives. One is a Lottie loading control that is visible only while IsBusy is
 * true. The other is a tab cell that shows an item's Name inside a round frame whose colour
 * follows its IsSelected flag. Both methods return object, the shape a DataTemplate loader takes.
 */
using System.Collections.Generic;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    using Application = Xamarin.Forms.Application;

    public partial class BundlesView : ContentPage
    {
        private object LoadLoadingTemplate()
        {
            LottieLoadingControl loadingControl = new LottieLoadingControl
            {
                BackgroundColor = (Color)Application.Current.Resources["WhiteColor"],
            };

            loadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            loadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            loadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            // IsVisible binds to the same IsBusy path as IsBusyProperty, so the control hides as
            // soon as IsBusy turns false. The wait text is set once with SetValue and has no
            // binding.
            loadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            return loadingControl;
        }

        private object LoadTabTemplate()
        {
            var NameLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = (string)PlatformResource.Value(Application.Current.Resources["PrirodexBold"]),
                TextColor = (Color)Application.Current.Resources["WhiteColor"],
                FontSize = 13.2
            };
            NameLabel.SetBinding(Label.TextProperty, "Name");

            var TabFrame = new Frame
            {
                HeightRequest = 70,
                WidthRequest = 70,
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(0),
                CornerRadius = 40,
                Content = NameLabel
            };
            // BoolToSelectedConverter turns IsSelected into the frame colour. The resource indexer
            // throws if the key is absent. An entry that is not an IValueConverter becomes null
            // through as.
            TabFrame.SetBinding(VisualElement.BackgroundColorProperty, "IsSelected", converter: Application.Current.Resources["BoolToSelectedConverter"] as IValueConverter);

            // Thickness(4, 12) puts 4 on the left and right and 12 above and below each tab.
            var Stack = new StackLayout { Margin = new Thickness(4, 12) };
            Stack.Children.Add(TabFrame);

            return Stack;
        }
    }
}

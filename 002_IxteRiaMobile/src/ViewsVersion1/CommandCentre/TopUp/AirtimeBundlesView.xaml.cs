/*
 * Builds the airtime top-up page entirely in code, binding the header, number and amount pickers
 * and the Next button to view-model properties by name, with a full-screen loading template driven
 * by CurrentState.
 */
using System.Linq;
using Plugin.InputKit.Shared.Controls;
using IxteRia.Mobile.Behaviors;
using IxteRia.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.StateSquid;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AirtimeBundlesView : ContentPage
    {
        private Grid MainGrid;

        public AirtimeBundlesView()
        {
            InitializeComponent();
        }

        private static T GetResource<T>(string key)
        {
            // Lookups run while the page is constructed, so a key missing from
            // Application.Current.Resources throws before the page appears.
            return (T)PlatformResource.Value(Application.Current.Resources[key]);
        }

        private void InitializeComponent()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            this.SetBinding(TitleProperty, "Title");
            BackgroundColor = GetResource<Color>("WhiteColor");

            var mainGrid = new Grid();
            mainGrid.SetBinding(StateLayout.StateProperty, "CurrentState");
            mainGrid.SetValue(StateLayout.FullScreenProperty, true);
            var loadingTemplate = new StateDataTemplate { Template = CreateLoadingTemplate() };
            mainGrid.SetValue(StateLayout.LoadingTemplateProperty, loadingTemplate);
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Header bar
            var headerGrid = new Grid { HeightRequest = 60d };
            var barBackground = new Image
            {
                Source = "barBackgroundImage.png",
                Aspect = Aspect.AspectFill,
                BackgroundColor = GetResource<Color>("PrirodexBlue")
            };
            headerGrid.Children.Add(barBackground);

            var backImage = new Image
            {
                Source = "backArrow",
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 40d,
                HorizontalOptions = LayoutOptions.Start,
                TranslationX = 10d
            };
            var backTap = new TapGestureRecognizer();
            backTap.SetBinding(TapGestureRecognizer.CommandProperty, "BackCommand");
            backImage.GestureRecognizers.Add(backTap);
            headerGrid.Children.Add(backImage);

            var headerLabel = new Label
            {
                Text = "Airtime Top Up",
                TextColor = GetResource<Color>("WhiteColor"),
                FontSize = 16d,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            headerGrid.Children.Add(headerLabel);
            mainGrid.Children.Add(headerGrid);

            var scrollGrid = new Grid();
            Grid.SetRow(scrollGrid, 1);

            var contentGrid = new Grid { RowSpacing = 14d };
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Intro section
            var introGrid = new Grid { Padding = new Thickness(24d, 0d) };
            Grid.SetRow(introGrid, 0);
            introGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            introGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var iconFrame = new Frame
            {
                Padding = new Thickness(10d),
                HeightRequest = 60d,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 60d,
                CornerRadius = 10f,
                BackgroundColor = GetResource<Color>("PrirodexBlue"),
                Content = new Image { Source = "minutesIcon.png" }
            };
            introGrid.Children.Add(iconFrame);

            var introStack = new StackLayout { VerticalOptions = LayoutOptions.Center };
            Grid.SetColumn(introStack, 1);
            var titleLabel = new Label
            {
                FontFamily = GetResource<string>("PrirodexBold"),
                FontSize = GetResource<double>("LargerSize"),
                TextColor = GetResource<Color>("PrirodexBlue")
            };
            titleLabel.SetBinding(Label.TextProperty, "Title");
            introStack.Children.Add(titleLabel);
            var subtitleLabel = new Label
            {
                Text = " Securely purchase airtime from your mobile device",
                TextColor = GetResource<Color>("PrirodexBlue")
            };
            introStack.Children.Add(subtitleLabel);
            introGrid.Children.Add(introStack);
            contentGrid.Children.Add(introGrid);

            var scrollView = new ScrollView();
            Grid.SetRow(scrollView, 1);

            var formGrid = new Grid();
            formGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            formGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            formGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            formGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Purchase summary
            var summaryPanel = new PancakeView
            {
                BackgroundColor = GetResource<Color>("TopUpFrameBlue"),
                IsClippedToBounds = true,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 80d
            };
            Grid.SetRow(summaryPanel, 0);
            var summaryStack = new StackLayout { Padding = new Thickness(20d) };
            summaryStack.Children.Add(new Label
            {
                Text = "You're about to purchase :",
                TextColor = GetResource<Color>("WhiteColor")
            });
            summaryStack.Children.Add(new Label
            {
                Text = "Airtime",
                HorizontalOptions = LayoutOptions.Center,
                FontSize = GetResource<double>("LargeSize"),
                FontFamily = GetResource<string>("PrirodexBold"),
                TextColor = GetResource<Color>("WhiteColor")
            });
            summaryPanel.Content = summaryStack;
            formGrid.Children.Add(summaryPanel);

            // Mobile number section
            var numberStack = new StackLayout
            {
                Padding = new Thickness(15d),
                Margin = new Thickness(0d)
            };
            Grid.SetRow(numberStack, 1);

            var numberHeading = new PancakeView
            {
                HeightRequest = 30d,
                BackgroundColor = GetResource<Color>("HeadingBlue"),
                CornerRadius = new CornerRadius(50d),
                Content = new Label
                {
                    Margin = new Thickness(6d),
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = "Mobile Number ",
                    FontFamily = GetResource<string>("PrirodexBold"),
                    FontSize = GetResource<double>("MidMediumSize"),
                    TextColor = GetResource<Color>("PrirodexBlue")
                }
            };
            numberStack.Children.Add(numberHeading);

            var numbersGroup = new RadioButtonGroupView();
            numbersGroup.SetBinding(IsVisibleProperty, "NumberFrame");
            numbersGroup.SetBinding(BindableLayout.ItemsSourceProperty, "Numbers", BindingMode.TwoWay);
            BindableLayout.SetItemTemplate(numbersGroup, CreateNumberTemplate());
            numberStack.Children.Add(numbersGroup);

            var numberEntry = new CustomEntry
            {
                HeightRequest = 35d,
                FontSize = GetResource<double>("MidMediumSize"),
                Keyboard = Keyboard.Numeric,
                Placeholder = "Please Enter Number",
                VerticalOptions = LayoutOptions.Center,
                PlaceholderColor = GetResource<Color>("WhiteColor")
            };
            numberEntry.SetBinding(IsVisibleProperty, "NumberEntry");
            numberEntry.SetBinding(Entry.TextProperty, "MobileNumber.Value", BindingMode.TwoWay);
            numberEntry.Behaviors.Add(new MaskedBehavior { Mask = "(XXX) XXX XXXX" });
            numberStack.Children.Add(numberEntry);

            var numberLabelGrid = new Grid();
            numberLabelGrid.SetBinding(IsVisibleProperty, "NumberLabel");
            numberLabelGrid.Children.Add(new CustomEntry
            {
                HeightRequest = 35d,
                TranslationX = -5d
            });
            var numberEnteredLabel = new Label
            {
                FontSize = GetResource<double>("MidMediumSize"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = GetResource<Color>("WhiteColor")
            };
            numberEnteredLabel.SetBinding(Label.TextProperty, "NumberEntered", BindingMode.TwoWay);
            numberLabelGrid.Children.Add(numberEnteredLabel);
            numberStack.Children.Add(numberLabelGrid);
            formGrid.Children.Add(numberStack);

            // Amount section
            var amountOuterStack = new StackLayout { TranslationY = -20d };
            Grid.SetRow(amountOuterStack, 2);
            var amountStack = new StackLayout
            {
                Padding = new Thickness(15d),
                Margin = new Thickness(0d)
            };
            Grid.SetRow(amountStack, 2);

            var amountHeading = new PancakeView
            {
                HeightRequest = 30d,
                BackgroundColor = GetResource<Color>("HeadingBlue"),
                CornerRadius = new CornerRadius(50d),
                Content = new Label
                {
                    Margin = new Thickness(6d),
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = "Amount ",
                    FontFamily = GetResource<string>("PrirodexBold"),
                    FontSize = GetResource<double>("MidMediumSize"),
                    TextColor = GetResource<Color>("PrirodexBlue")
                }
            };
            amountStack.Children.Add(amountHeading);

            var amountsGroup = new RadioButtonGroupView
            {
                Padding = new Thickness(6d),
                BackgroundColor = GetResource<Color>("WhiteColor")
            };
            amountsGroup.SetBinding(BindableLayout.ItemsSourceProperty, "Amounts", BindingMode.TwoWay);
            BindableLayout.SetItemTemplate(amountsGroup, new DataTemplate(new AmountRowTemplate { parentValues = new object[] { this } }.LoadDataTemplate));
            amountStack.Children.Add(amountsGroup);
            amountOuterStack.Children.Add(amountStack);
            formGrid.Children.Add(amountOuterStack);

            // Next button
            var buttonGrid = new Grid();
            Grid.SetRow(buttonGrid, 3);
            var nextButton = new Button
            {
                Margin = new Thickness(0d, 6d),
                Text = "Next",
                BorderWidth = 1d,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BorderColor = GetResource<Color>("TopUpFrameBlue")
            };
            nextButton.SetBinding(Button.CommandProperty, "NextCommand");
            nextButton.SetBinding(Button.TextColorProperty, "ColorText");
            nextButton.SetBinding(BackgroundColorProperty, "Color");
            buttonGrid.Children.Add(nextButton);
            formGrid.Children.Add(buttonGrid);

            scrollView.Content = formGrid;
            contentGrid.Children.Add(scrollView);
            scrollGrid.Children.Add(contentGrid);
            mainGrid.Children.Add(scrollGrid);

            MainGrid = mainGrid;
            Xamarin.Forms.Internals.INameScope names = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, names);
            names.RegisterName("MainGrid", mainGrid);
            names.RegisterName("AirtimeBundlesContentPage", this);

            Content = mainGrid;
        }
    }
}

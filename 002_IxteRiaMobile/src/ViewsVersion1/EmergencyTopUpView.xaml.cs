/*
 * Builds the emergency top-up page in code rather than XAML: a header bar, then a scroll view over
 * a grid of six auto-height rows for the intro, request banner, top-up type radios, amount
 * options, terms checkbox and action buttons. Every interactive control binds by path to the
 * page's BindingContext (CurrentState, MainList, IsChecked and the commands), so behavior lives
 * there. All colors, sizes, fonts and styles come through FromResources, which needs
 * Application.Current's resources loaded first.
 */
using System;
using IxteRia.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.StateSquid;
using Xamarin.Forms.Xaml;
using InputRadioButton = Plugin.InputKit.Shared.Controls.RadioButton;
using InputRadioButtonGroupView = Plugin.InputKit.Shared.Controls.RadioButtonGroupView;

namespace IxteRia.Mobile.ViewsVersion1
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmergencyTopUpView : ContentPage
    {
        private ScrollView ScrollView;
        private StackLayout MainStacklayout;

        /// <summary>
        /// Content is assigned only at the end, after the whole tree is built.
        /// </summary>
        private void InitializeComponent()
        {
            Title = "Emergency TopUp";
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = FromResources<Color>("WhiteColor");

            var rootGrid = new Grid { BackgroundColor = FromResources<Color>("WhiteColor") };
            rootGrid.SetBinding(StateLayout.StateProperty, "CurrentState");
            rootGrid.SetValue(StateLayout.FullScreenProperty, true);
            rootGrid.SetValue(StateLayout.LoadingTemplateProperty, new StateDataTemplate { Template = LoadingTemplate });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(55) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            // Header bar
            var headerGrid = new Grid { HeightRequest = 60 };
            headerGrid.Children.Add(new Image { Source = "barBackgroundImage.png", Aspect = Aspect.AspectFill });
            var backImage = new Image
            {
                Source = "backArrow",
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.Start,
                TranslationX = 10
            };
            var backTap = new TapGestureRecognizer();
            backTap.SetBinding(TapGestureRecognizer.CommandProperty, "BackCommand");
            backImage.GestureRecognizers.Add(backTap);
            headerGrid.Children.Add(backImage);
            headerGrid.Children.Add(new Label
            {
                Text = "Emergency Top Up",
                TextColor = FromResources<Color>("WhiteColor"),
                FontSize = 16,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            });
            rootGrid.Children.Add(headerGrid);

            var contentGrid = new Grid();
            Grid.SetRow(contentGrid, 1);
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            ScrollView = new ScrollView();
            Grid.SetRow(ScrollView, 1);

            var scrollGrid = new Grid();
            for (int row = 0; row < 6; row++)
            {
                scrollGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            // Introduction
            var introGrid = new Grid { Padding = new Thickness(24, 18, 2, 4) };
            Grid.SetRow(introGrid, 0);
            introGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            introGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            introGrid.Children.Add(new Frame
            {
                Padding = new Thickness(0),
                HeightRequest = FromResources<double>("FrameHeight"),
                Margin = new Thickness(0),
                WidthRequest = FromResources<double>("FrameWidth"),
                CornerRadius = 30f,
                BackgroundColor = FromResources<Color>("PrirodexBlue"),
                Content = new Image { Source = "emergencyTopUp2.png" }
            });
            var introStack = new StackLayout { Margin = new Thickness(0), Padding = new Thickness(0) };
            Grid.SetColumn(introStack, 1);
            introStack.Children.Add(new Label
            {
                Text = "Emergency Top Up",
                FontFamily = FromResources<string>("PrirodexBold"),
                FontSize = FromResources<double>("LargerSize"),
                TextColor = FromResources<Color>("PrirodexBlue")
            });
            var introText = new FormattedString();
            introText.Spans.Add(new Span { Text = "Get airtime/data and pay on your next recharge." });
            introText.Spans.Add(new Span { Text = " Each emergency top up will cost you R1 service fee." });
            introStack.Children.Add(new Label
            {
                TextColor = FromResources<Color>("PrirodexBlue"),
                FormattedText = introText
            });
            introGrid.Children.Add(introStack);
            scrollGrid.Children.Add(introGrid);

            // Request banner
            var requestBanner = new PancakeView
            {
                BackgroundColor = FromResources<Color>("PrirodexBlue"),
                IsClippedToBounds = true,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 80
            };
            Grid.SetRow(requestBanner, 1);
            var requestStack = new StackLayout { Padding = new Thickness(20) };
            requestStack.Children.Add(new Label
            {
                Text = "You're about to request :",
                TextColor = FromResources<Color>("WhiteColor")
            });
            requestStack.Children.Add(new Label
            {
                Text = "Emergency Top Up",
                HorizontalOptions = LayoutOptions.Center,
                FontSize = FromResources<double>("LargeSize"),
                FontFamily = FromResources<string>("PrirodexBold"),
                TextColor = FromResources<Color>("WhiteColor")
            });
            requestBanner.Content = requestStack;
            scrollGrid.Children.Add(requestBanner);

            // Top up type
            MainStacklayout = new StackLayout { Padding = new Thickness(15) };
            Grid.SetRow(MainStacklayout, 2);
            MainStacklayout.Children.Add(CreateHeading("Top Up Type"));
            var typeGrid = new Grid();
            typeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            typeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            typeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var typeGroup = new InputRadioButtonGroupView();
            var airtimeButton = CreateTypeButton("Airtime", "AirtimeCommand", 0);
            airtimeButton.IsChecked = true;
            typeGroup.Children.Add(airtimeButton);
            typeGroup.Children.Add(CreateTypeButton("Data", "DataCommand", 1));
            typeGroup.Children.Add(CreateTypeButton("FreeMe", "FreeCommand", 2));
            typeGrid.Children.Add(typeGroup);
            MainStacklayout.Children.Add(typeGrid);
            scrollGrid.Children.Add(MainStacklayout);

            // Amounts
            var amountStack = new StackLayout
            {
                Padding = new Thickness(15),
                Margin = new Thickness(0),
                TranslationY = -20
            };
            Grid.SetRow(amountStack, 3);
            amountStack.Children.Add(CreateHeading("Amounts"));
            var amountGroup = new InputRadioButtonGroupView
            {
                Padding = new Thickness(6),
                BackgroundColor = FromResources<Color>("WhiteColor")
            };
            amountGroup.SetBinding(BindableLayout.ItemsSourceProperty, "MainList");
            BindableLayout.SetItemTemplate(amountGroup, AmountOptionTemplate);
            amountStack.Children.Add(amountGroup);
            scrollGrid.Children.Add(amountStack);

            // Terms and conditions
            var termsStack = new StackLayout
            {
                Padding = new Thickness(20, 0),
                Margin = new Thickness(0, 0, 0, 3),
                TranslationY = -10,
                Spacing = 15,
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(termsStack, 4);
            var termsCheckBox = new CheckBox
            {
                Color = FromResources<Color>("PrirodexBlue"),
                TranslationY = -7
            };
            termsCheckBox.SetBinding(CheckBox.IsCheckedProperty, "IsChecked", BindingMode.TwoWay);
            termsStack.Children.Add(termsCheckBox);
            var termsText = new FormattedString();
            termsText.Spans.Add(new Span
            {
                Text = "I have read and understood the ",
                TextColor = FromResources<Color>("PrirodexBodyGrey")
            });
            var termsLink = new Span
            {
                Text = " Terms and Conditions",
                TextColor = FromResources<Color>("PrirodexBlue"),
                TextDecorations = TextDecorations.Underline
            };
            var termsTap = new TapGestureRecognizer();
            termsTap.SetBinding(TapGestureRecognizer.CommandProperty, "PrirodexWebCommand");
            termsLink.GestureRecognizers.Add(termsTap);
            termsText.Spans.Add(termsLink);
            termsStack.Children.Add(new Label { TranslationX = -10, FormattedText = termsText });
            scrollGrid.Children.Add(termsStack);

            // Actions
            var buttonGrid = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                TranslationY = -32
            };
            Grid.SetRow(buttonGrid, 5);
            var buttonStack = new StackLayout();
            var topUpButton = new Button { Text = "Top Up" };
            topUpButton.SetBinding(Button.CommandProperty, "BuyCommand");
            buttonStack.Children.Add(topUpButton);
            var historyButton = new Button
            {
                Text = "View Top Up History",
                Style = FromResources<Style>("BaseButtonStyle"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BorderColor = FromResources<Color>("FrameBlue"),
                BorderWidth = 1,
                BackgroundColor = FromResources<Color>("WhiteColor"),
                TextColor = FromResources<Color>("FrameBlue")
            };
            historyButton.SetBinding(Button.CommandProperty, "HistoryCommand");
            buttonStack.Children.Add(historyButton);
            buttonGrid.Children.Add(buttonStack);
            scrollGrid.Children.Add(buttonGrid);

            ScrollView.Content = scrollGrid;
            contentGrid.Children.Add(ScrollView);
            rootGrid.Children.Add(contentGrid);
            Content = rootGrid;
        }

        private static PancakeView CreateHeading(string text)
        {
            // The corner radius of 50 exceeds the height of 30, so both ends come out fully
            // rounded.
            return new PancakeView
            {
                HeightRequest = 30,
                BackgroundColor = FromResources<Color>("HeadingBlue"),
                CornerRadius = new CornerRadius(50),
                Content = new Label
                {
                    Margin = new Thickness(6),
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = text,
                    FontFamily = FromResources<string>("PrirodexBold"),
                    FontSize = FromResources<double>("MidMediumSize"),
                    TextColor = FromResources<Color>("PrirodexBlue")
                }
            };
        }

        private static InputRadioButton CreateTypeButton(string text, string commandPath, int row)
        {
            var button = new InputRadioButton
            {
                Padding = new Thickness(6),
                Text = text,
                FontFamily = FromResources<string>("PrirodexBold"),
                TextColor = FromResources<Color>("RadioButtonGray"),
                TextFontSize = FromResources<double>("MidMediumSize"),
                HeightRequest = 20,
                Color = FromResources<Color>("PrirodexBlue"),
                CircleColor = FromResources<Color>("PrirodexBodyGrey"),
                WidthRequest = 20
            };
            Grid.SetRow(button, row);
            // The path resolves against the inherited BindingContext; for example, "DataCommand"
            // runs when Data is clicked.
            button.SetBinding(InputRadioButton.ClickCommandProperty, commandPath);
            return button;
        }

        private static T FromResources<T>(string key)
        {
            // A missing key makes the dictionary indexer throw, and a stored value of another type
            // makes the cast throw.
            return (T)PlatformResource.Value(Application.Current.Resources[key]);
        }
    }
}

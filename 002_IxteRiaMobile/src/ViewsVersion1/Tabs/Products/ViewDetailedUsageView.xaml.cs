/*
 * Builds the balances page in code: a header with a back arrow, a four-tab strip, and two grids
 * that share row 1, one for usage per tab and one for airtime balances. Commands, visibility flags
 * and data all bind to paths on the page's BindingContext, which picks the visible grid and the
 * highlighted tab.
 */
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.Controls.XamlControls;
using Xamarin.Forms;
using Xamarin.Forms.StateSquid;
using Xamarin.Forms.Xaml;

using PancakeView = Xamarin.Forms.PancakeView.PancakeView;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.Products
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewDetailedUsageView : ContentPage
    {
        private Button BuyButton;

        public ViewDetailedUsageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both local styles must be added to Resources before CreateTab runs, because CreateTab
        /// fetches them through FindResource.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            Resources = resources;

            var tabTextStyle = new Style(typeof(Label));
            tabTextStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("PrirodexBlue") });
            tabTextStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = FindResource("MediumSize") });
            tabTextStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            tabTextStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            tabTextStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            resources.Add("TabTextStyle", tabTextStyle);

            var selectedTabStyle = new Style(typeof(BoxView));
            selectedTabStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = FindResource("PrirodexBlue") });
            selectedTabStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.EndAndExpand });
            selectedTabStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 5d });
            selectedTabStyle.Setters.Add(new Setter { Property = BoxView.CornerRadiusProperty, Value = new CornerRadius(2) });
            selectedTabStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(12, 5, 0, 0) });
            resources.Add("SelectedTabStyle", selectedTabStyle);

            NavigationPage.SetHasNavigationBar(this, false);
            Title = "View Balances";

            var root = new Grid { RowSpacing = 0 };
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(55) });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var header = new Grid { HeightRequest = 60, Margin = new Thickness(0) };
            header.Children.Add(new Image
            {
                Source = "barBackgroundImage.png",
                Aspect = Aspect.AspectFill,
                BackgroundColor = (Color)FindResource("PrirodexBlue")
            });

            var backArrow = new Image
            {
                Source = "backArrow",
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.Start,
                TranslationX = 10
            };
            var backTap = new TapGestureRecognizer();
            backTap.SetBinding(TapGestureRecognizer.CommandProperty, "BackCommand");
            backArrow.GestureRecognizers.Add(backTap);
            header.Children.Add(backArrow);

            header.Children.Add(new Label
            {
                Text = "View Balances",
                TextColor = (Color)FindResource("WhiteColor"),
                FontSize = 16,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            });
            root.Children.Add(header);

            var scrollView = new ScrollView { Margin = new Thickness(0) };
            Grid.SetRow(scrollView, 1);

            var content = new Grid();
            content.SetBinding(StateLayout.StateProperty, "CurrentState");
            content.SetValue(StateLayout.FullScreenProperty, true);
            content.SetValue(StateLayout.LoadingTemplateProperty, new StateDataTemplate { Template = CreateLoadingTemplate() });
            content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var tabs = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0),
                ColumnSpacing = 0,
                RowSpacing = 0,
                BackgroundColor = (Color)FindResource("PrirodexBackgroundDarkGrey")
            };
            Grid.SetRow(tabs, 0);
            tabs.ColumnDefinitions.Add(new ColumnDefinition());
            tabs.ColumnDefinitions.Add(new ColumnDefinition());
            tabs.ColumnDefinitions.Add(new ColumnDefinition());
            tabs.ColumnDefinitions.Add(new ColumnDefinition());
            tabs.Children.Add(CreateTab(0, "DataCommand", "Data", "Data"));
            tabs.Children.Add(CreateTab(1, "VoiceCommand", "Voice", "Minutes"));
            tabs.Children.Add(CreateTab(2, "SMSCommand", "SMS", "SMS"));
            tabs.Children.Add(CreateTab(3, "AirtimeCommand", "Airtime", "Airtime"));
            content.Children.Add(tabs);

            var usageGrid = new Grid();
            Grid.SetRow(usageGrid, 1);
            usageGrid.SetBinding(IsVisibleProperty, "UsageGridVisible");
            var usageTemplate = new ViewDetailedUsageDataTemplate();
            // The page is the binding source, so the buy command resolves against the page's
            // BindingContext instead of the template's own BindingContext, which is bound to Usage.
            usageTemplate.SetBinding(ViewDetailedUsageDataTemplate.BuyCommandProperty, new Binding("BindingContext.GotoBuyBundlesCommand", source: this));
            usageTemplate.SetBinding(BindingContextProperty, "Usage");
            usageGrid.Children.Add(usageTemplate);
            content.Children.Add(usageGrid);

            var balancesGrid = new Grid();
            balancesGrid.SetBinding(IsVisibleProperty, "BalancesGridVisible");
            Grid.SetRow(balancesGrid, 1);
            balancesGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            balancesGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var summaryGrid = new Grid();
            Grid.SetRow(summaryGrid, 0);
            summaryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            summaryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            summaryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var titleLayout = new StackLayout { Padding = new Thickness(12) };
            Grid.SetRow(titleLayout, 0);
            titleLayout.Children.Add(new Label
            {
                Text = "Detailed Balances",
                FontSize = (double)FindResource("LargeSize"),
                FontFamily = (string)FindResource("PrirodexBold"),
                TextColor = (Color)FindResource("PrirodexBlue")
            });
            summaryGrid.Children.Add(titleLayout);

            var chart = new EmptyRingChart();
            Grid.SetRow(chart, 1);
            chart.SetValue(EmptyRingChart.IsAnimatedProperty, true);
            chart.SetBinding(EmptyRingChart.ValueProperty, "AirtimeAmount");
            chart.ValueColor = (Color)FindResource("DonutGreen");
            chart.BackColor = (Color)FindResource("DonutGreen");
            chart.HeightRequest = (double)FindResource("UsageChartHeight");
            chart.WidthRequest = 10;
            summaryGrid.Children.Add(chart);

            var buttonLayout = new StackLayout { Spacing = 15 };
            Grid.SetRow(buttonLayout, 2);
            BuyButton = new Button
            {
                Style = (Style)FindResource("BaseButtonStyle"),
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 150,
                HeightRequest = 35,
                Padding = new Thickness(0),
                Text = "TOP UP NOW"
            };
            BuyButton.SetBinding(Button.CommandProperty, "GotoAirtimeTopUpCommand");
            BuyButton.BackgroundColor = (Color)FindResource("PrirodexBlue");
            buttonLayout.Children.Add(BuyButton);
            summaryGrid.Children.Add(buttonLayout);
            balancesGrid.Children.Add(summaryGrid);

            var listGrid = new Grid();
            Grid.SetRow(listGrid, 1);
            listGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var background = new StackLayout { Spacing = 0 };
            Grid.SetRow(background, 0);
            background.Children.Add(new PancakeView
            {
                BackgroundGradientStartColor = (Color)FindResource("PrirodexBlue"),
                BackgroundGradientEndColor = Color.FromHex("#36A8D8"),
                IsClippedToBounds = true,
                HeightRequest = 200
            });
            background.Children.Add(new PancakeView
            {
                BackgroundGradientStartColor = Color.FromHex("#36A8D8"),
                BackgroundGradientEndColor = Color.FromHex("#50BBE1"),
                IsClippedToBounds = true,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            });
            listGrid.Children.Add(background);

            var balancesContainer = new Grid();
            balancesContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            balancesContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var balancesList = new StackLayout { Margin = new Thickness(0), Padding = new Thickness(0) };
            balancesList.SetBinding(BindableLayout.ItemsSourceProperty, "Balances");
            Grid.SetRow(balancesList, 1);
            BindableLayout.SetItemTemplate(balancesList, CreateBalanceTemplate());
            balancesContainer.Children.Add(balancesList);
            listGrid.Children.Add(balancesContainer);
            balancesGrid.Children.Add(listGrid);
            content.Children.Add(balancesGrid);

            scrollView.Content = content;
            root.Children.Add(scrollView);

            Content = root;
        }

        /// <summary>
        /// Builds one tab in the given column: tapping runs commandPath, and selectedPath shows the
        /// indicator bar; column 1, for example, binds VoiceCommand and Voice but displays Minutes.
        /// </summary>
        private View CreateTab(int column, string commandPath, string selectedPath, string text)
        {
            var tab = new Grid();
            Grid.SetColumn(tab, column);

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            tab.GestureRecognizers.Add(tap);

            var indicator = new BoxView();
            indicator.SetBinding(IsVisibleProperty, selectedPath);
            indicator.Style = (Style)FindResource("SelectedTabStyle");
            tab.Children.Add(indicator);

            var label = new Label
            {
                Text = text,
                FontFamily = (string)FindResource("PrirodexBold"),
                Style = (Style)FindResource("TabTextStyle")
            };
            var trigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding(selectedPath),
                Value = "true"
            };
            trigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("PrirodexBlue") });
            label.Triggers.Add(trigger);
            tab.Children.Add(label);

            return tab;
        }

        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // Keys not found locally fall back to the application resources, whose indexer throws
            // if the key is missing there too.
            return PlatformResource.Value(Application.Current.Resources[key]);
        }
    }
}

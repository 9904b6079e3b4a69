/*
 * Builds the bundles page in code: a state grid bound to CurrentState that shows a loading view, a
 * header whose back arrow runs BackCommand, a horizontal strip of prepaid tabs, and a scrolling
 * details area with bundle types, bundles and a Next button. The Resource helper looks in the
 * page's own resources before the application's. Row templates are small nested classes that keep
 * a reference to the page and build a row each time their data template is loaded.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.StateSquid;

namespace IxteRia.Mobile.ViewsVersion1 {
    public partial class BundlesView : global::Xamarin.Forms.ContentPage {
        /// <summary>
        /// The binding context of this view is used by bundle rows to reach page-level commands.
        /// </summary>
        private global::IxteRia.Mobile.Controls.CustomScrollView ScrollView;
        private PancakeView PancakePopUp;
        private global::Xamarin.Forms.ScrollView mainScrollView;
        private Label titleLabel;
        private global::Plugin.InputKit.Shared.Controls.RadioButtonGroupView buttongroupView;

        /// <summary>
        /// Named elements are stored in the fields before any template loads, because bundle rows
        /// read the ScrollView field when they are created.
        /// </summary>
        private void InitializeComponent() {
            object Resource(string key) => Resources.TryGetValue(key, out var value) ? value : PlatformResource.Value(Application.Current.Resources[key]);

            var prepaidScrollView = new global::IxteRia.Mobile.Controls.CustomScrollView();
            var pancakePopUp = new PancakeView();
            var mainScrollView = new global::Xamarin.Forms.ScrollView();
            var bundleTitleLabel = new Label();
            var bundleTypesGroup = new global::Plugin.InputKit.Shared.Controls.RadioButtonGroupView();

            var nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            void RegisterName(string name, Element element) {
                ((INameScope)nameScope).RegisterName(name, element);
                if (element.StyleId == null)
                    element.StyleId = name;
            }
            RegisterName("ScrollView", prepaidScrollView);
            RegisterName("PancakePopUp", pancakePopUp);
            RegisterName("mainScrollView", mainScrollView);
            RegisterName("titleLabel", bundleTitleLabel);
            RegisterName("buttongroupView", bundleTypesGroup);
            this.ScrollView = prepaidScrollView;
            this.PancakePopUp = pancakePopUp;
            this.mainScrollView = mainScrollView;
            this.titleLabel = bundleTitleLabel;
            this.buttongroupView = bundleTypesGroup;

            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = (Color)Resource("WhiteColor");

            var messageDataTemplate = new DataTemplate();
            ((IDataTemplate)messageDataTemplate).LoadTemplate = new UnavailableRowTemplate { root = this }.LoadDataTemplate;
            Resources.Add("MessageDataTemplate", messageDataTemplate);
            var radioButtonDataTemplate = new DataTemplate();
            ((IDataTemplate)radioButtonDataTemplate).LoadTemplate = new BundleRowTemplate { root = this }.LoadDataTemplate;
            Resources.Add("RadioButtonDataTemplate", radioButtonDataTemplate);
            var bundleDataTemplateSelector = new global::IxteRia.Mobile.Controls.Templates.BundleDataTemplateSelector();
            bundleDataTemplateSelector.MessageDataTemplate = (DataTemplate)Resource("MessageDataTemplate");
            bundleDataTemplateSelector.RadioDataTemplate = (DataTemplate)Resource("RadioButtonDataTemplate");
            Resources.Add("BundleDataTemplateSelector", bundleDataTemplateSelector);

            var stateGrid = new Grid();
            stateGrid.SetBinding(StateLayout.StateProperty, "CurrentState");
            stateGrid.BackgroundColor = (Color)Resource("WhiteColor");
            stateGrid.SetValue(StateLayout.FullScreenProperty, true);
            var loadingDataTemplate = new DataTemplate();
            var loadingStateTemplate = new StateDataTemplate();
            ((IDataTemplate)loadingDataTemplate).LoadTemplate = new LoadingViewTemplate { root = this }.LoadDataTemplate;
            loadingStateTemplate.Template = loadingDataTemplate;
            stateGrid.SetValue(StateLayout.LoadingTemplateProperty, loadingStateTemplate);
            stateGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(55) });
            stateGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var headerGrid = new Grid { HeightRequest = 60 };
            var barImage = new Image();
            barImage.Source = "barBackgroundImage.png";
            barImage.Aspect = Aspect.AspectFill;
            barImage.BackgroundColor = (Color)Resource("PrirodexBlue");
            headerGrid.Children.Add(barImage);
            var backButton = new Image();
            backButton.Source = "backArrow";
            backButton.VerticalOptions = LayoutOptions.Center;
            backButton.HeightRequest = 40;
            backButton.HorizontalOptions = LayoutOptions.Start;
            backButton.TranslationX = 10;
            var backTapGesture = new TapGestureRecognizer();
            backTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "BackCommand");
            backButton.GestureRecognizers.Add(backTapGesture);
            headerGrid.Children.Add(backButton);
            var headerLabel = new Label();
            headerLabel.Text = "Bundles Main Menu";
            headerLabel.TextColor = (Color)Resource("WhiteColor");
            headerLabel.FontSize = 16;
            headerLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            headerLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            headerGrid.Children.Add(headerLabel);
            stateGrid.Children.Add(headerGrid);

            var bodyGrid = new Grid();
            Grid.SetRow(bodyGrid, 1);
            var contentGrid = new Grid();
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            Grid.SetRow(prepaidScrollView, 0);
            prepaidScrollView.Orientation = ScrollOrientation.Horizontal;
            prepaidScrollView.SetValue(global::IxteRia.Mobile.Controls.CustomScrollView.IsHorizontalScrollbarEnabledProperty, true);
            prepaidScrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Always;
            var prepaidItemsView = new global::IxteRia.Mobile.Controls.ItemsView();
            prepaidItemsView.SetBinding(global::IxteRia.Mobile.Controls.ItemsView.ItemsSourceProperty, "Prepaids", BindingMode.TwoWay);
            prepaidItemsView.HorizontalOptions = LayoutOptions.StartAndExpand;
            prepaidItemsView.SetBinding(global::IxteRia.Mobile.Controls.ItemsView.SelectedItemProperty, "SelectedPrepaid", BindingMode.TwoWay);
            prepaidItemsView.Margin = new Thickness(11, 0, 0, 0);
            var prepaidItemTemplate = new DataTemplate();
            ((IDataTemplate)prepaidItemTemplate).LoadTemplate = new CategoryTabTemplate { root = this }.LoadDataTemplate;
            prepaidItemsView.SetValue(global::IxteRia.Mobile.Controls.ItemsView.ItemTemplateProperty, prepaidItemTemplate);
            var selectionBehavior = new global::IxteRia.Mobile.Behaviors.EventToCommandBehavior();
            selectionBehavior.SetValue(global::IxteRia.Mobile.Behaviors.EventToCommandBehavior.EventNameProperty, "SelectedItemChanged");
            selectionBehavior.SetBinding(global::IxteRia.Mobile.Behaviors.EventToCommandBehavior.CommandProperty, new Binding("BindingContext.ChangeSelectedPrepaidCommand", source: prepaidScrollView));
            selectionBehavior.SetBinding(global::IxteRia.Mobile.Behaviors.EventToCommandBehavior.CommandParameterProperty, new Binding("BindingContext.SelectedPrepaid", source: prepaidScrollView));
            prepaidItemsView.Behaviors.Add(selectionBehavior);
            prepaidScrollView.Content = prepaidItemsView;
            contentGrid.Children.Add(prepaidScrollView);

            pancakePopUp.HeightRequest = 20;
            pancakePopUp.WidthRequest = 200;
            pancakePopUp.BackgroundColor = (Color)Resource("PrirodexBlue");
            pancakePopUp.SetValue(PancakeView.CornerRadiusProperty, new CornerRadius(25));
            Grid.SetRow(pancakePopUp, 0);
            pancakePopUp.HorizontalOptions = LayoutOptions.CenterAndExpand;
            pancakePopUp.VerticalOptions = LayoutOptions.StartAndExpand;
            var swipeLabel = new Label();
            swipeLabel.Text = "Swipe >> for more options";
            swipeLabel.TextColor = (Color)Resource("WhiteColor");
            swipeLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            pancakePopUp.Content = swipeLabel;
            contentGrid.Children.Add(pancakePopUp);

            Grid.SetRow(mainScrollView, 1);
            var detailsGrid = new Grid();
            detailsGrid.Padding = new Thickness(0);
            detailsGrid.RowSpacing = 24;
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var titleStack = new StackLayout();
            titleStack.BackgroundColor = (Color)Resource("PrirodexBlue");
            titleStack.Padding = new Thickness(12);
            bundleTitleLabel.SetBinding(Label.TextProperty, "SelectedPrepaid.Title");
            bundleTitleLabel.FontFamily = (string)Resource("PrirodexBold");
            bundleTitleLabel.FontSize = (double)Resource("LargerSize");
            bundleTitleLabel.TextColor = (Color)Resource("WhiteColor");
            titleStack.Children.Add(bundleTitleLabel);
            var descriptionLabel = new Label();
            descriptionLabel.Margin = new Thickness(0, 6);
            descriptionLabel.VerticalTextAlignment = TextAlignment.Center;
            descriptionLabel.FontFamily = (string)Resource("PrirodexBold");
            descriptionLabel.FontSize = (double)Resource("MidMediumSize");
            descriptionLabel.TextColor = (Color)Resource("WhiteColor");
            descriptionLabel.SetBinding(Label.TextProperty, "SelectedPrepaid.BundleDescription");
            titleStack.Children.Add(descriptionLabel);
            detailsGrid.Children.Add(titleStack);

            var bundleTypesStack = new StackLayout();
            bundleTypesStack.Padding = new Thickness(0);
            bundleTypesStack.Margin = new Thickness(12, 12, 12, 0);
            Grid.SetRow(bundleTypesStack, 1);
            bundleTypesStack.BackgroundColor = Color.White;
            var bundleTypesHeader = new PancakeView();
            bundleTypesHeader.BackgroundColor = (Color)Resource("HeadingBlue");
            bundleTypesHeader.SetValue(PancakeView.CornerRadiusProperty, new CornerRadius(30));
            bundleTypesHeader.HeightRequest = 33;
            bundleTypesHeader.Padding = new Thickness(0);
            var bundleTypesLabel = new Label();
            bundleTypesLabel.Margin = new Thickness(6);
            bundleTypesLabel.VerticalTextAlignment = TextAlignment.Center;
            bundleTypesLabel.Text = "Bundle Types";
            bundleTypesLabel.FontSize = (double)Resource("MediumSize");
            bundleTypesLabel.TextColor = (Color)Resource("PrirodexBlue");
            bundleTypesHeader.Content = bundleTypesLabel;
            bundleTypesStack.Children.Add(bundleTypesHeader);
            bundleTypesGroup.Padding = new Thickness(6);
            bundleTypesGroup.BackgroundColor = (Color)Resource("WhiteColor");
            bundleTypesGroup.SetBinding(BindableLayout.ItemsSourceProperty, "BundleTypes", BindingMode.TwoWay);
            var bundleTypeItemTemplate = new DataTemplate();
            ((IDataTemplate)bundleTypeItemTemplate).LoadTemplate = new BundleTypeRowTemplate { root = this }.LoadDataTemplate;
            BindableLayout.SetItemTemplate(bundleTypesGroup, bundleTypeItemTemplate);
            bundleTypesStack.Children.Add(bundleTypesGroup);
            detailsGrid.Children.Add(bundleTypesStack);

            var bundlesStack = new StackLayout();
            bundlesStack.Padding = new Thickness(0);
            bundlesStack.Margin = new Thickness(12, 0, 12, 0);
            Grid.SetRow(bundlesStack, 2);
            var bundlesHeader = new PancakeView();
            bundlesHeader.BackgroundColor = (Color)Resource("HeadingBlue");
            bundlesHeader.SetValue(PancakeView.CornerRadiusProperty, new CornerRadius(30));
            bundlesHeader.HeightRequest = 33;
            bundlesHeader.Padding = new Thickness(0);
            var bundlesLabel = new Label();
            bundlesLabel.Margin = new Thickness(6);
            bundlesLabel.VerticalTextAlignment = TextAlignment.Center;
            bundlesLabel.Text = "Bundles";
            bundlesLabel.FontSize = (double)Resource("MediumSize");
            bundlesLabel.TextColor = (Color)Resource("PrirodexBlue");
            bundlesHeader.Content = bundlesLabel;
            bundlesStack.Children.Add(bundlesHeader);
            var bundlesGroup = new global::Plugin.InputKit.Shared.Controls.RadioButtonGroupView();
            bundlesGroup.Padding = new Thickness(6);
            bundlesGroup.BackgroundColor = (Color)Resource("WhiteColor");
            bundlesGroup.SetBinding(BindableLayout.ItemsSourceProperty, "Bundles");
            BindableLayout.SetItemTemplateSelector(bundlesGroup, (DataTemplateSelector)Resource("BundleDataTemplateSelector"));
            bundlesStack.Children.Add(bundlesGroup);
            detailsGrid.Children.Add(bundlesStack);

            var btnNext = new Button();
            Grid.SetRow(btnNext, 3);
            btnNext.Margin = new Thickness(0, 6);
            btnNext.Text = "Next";
            btnNext.SetBinding(Button.CommandProperty, "NextCommand");
            btnNext.Style = (Style)Resource("BaseButtonStyle");
            btnNext.HorizontalOptions = LayoutOptions.CenterAndExpand;
            btnNext.BackgroundColor = (Color)Resource("PrirodexBlue");
            detailsGrid.Children.Add(btnNext);

            mainScrollView.Content = detailsGrid;
            contentGrid.Children.Add(mainScrollView);
            bodyGrid.Children.Add(contentGrid);
            stateGrid.Children.Add(bodyGrid);
            Content = stateGrid;
        }

        /// <summary>
        /// MessageDataTemplate: the row shown for the "empty" bundle.
        /// </summary>
        private sealed class UnavailableRowTemplate {
            internal BundlesView root;

            internal object LoadDataTemplate() => root.CreateBundlesUnavailableTemplate().CreateContent();
        }

        /// <summary>
        /// RadioButtonDataTemplate: one bundle as a radio button (the fragment in BundlesView.xaml).
        /// </summary>
        private sealed class BundleRowTemplate {
            internal BundlesView root;

            /// <summary>
            /// Each call returns a new StackLayout holding one radio button bound to a bundle item,
            /// with fonts and colours looked up through the page.
            /// </summary>
            internal object LoadDataTemplate() {
                var radioButton = new global::Plugin.InputKit.Shared.Controls.RadioButton();
                radioButton.SetBinding(global::Plugin.InputKit.Shared.Controls.RadioButton.IsCheckedProperty, "IsSelected", BindingMode.TwoWay);
                radioButton.SetBinding(global::Plugin.InputKit.Shared.Controls.RadioButton.TextProperty, "Description");
                // The converter turns the item's IsSelected value into the label's text colour.
                radioButton.SetBinding(global::Plugin.InputKit.Shared.Controls.RadioButton.TextColorProperty, "IsSelected", converter: (IValueConverter)root.FindResource("SelectedToColorConverter"));
                radioButton.FontFamily = (string)root.FindResource("PrirodexBold");
                radioButton.TextFontSize = (double)root.FindResource("MidMediumSize");
                radioButton.HeightRequest = 20;
                radioButton.Color = (Color)root.FindResource("PrirodexBlue");
                radioButton.CircleColor = (Color)root.FindResource("PrirodexBodyGrey");
                radioButton.WidthRequest = 20;
                radioButton.Margin = new Thickness(0, 6);
                radioButton.SetBinding(global::Plugin.InputKit.Shared.Controls.RadioButton.CommandParameterProperty, ".");
                // A row's own binding context is the bundle item, so the command comes from the
                // prepaid scroll view's binding context, and the "." binding above passes the item
                // itself as the parameter.
                radioButton.SetBinding(global::Plugin.InputKit.Shared.Controls.RadioButton.ClickCommandProperty, new Binding("BindingContext.ChangeSelectedBundleCommand", source: root.ScrollView));
                return new StackLayout { Padding = new Thickness(3), Children = { radioButton } };
            }
        }

        /// <summary>
        /// The loading view of the page's loading state.
        /// </summary>
        private sealed class LoadingViewTemplate {
            internal BundlesView root;

            internal object LoadDataTemplate() => root.LoadLoadingTemplate();
        }

        /// <summary>
        /// One bundle category tab: a round frame with the name, coloured by IsSelected.
        /// </summary>
        private sealed class CategoryTabTemplate {
            internal BundlesView root;

            internal object LoadDataTemplate() => root.LoadTabTemplate();
        }

        /// <summary>
        /// One bundle type as a radio button.
        /// </summary>
        private sealed class BundleTypeRowTemplate {
            internal BundlesView root;

            internal object LoadDataTemplate() => root.CreateBundleTypeTemplate().CreateContent();
        }
    }
}

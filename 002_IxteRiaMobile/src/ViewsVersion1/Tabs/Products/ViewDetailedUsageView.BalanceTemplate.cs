/*
 * Builds, in code, the item template for one balance row on the detailed usage page. Each row is a
 * narrow rounded marker beside a translucent panel, and the panel is split into a description and
 * amount on the left and an expiry text on the right. The labels bind to the Description,
 * BalanceAmount and BalanceDates properties of the item the template is applied to. Colours, fonts
 * and sizes come from FindResource, which tries the page's own resources before the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1.Tabs.Products
{
    [XamlFilePath("ViewsVersion1/Tabs/Products/ViewDetailedUsageView.xaml")]
    public partial class ViewDetailedUsageView : ContentPage
    {
        private DataTemplate CreateBalanceTemplate ()
        {
            // The factory lambda runs for each item the template creates, so every row gets its
            // own new views rather than shared instances.
            return new DataTemplate (() =>
            {
                var marker = new PancakeView {
                    Margin = new Thickness (10, 5, 0, 5),
                    HeightRequest = 70,
                    WidthRequest = 10,
                    BackgroundColor = FindResource<Color> ("DonutGreen"),
                    CornerRadius = new CornerRadius (20)
                };
                Grid.SetColumn (marker, 0);

                var descriptionLabel = new Label {
                    TextColor = FindResource<Color> ("WhiteColor"),
                    Margin = new Thickness (12, 5, 0, 0),
                    FontFamily = FindResource<string> ("PrirodexBold"),
                    FontSize = FindResource<double> ("MidMediumSize"),
                    VerticalOptions = LayoutOptions.Start
                };
                descriptionLabel.SetBinding (Label.TextProperty, new Binding ("Description"));

                var amountLabel = new Label {
                    TextColor = FindResource<Color> ("WhiteColor"),
                    Margin = new Thickness (12, 0, 0, 0),
                    TranslationY = -13,
                    FontSize = FindResource<double> ("MediumSize"),
                    VerticalOptions = LayoutOptions.End
                };
                // The binding formats the value into the pattern, so a BalanceAmount of 50 shows
                // as "R 50".
                amountLabel.SetBinding (Label.TextProperty, new Binding ("BalanceAmount", stringFormat: "R {0}"));

                // Both labels share the grid's single cell. Start and End alignment, plus the
                // upward shift of 13, keep them stacked rather than overlapping.
                var balanceGrid = new Grid {
                    Children =
                    {
                        descriptionLabel,
                        amountLabel
                    }
                };

                var expiryLabel = new Label {
                    FontFamily = FindResource<string> ("PrirodexBold"),
                    TextColor = FindResource<Color> ("WhiteColor"),
                    FontSize = FindResource<double> ("LittleSize")
                };
                // What D prints depends on the bound type: a DateTime gives the culture's long
                // date, and an integer gives plain digits.
                expiryLabel.SetBinding (Label.TextProperty, new Binding ("BalanceDates", stringFormat: "Expiring {0:D}"));

                var expiryGrid = new Grid {
                    TranslationY = 5,
                    Children =
                    {
                        expiryLabel
                    }
                };
                Grid.SetColumn (expiryGrid, 1);

                // The 6 and 4 star widths divide the panel 60/40, so a 300-wide panel gives 180
                // and 120.
                var contentGrid = new Grid {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength (6, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength (4, GridUnitType.Star) }
                    },
                    Children =
                    {
                        balanceGrid,
                        expiryGrid
                    }
                };

                // Alpha 124 out of 255 makes the panel about half transparent.
                var panel = new PancakeView {
                    Margin = new Thickness (0, 10, 10, 10),
                    HeightRequest = 40,
                    WidthRequest = 300,
                    BackgroundColor = Color.FromRgba (185, 219, 241, 124),
                    Content = contentGrid
                };
                Grid.SetColumn (panel, 1);

                // Auto columns size to the marker and the panel, and zero spacing keeps the marker
                // against the panel.
                return new Grid {
                    ColumnSpacing = 0,
                    Margin = new Thickness (15, 0, 15, 0),
                    TranslationY = 20,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = GridLength.Auto }
                    },
                    Children =
                    {
                        marker,
                        panel
                    }
                };
            });
        }

        /// <summary>
        /// Looks up the key in the page's Resources first and casts the result to T. Otherwise it
        /// reads Application.Current.Resources through the indexer, which throws if the key is
        /// absent. A value of a different type fails at the cast.
        /// </summary>
        private T FindResource<T> (string key)
        {
            if (Resources != null && Resources.TryGetValue (key, out var value))
                return (T) value;
            return (T) PlatformResource.Value(Application.Current.Resources[key]);
        }
    }
}

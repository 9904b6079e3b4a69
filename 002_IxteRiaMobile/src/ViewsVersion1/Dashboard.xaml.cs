/*
 * Drives the dashboard balance cards. When its binding context changes, Dashboard inspects the
 * DashboardData on MainGrid. For each entry whose Text is set but whose Value is still empty, it
 * points the matching named control's Animation at a loading file, and it fills a default social
 * label first. DashboardTemplateSelector reads the user's registration status once, at
 * construction. For each CollectionColumn it then picks a code-built template by BalanceType,
 * taking the postpaid variant when status is not Prepaid. Every template stacks the same pieces: a
 * grid with an icon, the Name label and a thin strip, then a centred Value label, then a Lottie
 * loader shown only while the item's IsBusy is true.
 */
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Application.Constannts;
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.DTOs.DashBoard;
using IxteRia.Mobile.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    using Application = Xamarin.Forms.Application;

    public partial class Dashboard : ContentPage
    {
        public DashboardData responseApi;
        /// <summary>
        /// Registration status that decides the default social label in OnBindingContextChanged.
        /// Prepaid gives the social bundle wording; any other value gives the pulse speed wording.
        /// </summary>
        RegistrationStatus status;
        public Dashboard()
        {
            // InitializeComponent creates MainGrid and the named controls, such as Balance and
            // TopupPoints, that OnBindingContextChanged assigns to.
            InitializeComponent();
        }

        /// <summary>
        /// Runs whenever the page's binding context is replaced. The data is read from MainGrid,
        /// which inherits the page context unless it is given one of its own. If that context is
        /// not DashboardData, nothing happens. Every entry object must be non-null, because each
        /// check dereferences it without a guard.
        /// </summary>
        protected async override void OnBindingContextChanged()
        {
            // The base handler runs first so the framework's own context handling completes before
            // the checks below.
            base.OnBindingContextChanged();
            if (MainGrid.BindingContext is DashboardData)
            {
                // Text set but Value empty means the label is known and the amount has not yet
                // arrived; only then is the loading file assigned. Example: Text "Balance" with
                // Value null passes. Empty Text fails, so that card gets no animation. Text with
                // Value "10" also fails.
                if (!string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).Balance.Text) &&
                    string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).Balance.Value))
                {
                    // Balance here is the XAML-named control, not the DashboardData entry of the
                    // same name. The method only assigns the file. It leaves Animation untouched
                    // for entries that already hold a Value.
                    Balance.Animation = "ic_balance_load.json";
                }
                // The next five checks repeat the rule for TopupPoints, DataRollover, LocalData,
                // RoamingBalance and RaOvernightBalance. Each entry feeds the control with the
                // same name, so renaming one side means renaming the other.
                if (!string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).TopupPoints.Text) &&
                    string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).TopupPoints.Value))
                {
                    TopupPoints.Animation = "ic_balance_load.json";
                }
                if (!string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).DataRollover.Text) &&
                    string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).DataRollover.Value))
                {
                    DataRollover.Animation = "ic_balance_load.json";
                }
                if (!string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).LocalData.Text) &&
                    string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).LocalData.Value))
                {
                    LocalData.Animation = "ic_balance_load.json";
                }
                if (!string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).RoamingBalance.Text) &&
                    string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).RoamingBalance.Value))
                {
                    RoamingBalance.Animation = "ic_balance_load.json";
                }
                if (!string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).RaOvernightBalance.Text) &&
                    string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).RaOvernightBalance.Value))
                {
                    RaOvernightBalance.Animation = "ic_balance_load.json";
                }

                // An empty social Text is filled in before the check below. After that, the next
                // test reduces to whether Value is empty. Prepaid status picks "Social Bundle
                // Balance " and any other status picks "Pulse Speed Unit "; both strings keep a
                // trailing space.
                if(string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).SocialBalance.Text))
                {
                    ((DashboardData)MainGrid.BindingContext).SocialBalance.Text = status == RegistrationStatus.Prepaid ? "Social Bundle Balance " : "Pulse Speed Unit ";
                }

                // From here on the target controls carry an Animation suffix, so entry names and
                // control names no longer match one to one.
                if (!string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).SocialBalance.Text) &&
                    string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).SocialBalance.Value))
                {
                    SocialBalanceAnimation.Animation = "ic_balance_load.json";
                }

                // Same rule for the VAS entry, feeding VasBalanceAnimation.
                if (!string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).VasBalance.Text) &&
                    string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).VasBalance.Value))
                {
                    VasBalanceAnimation.Animation = "ic_balance_load.json";
                }

                // Same rule for the loyalty entry, feeding LoyaltyDataAnimation.
                if (!string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).LoyaltyData.Text) &&
                         string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).LoyaltyData.Value))
                {
                    LoyaltyDataAnimation.Animation = "ic_balance_load.json";
                }

                // InternetData is the last entry checked. Entries not listed in this method never
                // get the loading file from it.
                if (!string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).InternetData.Text) &&
                        string.IsNullOrEmpty(((DashboardData)MainGrid.BindingContext).InternetData.Value))
                {
                    InternetDataAnimation.Animation = "ic_balance_load.json";
                }
            }
        }
    }


    /// <summary>
    /// Chooses a DataTemplate for each CollectionColumn in the dashboard collection. Each call to
    /// OnSelectTemplate wraps one of the loader methods below in a new DataTemplate. Each loader
    /// builds a fresh view tree per cell, so no view instance is shared between cells.
    /// </summary>
    public class DashboardTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Starts as Prepaid, but the constructor overwrites it at once. The value then stays fixed
        /// for the life of the selector, so a status change needs a new selector.
        /// </summary>
        RegistrationStatus status = RegistrationStatus.Prepaid;
        public DashboardTemplateSelector()
        {
            // Reads the stored MSISDN from the settings singleton. The registration status is
            // looked up once here, not per item, so every template choice from this instance
            // agrees.
            var msisdn = SettingsService.Instance.UserMsisdn;
            status = IxteRia.Mobile.DataAnalytics.Instance.MsisdnRegStatus(msisdn);
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // item must be a CollectionColumn. Any other type makes the as cast return null, and
            // reading CollectionType then throws NullReferenceException.
            var column = item as CollectionColumn;

            // Example: a Loyalty column with a non-Prepaid status yields
            // LoadPostpaidLoyaltyDataTemplate. Vas always yields LoadVasDataTemplate, whatever the
            // status. Any BalanceType not named in the switch falls through to
            // LoadSocialDataTemplate.
            return column.CollectionType switch
            {
                BalanceType.Balance => status != RegistrationStatus.Prepaid ? new DataTemplate(LoadPostpaidBalanceDataTemplate)
                : new DataTemplate(LoadDataTemplate),
                BalanceType.Vas => new DataTemplate(LoadVasDataTemplate),
                BalanceType.Social => status != RegistrationStatus.Prepaid ? new DataTemplate(LoadPostpaidSocialDataTemplate)
                : new DataTemplate(LoadSocialDataTemplate),
                BalanceType.Loyalty => status != RegistrationStatus.Prepaid ? new DataTemplate(LoadPostpaidLoyaltyDataTemplate)
                : new DataTemplate(LoadLoyaltyDataTemplate),
                BalanceType.Data => status != RegistrationStatus.Prepaid ? new DataTemplate(LoadPostpaidInternetDataTemplate)
                : new DataTemplate(LoadInternetDataTemplate),
                _ => new DataTemplate(LoadSocialDataTemplate),
            };
        }

        /// <summary>
        /// Builds one balance card as a vertical stack of three children. The first is an
        /// AbsoluteLayout wrapping the content grid, the second is a centred label for the item's
        /// Value, and the third is a Lottie loader. All bindings are path strings resolved against
        /// the cell's item. That item needs ItemImage, Name, Value, Animation and IsBusy for every
        /// piece to fill.
        /// </summary>
        public object LoadVasDataTemplate()
        {
            // CenterAndExpand lets the stack take spare height in its parent and centre itself
            // within it.
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            var ContentLayout = new AbsoluteLayout();
            // A grid of four rows and three columns. Rows 0 and 2 are Auto and hold no view, row 1
            // carries the icon and Name, and row 3 is a 4-unit strip for the cell template. Row
            // 1's height is computed when the loader runs: a ScreenHeight of 2000 times 0.08 gives
            // 160, which PixelsToDp then converts.
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(com.refractored.monodroidtoolkit.Helpers.ScreenResolutionHelper.PixelsToDp(State.Common.AppConstants.ScreenHeight * .08) , GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(4, GridUnitType.Absolute) },
            },
                ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(25, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(88, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(50, GridUnitType.Auto) },
            }
            };

            // IconsTemplate takes the image through its own ItemImageProperty rather than through
            // an Image.Source binding.
            var Image = new IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate();
            Image.SetBinding(IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate.ItemImageProperty, "ItemImage");
            // Children.Add(view, left, top) takes the column first, so the icon sits in column 0,
            // row 1.
            Grid.Children.Add(Image, 0, 1);
            // ListCellTemplate fills the 4-unit Absolute row 3 under the icon, giving a strip of
            // fixed height whatever the screen size.
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate(), 0, 3);

            // The Name label shares row 1 with the icon and starts at the left edge of column 1.
            // Column 2 holds no child in this template.
            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            Label.SetBinding(Label.TextProperty, "Name");
            // Visibility also comes from Name, through the StringLenghtVisibilityConvertor
            // resource. The indexer throws if that key is absent. An entry that is not an
            // IValueConverter becomes null, which leaves the binding without a converter.
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            // Rectangle(0.5, 0, 1, 1) with AbsoluteLayoutFlags.All is fully proportional. Width
            // and height of 1 fill the layout. An X of 0.5 centres a child within the leftover
            // width, which is 0 here, so the grid sits flush at the top left.
            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            // Centred horizontally, unlike the Name label, and sized by BalanceDescSize like it.
            // Margin (0, 10) adds 10 above and below.
            var BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            // Value sits under the grid. While Value is null or empty, the label shows no text.
            BottomLabel.SetBinding(Label.TextProperty, "Value");

            // A transparent background lets the card show through behind the animation.
            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = Color.Transparent,
            };

            // Animation is bound rather than set, so each cell plays the file its own item names.
            // A change on the item reaches a live cell only if the item raises a change
            // notification.
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            // IsVisible follows IsBusy directly, bool to bool, so the loader takes space in the
            // stack only while the item reports busy.
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            // The order of adds sets the vertical order: grid, then Value, then loader, so the
            // loader appears beneath the amount.
            Stack.Children.Add(ContentLayout);
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }

        /// <summary>
        /// Postpaid social card, used in place of LoadSocialDataTemplate when status is not
        /// Prepaid. It matches LoadVasDataTemplate except that row 2 is declared with 30 instead of
        /// 20 and the row 3 strip gets an explicit background.
        /// </summary>
        public object LoadPostpaidSocialDataTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            var ContentLayout = new AbsoluteLayout();
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(com.refractored.monodroidtoolkit.Helpers.ScreenResolutionHelper.PixelsToDp(State.Common.AppConstants.ScreenHeight * .08) , GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(30, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(4, GridUnitType.Absolute) },
            },
                ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(25, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(88, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(50, GridUnitType.Auto) },
            }
            };

            var Image = new IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate();
            Image.SetBinding(IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate.ItemImageProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            // The strip colour is chosen when the loader runs, from DarkMode.DarkMode.IsEnable:
            // Grey1 from the resources when it is true, Colors.CardGreyColor otherwise. Cells
            // already built keep their colour if the mode changes later.
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate()
            {
                Background = DarkMode.DarkMode.IsEnable ? (Color)Application.Current.Resources["Grey1"] :
                                                          Colors.CardGreyColor
            }, 0, 3);

            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            // Name again drives both the text and, through the converter on the next line, whether
            // the label shows at all.
            Label.SetBinding(Label.TextProperty, "Name");
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            var BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            BottomLabel.SetBinding(Label.TextProperty, "Value");

            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = Color.Transparent,
            };

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            Stack.Children.Add(ContentLayout);
            // The Value label is a sibling of the AbsoluteLayout, not a child of the grid, so it
            // sits below all four grid rows.
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }

        #region Loyalty

        /// <summary>
        /// Prepaid loyalty card. It differs from the other cards in three ways: the grid has 20
        /// units of left and right padding, it has only two columns, and it uses a plain Image
        /// bound through Source instead of IconsTemplate.
        /// </summary>
        public object LoadLoyaltyDataTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            var ContentLayout = new AbsoluteLayout();
            // Both columns are Auto. Column 0 holds the image and the strip; column 1 holds the
            // Name label. The 0.7 given with the second column is an Auto length, not a star
            // fraction, so it does not split the width 70 to 30.
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                Padding = new Thickness(20, 0, 20, 0),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(com.refractored.monodroidtoolkit.Helpers.ScreenResolutionHelper.PixelsToDp(State.Common.AppConstants.ScreenHeight * .08) , GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(30, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(4, GridUnitType.Absolute) },
            },
                ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(48, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(0.7, GridUnitType.Auto) },
            }
            };

            // Start keeps the image against the left padding rather than centred in its column.
            var Image = new Image()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            Image.SetBinding(Image.SourceProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate(), 0, 3);

            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            Label.SetBinding(Label.TextProperty, "Name");
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            // The grid's padding applies inside this full-size proportional box, so the 20-unit
            // inset comes on top of the full-width placement.
            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            var BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            BottomLabel.SetBinding(Label.TextProperty, "Value");


            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = Color.Transparent,
            };

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            // As in the other cards, the loader is visible only while IsBusy is true, whatever
            // Value holds.
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            Stack.Children.Add(ContentLayout);
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }

        /// <summary>
        /// Postpaid counterpart of LoadLoyaltyDataTemplate, chosen for Loyalty columns when status
        /// is not Prepaid. The layout is the same; only the row 3 strip gains the dark-mode or
        /// card-grey background.
        /// </summary>
        public object LoadPostpaidLoyaltyDataTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            var ContentLayout = new AbsoluteLayout();
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                Padding = new Thickness(20, 0, 20, 0),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(com.refractored.monodroidtoolkit.Helpers.ScreenResolutionHelper.PixelsToDp(State.Common.AppConstants.ScreenHeight * .08) , GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(30, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(4, GridUnitType.Absolute) },
            },
                ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(48, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(0.7, GridUnitType.Auto) },
            }
            };

            var Image = new Image()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            Image.SetBinding(Image.SourceProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            // The background is read once per cell. With dark mode on, Grey1 must be present in
            // the application resources, and the Color cast throws if that entry is not a Color.
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate()
            {
                Background = DarkMode.DarkMode.IsEnable ? (Color)Application.Current.Resources["Grey1"] :
                                                          Colors.CardGreyColor
            }, 0, 3);

            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            Label.SetBinding(Label.TextProperty, "Name");
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            // With only two columns, column 1 is the last one, so the Name label takes whatever
            // width remains after the image column.
            Grid.Children.Add(Label, 1, 1);

            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            var BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            BottomLabel.SetBinding(Label.TextProperty, "Value");

            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = Color.Transparent,
            };

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            Stack.Children.Add(ContentLayout);
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }
        #endregion

        #region Internet
        /// <summary>
        /// Prepaid data card, chosen for Data columns. It uses the same three-column grid as the
        /// Vas card, but row 0 is declared with 40 and row 2 with 30 rather than 20 and 20.
        /// </summary>
        public object LoadInternetDataTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            var ContentLayout = new AbsoluteLayout();
            // Row 1 still uses the 8 percent screen-height formula, so the icon and Name rows line
            // up with the other cards on the same screen.
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(40, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(com.refractored.monodroidtoolkit.Helpers.ScreenResolutionHelper.PixelsToDp(State.Common.AppConstants.ScreenHeight * .08) , GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(30, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(4, GridUnitType.Absolute) },
            },
                ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(25, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(88, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(50, GridUnitType.Auto) },
            }
            };

            var Image = new IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate();
            Image.SetBinding(IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate.ItemImageProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate(), 0, 3);

            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            Label.SetBinding(Label.TextProperty, "Name");
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            var BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            BottomLabel.SetBinding(Label.TextProperty, "Value");

            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = Color.Transparent,
            };

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            // Because visibility follows IsBusy, an item that never sets IsBusy to true shows no
            // loader, even while its Value is empty.
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            Stack.Children.Add(ContentLayout);
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }

        /// <summary>
        /// Chosen for Data columns when status is not Prepaid. It is identical to
        /// LoadInternetDataTemplate apart from the coloured strip in row 3.
        /// </summary>
        public object LoadPostpaidInternetDataTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            var ContentLayout = new AbsoluteLayout();
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(40, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(com.refractored.monodroidtoolkit.Helpers.ScreenResolutionHelper.PixelsToDp(State.Common.AppConstants.ScreenHeight * .08) , GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(30, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(4, GridUnitType.Absolute) },
            },
                ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(25, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(88, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(50, GridUnitType.Auto) },
            }
            };

            var Image = new IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate();
            Image.SetBinding(IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate.ItemImageProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            // Same dark-mode strip colour rule as the other postpaid cards; the colour is fixed
            // when the cell is created.
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate()
            {
                Background = DarkMode.DarkMode.IsEnable ? (Color)Application.Current.Resources["Grey1"] :
                                                          Colors.CardGreyColor
            }, 0, 3);

            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            Label.SetBinding(Label.TextProperty, "Name");
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            var BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            BottomLabel.SetBinding(Label.TextProperty, "Value");

            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = Color.Transparent,
            };

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            Stack.Children.Add(ContentLayout);
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }
        #endregion

        #region Vas
        /// <summary>
        /// Card built the same way as LoadVasDataTemplate: rows of 20, screen-derived, 20 and 4,
        /// three columns, then icon, Name, Value and loader.
        /// </summary>
        public object LoadVasBalanceDataTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            var ContentLayout = new AbsoluteLayout();
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(com.refractored.monodroidtoolkit.Helpers.ScreenResolutionHelper.PixelsToDp(State.Common.AppConstants.ScreenHeight * .08) , GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(4, GridUnitType.Absolute) },
            },
                ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(25, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(88, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(50, GridUnitType.Auto) },
            }
            };

            var Image = new IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate();
            Image.SetBinding(IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate.ItemImageProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate(), 0, 3);

            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            Label.SetBinding(Label.TextProperty, "Name");
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            var BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            // Label.Text binds one way by default, so the card only reads Value and never writes
            // back to the item.
            BottomLabel.SetBinding(Label.TextProperty, "Value");

            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = Color.Transparent,
            };

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            Stack.Children.Add(ContentLayout);
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }

        /// <summary>
        /// Postpaid form of the Vas balance card. Row 2 is declared with 30, and the strip takes
        /// the dark-mode-aware background.
        /// </summary>
        public object LoadPostpaidVasBalanceDataTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            var ContentLayout = new AbsoluteLayout();
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(com.refractored.monodroidtoolkit.Helpers.ScreenResolutionHelper.PixelsToDp(State.Common.AppConstants.ScreenHeight * .08) , GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(30, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(4, GridUnitType.Absolute) },
            },
                ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(25, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(88, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(50, GridUnitType.Auto) },
            }
            };

            var Image = new IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate();
            Image.SetBinding(IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate.ItemImageProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            // Same strip colour choice as the other postpaid cards, made once per cell.
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate()
            {
                Background = DarkMode.DarkMode.IsEnable ? (Color)Application.Current.Resources["Grey1"] :
                                                          Colors.CardGreyColor
            }, 0, 3);

            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            Label.SetBinding(Label.TextProperty, "Name");
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            var BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            BottomLabel.SetBinding(Label.TextProperty, "Value");

            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = Color.Transparent,
            };

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            Stack.Children.Add(ContentLayout);
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }
        #endregion

        #region SocialBal

        /// <summary>
        /// Prepaid social card, and also the fallback for any BalanceType the switch does not name.
        /// Its layout matches LoadVasDataTemplate. The strip keeps whatever background
        /// ListCellTemplate gives it.
        /// </summary>
        public object LoadSocialDataTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            var ContentLayout = new AbsoluteLayout();
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(com.refractored.monodroidtoolkit.Helpers.ScreenResolutionHelper.PixelsToDp(State.Common.AppConstants.ScreenHeight * .08) , GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(4, GridUnitType.Absolute) },
            },
                ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(25, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(88, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(50, GridUnitType.Auto) },
            }
            };

            var Image = new IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate();
            Image.SetBinding(IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate.ItemImageProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate(), 0, 3);

            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            Label.SetBinding(Label.TextProperty, "Name");
            // An item whose Name the converter rejects shows only its icon in row 1. The row keeps
            // its screen-derived height because it is Absolute.
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            var BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            BottomLabel.SetBinding(Label.TextProperty, "Value");

            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = Color.Transparent,
            };

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            Stack.Children.Add(ContentLayout);
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }

        #endregion

        #region BalanceTypeSection
        /// <summary>
        /// Prepaid card chosen for Balance columns, with the same layout as LoadVasDataTemplate.
        /// </summary>
        public object LoadDataTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            var ContentLayout = new AbsoluteLayout();
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(com.refractored.monodroidtoolkit.Helpers.ScreenResolutionHelper.PixelsToDp(State.Common.AppConstants.ScreenHeight * .08) , GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(4, GridUnitType.Absolute) },
            },
                ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(25, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(88, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(50, GridUnitType.Auto) },
            }
            };

            var Image = new IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate();
            Image.SetBinding(IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate.ItemImageProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate(), 0, 3);

            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            Label.SetBinding(Label.TextProperty, "Name");
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            var BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            BottomLabel.SetBinding(Label.TextProperty, "Value");

            // Each card builds its own loader, so no LottieLoadingControl instance is shared
            // between cells.
            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = Color.Transparent,
            };

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            Stack.Children.Add(ContentLayout);
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }

        /// <summary>
        /// Postpaid card for Balance columns. Unlike the other postpaid cards it keeps row 2 at 20,
        /// so apart from the strip colour it matches LoadDataTemplate.
        /// </summary>
        public object LoadPostpaidBalanceDataTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            var ContentLayout = new AbsoluteLayout();
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(com.refractored.monodroidtoolkit.Helpers.ScreenResolutionHelper.PixelsToDp(State.Common.AppConstants.ScreenHeight * .08) , GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(20, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(4, GridUnitType.Absolute) },
            },
                ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(25, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(88, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(50, GridUnitType.Auto) },
            }
            };

            var Image = new IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate();
            Image.SetBinding(IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate.ItemImageProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            // The dark-mode check and the Grey1 lookup happen here each time a Balance cell is
            // created for a postpaid user.
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate()
            {
                Background = DarkMode.DarkMode.IsEnable ? (Color)Application.Current.Resources["Grey1"] :
                                                          Colors.CardGreyColor
            }, 0, 3);

            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            Label.SetBinding(Label.TextProperty, "Name");
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            var BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = (Color)Application.Current.Resources["BlackColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            BottomLabel.SetBinding(Label.TextProperty, "Value");

            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = Color.Transparent,
            };

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            // The loader is added last, which keeps the order of grid, Value, then loader the same
            // for every card this selector builds.
            Stack.Children.Add(ContentLayout);
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }

        #endregion
    }
}

/*
 * Builds, in code, the cell template for each TabSection item: Balance sections get the balance
 * card, and every other section gets a template picked from the cap state that GetCapCap reports
 * and from the section's SocialCap.Any. Each DataTemplate wraps one of the Load methods, which
 * Xamarin.Forms calls each time it creates a cell, so every cell gets fresh views bound to the
 * item's ItemImage, Name, Value or CapInfo, Animation and IsBusy. Colours come from
 * Application.Current.Resources and DarkMode.IsEnable while a cell is built, so a theme switch
 * only reaches cells built after it.
 */
using System.Collections.Generic;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.DTOs.DashBoard;
using IxteRia.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.ViewsVersion1
{
    using Application = Xamarin.Forms.Application;

    public class BundlesViewTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Runs once per item. It returns a new DataTemplate on every call rather than reusing one
        /// instance per kind.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Read again on each selection, so the choice follows the cap state at the moment the
            // cell is made.
            var capEnvStatus = IxteRia.Mobile.DataAnalytics.Instance.GetCapCap();
            // Items must be TabSection: any other type leaves column null, and the switch then
            // throws a NullReferenceException.
            var column = item as TabSection;

            switch (column.CollectionType)
            {
                case CollectionType.Balance:
                    return new DataTemplate(LoadDataTemplate);

                default:
                    // For example, Capped with SocialCap.Any gives the cap card, and Capped
                    // without it gives LoadCapDataProgressTemplate. When not Capped,
                    // LoadSocialDataTemplate is chosen whatever SocialUncap.Any is.
                    return capEnvStatus.Capped ?
                            column.SocialCap.Any?
                            new DataTemplate(LoadCapDataTemplate) :
                            new DataTemplate(LoadCapDataProgressTemplate)
                            :
                            column.SocialUncap.Any ?
                            new DataTemplate(LoadSocialDataTemplate):
                            new DataTemplate(LoadSocialDataTemplate);
            }
        }

        /// <summary>
        /// The balance card stacks three things top to bottom: an AbsoluteLayout holding the
        /// icon/name grid, a centred label bound to Value, and the loading control. Every binding
        /// resolves against the cell's item.
        /// </summary>
        public object LoadDataTemplate()
        {
            StackLayout Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            AbsoluteLayout ContentLayout = new AbsoluteLayout();
            // With GridUnitType.Auto the number is ignored, so rows 0 and 2 size to their content.
            // Row 1 is a fixed 88 and row 3 a fixed 6; column 0 is a fixed 70 and column 1 fits
            // its content.
            Grid Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                Padding = new Thickness(6, 12),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(51, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(88) },
                    new RowDefinition { Height = new GridLength(38, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(6, GridUnitType.Absolute) },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(70, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                }
            };

            // Children.Add(view, left, top) takes the column first: the icon sits at column 0, row
            // 1, and the ListCellTemplate in the 6-high row 3.
            var Image = new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ImageTemplate();
            Image.SetBinding(IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate.ItemImageProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate(), 0, 3);

            // Each resource lookup throws if its key is absent, and the (Color) cast throws if the
            // entry is not a Color.
            Label Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = DarkMode.DarkMode.IsEnable ?
                    (Color)Application.Current.Resources["Grey"] :
                    (Color)Application.Current.Resources["LightBlueColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };

            Label.SetBinding(Label.TextProperty, "Name");
            // The converter comes from the app resources; if that entry is not an IValueConverter,
            // the as gives null and the binding copies Name's value unconverted.
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            // Proportional width and height of 1 make the grid fill the layout. The x of 0.5 then
            // places it at (parent − child) × 0.5 = 0.
            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            Label BottomLabel = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = DarkMode.DarkMode.IsEnable ?
                    (Color)Application.Current.Resources["Grey"] :
                    (Color)Application.Current.Resources["LightBlueColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            BottomLabel.SetBinding(Label.TextProperty, "Value");

            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = (Color)Application.Current.Resources["WhiteColor"],
            };

            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.NewAnimationProperty, new Binding
            {
                Path = "Animation"
            });

            // IsBusy drives both the spinner state and IsVisible, so the control takes space only
            // while the item is busy.
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsBusyProperty, new Binding
            {
                Path = "IsBusy"
            });

            // A fixed text, not bound, so it reads the same for every item.
            LottieUnDisplayLoadingControl.SetValue(LottieLoadingControl.TextProperty, "Please be patient while loading...");
            LottieUnDisplayLoadingControl.SetBinding(LottieLoadingControl.IsVisibleProperty, new Binding
            {
                Path = "IsBusy"
            });

            // Order of adding is the order on screen, top to bottom.
            Stack.Children.Add(ContentLayout);
            Stack.Children.Add(BottomLabel);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }

        public object LoadSocialDataTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };

            return Stack;
        }

        /// <summary>
        /// The cap card follows LoadDataTemplate's layout with a few differences. The grid gets a
        /// vertical margin, the icon is clipped, and the row-3 cell is styled. The bottom text is
        /// bound to CapInfo and sits with a rotated badge in its own AbsoluteLayout.
        /// </summary>
        public object LoadCapDataTemplate()
        {
            StackLayout Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand};

            var ContentLayout = new AbsoluteLayout();
            var Grid = new Grid
            {
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                Padding = new Thickness(6, 12),
                Margin = new Thickness(0, 4),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(51, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(88) },
                    new RowDefinition { Height = new GridLength(38, GridUnitType.Auto) },
                    new RowDefinition { Height = new GridLength(6, GridUnitType.Absolute) },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(70, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                }
            };

            var Image = new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ImageTemplate();
            Image.IsClippedToBounds = true;
            Image.SetBinding(IxteRia.Mobile.Controls.Templates.DashboardTemplates.IconsTemplate.ItemImageProperty, "ItemImage");
            Grid.Children.Add(Image, 0, 1);
            // Thickness(4, −6) means 4 left and right and −6 top and bottom. Together with
            // HeightRequest 16, this lets the cell spill past its 6-high row into its neighbours.
            Grid.Children.Add(new IxteRia.Mobile.Controls.Templates.DashboardTemplates.ListCellTemplate()
            {
                Margin = new Thickness(4,-6),
                HeightRequest = 16,
                Background = DarkMode.DarkMode.IsEnable ?
                    (Color)Application.Current.Resources["Grey1"] :
                    (Color)Application.Current.Resources["CapCapsuleCardColor"] ,
            }, 0, 3);

            var Label = new Label
            {
                FontSize = IxteRia.Mobile.Application.Constannts.AppConstants.BalanceDescSize,
                TextColor = DarkMode.DarkMode.IsEnable ?
                    (Color)Application.Current.Resources["Grey"] :
                    (Color)Application.Current.Resources["LightBlueColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };

            Label.SetBinding(Label.TextProperty, "Name");
            Label.SetBinding(Label.IsVisibleProperty, "Name", converter: Application.Current.Resources["StringLenghtVisibilityConvertor"] as IValueConverter);
            Grid.Children.Add(Label, 1, 1);

            ContentLayout.Children.Add(Grid, new Rectangle(0.5, 0, 1, 1), AbsoluteLayoutFlags.All);

            // No FontSize is set here, so this label uses the default size, unlike the balance
            // card's bottom label.
            Label BottomLabel = new Label
            {
                TextColor = DarkMode.DarkMode.IsEnable ?
                    (Color)Application.Current.Resources["Grey"] :
                    (Color)Application.Current.Resources["LightBlueColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LineHeight = 1.4,
                Margin = new Thickness(0, 10)
            };
            BottomLabel.SetBinding(Label.TextProperty, "CapInfo");
            
            var absLayout = new AbsoluteLayout();
            // Both children anchor at the bottom-right corner at their own size, because only the
            // position is proportional. The PancakeView, added later, draws over the label, tilted
            // by 35° and scaled to 1.2 times its 12 height.
            absLayout.Children.Add(BottomLabel, new Rectangle(1, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize), AbsoluteLayoutFlags.PositionProportional);
            absLayout.Children.Add(new Xamarin.Forms.PancakeView.PancakeView
            {
                HeightRequest = 12,
                Scale = 1.2,
                BackgroundColor = Colors.CurveBackground,
                Border = new Xamarin.Forms.PancakeView.Border
                {
                    Color = Colors.PrimaryColor,
                    Thickness = 2
                },
                CornerRadius = new CornerRadius(2),
                Rotation = 35
            }, new Rectangle(1, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize), AbsoluteLayoutFlags.PositionProportional);

            LottieLoadingControl LottieUnDisplayLoadingControl = new LottieLoadingControl
            {
                BackgroundColor = (Color)Application.Current.Resources["WhiteColor"],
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
            // absLayout takes the place that BottomLabel holds in the balance card.
            Stack.Children.Add(absLayout);
            Stack.Children.Add(LottieUnDisplayLoadingControl);

            return Stack;
        }

        public object LoadCapDataProgressTemplate()
        {
            var Stack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };

            return Stack;
        }
    }
}

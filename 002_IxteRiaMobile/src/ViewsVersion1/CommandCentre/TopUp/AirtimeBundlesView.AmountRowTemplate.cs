/*
 * Builds, in code, the view for one row of an amounts list. Each row is a padded stack holding a
 * radio button tied to the row item's IsSelected and Name, and a numeric entry that is shown only
 * when the item's ShowOther is true. Fonts, sizes and colours come from FindResource, and the
 * command and amount bindings point at named page elements found through FindByName. Both lookups
 * walk parentValues, so that array must be assigned before LoadDataTemplate runs.
 */
using IxteRia.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using RadioButton = Plugin.InputKit.Shared.Controls.RadioButton;

namespace IxteRia.Mobile.ViewsVersion1.CommandCentre.TopUp
{
    public partial class AirtimeBundlesView
    {
        private sealed partial class AmountRowTemplate
        {
            /// <summary>
            /// Ancestor objects searched in order by both lookups, with earlier entries winning. A
            /// null array makes either lookup throw when its loop starts.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var stackLayout = new StackLayout
                {
                    Padding = 3
                };
                // Gives the row a fresh name scope of its own. FindByName ignores it and searches
                // the parent scopes instead.
                NameScope.SetNameScope(stackLayout, new NameScope());

                RadioButton amountRadioButton = new RadioButton
                {
                    Margin = new Thickness(0.0, 6.0)
                };
                // The binding is two-way, so checking the button writes back to the item's
                // IsSelected.
                amountRadioButton.SetBinding(RadioButton.IsCheckedProperty, new Binding("IsSelected", BindingMode.TwoWay));
                amountRadioButton.SetBinding(RadioButton.TextProperty, new Binding("Name"));
                // The text colour follows IsSelected through a converter resource. A missing
                // resource key throws while the row is being built.
                amountRadioButton.SetBinding(RadioButton.TextColorProperty, new Binding("IsSelected", BindingMode.TwoWay, (IValueConverter)FindResource("SelectedToColorConverter")));
                amountRadioButton.FontFamily = (string)FindResource("PrirodexBold");
                amountRadioButton.TextFontSize = (double)FindResource("MidMediumSize");
                amountRadioButton.HeightRequest = 20.0;
                amountRadioButton.Color = (Color)FindResource("PrirodexBlue");
                amountRadioButton.CircleColor = (Color)FindResource("PrirodexBodyGrey");
                amountRadioButton.WidthRequest = 20.0;
                amountRadioButton.SetBinding(RadioButton.CommandParameterProperty, new Binding("."));
                // The command comes from MainGrid's binding context rather than from the row item.
                // The item itself is passed as the parameter, so the command knows which row was
                // tapped.
                amountRadioButton.SetBinding(RadioButton.ClickCommandProperty, new Binding("BindingContext.ChangeSelectedCommand", source: FindByName("MainGrid")));
                stackLayout.Children.Add(amountRadioButton);

                CustomEntry customEntry = new CustomEntry
                {
                    HeightRequest = 35.0,
                    Keyboard = Keyboard.Numeric
                };
                customEntry.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowOther"));
                // Every row's entry edits the same page-level SelectedAmount. The format adds a
                // leading space, so 50 is shown as " 50".
                customEntry.SetBinding(Entry.TextProperty, new Binding("BindingContext.SelectedAmount", BindingMode.TwoWay, stringFormat: " {0}", source: FindByName("AirtimeBundlesContentPage")));
                customEntry.VerticalOptions = LayoutOptions.CenterAndExpand;
                customEntry.WidthRequest = 10.0;
                customEntry.FontSize = (double)FindResource("MidMediumSize");
                customEntry.PlaceholderColor = (Color)FindResource("WhiteColor");
                customEntry.TextColor = (Color)FindResource("WhiteColor");
                stackLayout.Children.Add(customEntry);
                return stackLayout;
            }

            private object FindResource(string key)
            {
                foreach (object parent in parentValues)
                {
                    // For each parent, both a resource dictionary and an element's Resources are
                    // checked before moving on, so a nearer parent's value wins.
                    if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out object dictionaryValue))
                        return dictionaryValue;
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object elementValue))
                        return elementValue;
                }
                // Application resources are the last fallback, and only values found there go
                // through PlatformResource.Value.
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object applicationValue))
                    return PlatformResource.Value(applicationValue);
                throw new XamlParseException($"StaticResource not found for key {key}", new XmlLineInfo());
            }

            private object FindByName(string name)
            {
                foreach (object parent in parentValues)
                {
                    if (parent is BindableObject bindable)
                    {
                        // Parents with no name scope give null and are skipped. The first non-null
                        // match is returned.
                        INameScope nameScope = NameScope.GetNameScope(bindable);
                        object found = nameScope?.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }
                throw new XamlParseException($"Can not find the object referenced by `{name}`", new XmlLineInfo());
            }
        }
    }
}

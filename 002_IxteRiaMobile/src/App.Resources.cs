/*
 * Builds the app-wide resource dictionary of colors, converters, platform- and idiom-dependent
 * sizes, fonts and styles.
 */
using System.Collections.Generic;
using IxteRia.Mobile.Controls;
using IxteRia.Mobile.Converters;
using IxteRia.Mobile.Helpers;
using Xamarin.Forms;
#pragma warning disable 1591

namespace IxteRia.Mobile
{
	[global::Xamarin.Forms.Xaml.XamlFilePath("obj/Release/netstandard2.0/App.xaml")]
	public partial class App : global::Xamarin.Forms.Application
	{
		/// <summary>
		/// Defers to runtime XAML loading when that is available; the styles added below without a
		/// key become implicit defaults for their control type.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent() {
			global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery resourceLoadingQuery = new global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery();
			resourceLoadingQuery.AssemblyName = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::IxteRia.Mobile.App)).Assembly.GetName();
			resourceLoadingQuery.ResourcePath = "obj/Release/netstandard2.0/App.xaml";
			resourceLoadingQuery.Instance = this;
			if (global::Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(resourceLoadingQuery))  {
				__InitComponentRuntime();
				return;
			}
			if (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider != null && global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider(GetType()) != null) {
				__InitComponentRuntime();
				return;
			}

			var resources = new ResourceDictionary();
			Resources = resources;

			var prirodexBlue = new Color(0.0784313753247261, 0.5058823823928833, 0.7490196228027344, 1d);
			var prirodexBodyGrey = new Color(0.3019607961177826, 0.3019607961177826, 0.3019607961177826, 1d);
			var backgroundColor = new Color(0.0784313753247261, 0.5058823823928833, 0.7490196228027344, 1d);
			var whiteColor = new Color(1d, 1d, 1d, 1d);
			var frameBlue = new Color(0.019607843831181526, 0.7647058963775635, 0.8705882430076599, 1d);

			resources.Add("PrirodexYellow", new Color(1d, 0.8039215803146362, 0.20392157137393951, 1d));
			resources.Add("PrirodexDarkGreen", new Color(0.09803921729326248, 0.6627451181411743, 0.2980392277240753, 1d));
			resources.Add("PrirodexOrange", new Color(1d, 0.6078431606292725, 0d, 1d));
			resources.Add("PrirodexPurple", new Color(0.4588235318660736, 0.23137255012989044, 0.5882353186607361, 1d));
			resources.Add("PrirodexBlue", prirodexBlue);
			resources.Add("PrirodexBlueTransparent", new Color(0.0784313753247261, 0.5058823823928833, 0.7490196228027344, 0.20000000298023224));
			resources.Add("PrirodexGreen", new Color(0.6196078658103943, 0.8509804010391235, 0.08235294371843338, 1d));
			resources.Add("PrirodexPink", new Color(0.8509804010391235, 0.11372549086809158, 0.4000000059604645, 1d));
			resources.Add("PrirodexNavyBlue", new Color(0.0784313753247261, 0.10588235408067703, 0.3019607961177826, 1d));
			resources.Add("PrirodexPowderBlue", new Color(0.2980392277240753, 0.7843137383460999, 0.9254902005195618, 1d));
			resources.Add("PrirodexBackgroundGrey", new Color(0.9490196108818054, 0.9490196108818054, 0.9490196108818054, 1d));
			resources.Add("PrirodexBackgroundDarkGrey", new Color(0.886274516582489, 0.886274516582489, 0.886274516582489, 1d));
			resources.Add("PrirodexBodyGrey", prirodexBodyGrey);
			resources.Add("PrirodexLabelPlaceholder", new Color(0.5568627715110779, 0.5568627715110779, 0.5568627715110779, 1d));
			resources.Add("PrirodexButtonGrey", new Color(0.25882354378700256, 0.3333333432674408, 0.38823530077934265, 1d));
			resources.Add("PrirodexRed", new Color(0.7960784435272217, 0.20000000298023224, 0.23137255012989044, 1d));
			resources.Add("PrirodexDarkRed", new Color(0.501960813999176, 0d, 0d, 1d));
			resources.Add("PrirodexOrangeProgress", new Color(0.8705882430076599, 0.3960784375667572, 0.24313725531101227, 1d));
			resources.Add("PrirodexGreenProgress", new Color(0.5568627715110779, 0.7490196228027344, 0.3529411852359772, 1d));
			resources.Add("AccentColor", new Color(0.0784313753247261, 0.5058823823928833, 0.7490196228027344, 1d));
			resources.Add("BackgroundColor", backgroundColor);
			resources.Add("DarkBackgroundColor", new Color(0d, 0.3803921639919281, 0.5607843399047852, 1d));
			resources.Add("BlackColor", new Color(0d, 0d, 0d, 1d));
			resources.Add("BlackTextColor", new Color(0.14509804546833038, 0.21568627655506134, 0.2823529541492462, 1d));
			resources.Add("WhiteColor", whiteColor);
			resources.Add("ValidationErrorColor", new Color(1d, 0.125490203499794, 0.30980393290519714, 1d));
			resources.Add("PinkColor", new Color(0.729411780834198, 0.18431372940540314, 0.4901960790157318, 1d));
			resources.Add("DarkGrayColor", new Color(0.6784313917160034, 0.6784313917160034, 0.6784313917160034, 1d));
			resources.Add("GrayColor", new Color(0.9647058844566345, 0.9450980424880981, 0.9137254953384399, 1d));
			resources.Add("SplashBlue", new Color(0.003921568859368563, 0.686274528503418, 0.95686274766922, 1d));
			resources.Add("FrameBlue", frameBlue);
			resources.Add("HeadingBlue", new Color(0.7254902124404907, 0.8588235378265381, 0.9450980424880981, 1d));
			resources.Add("RadioButtonGray", new Color(0.8313725590705872, 0.8352941274642944, 0.8352941274642944, 1d));
			resources.Add("TopUpFrameBlue", new Color(0d, 0.5137255191802979, 0.7607843279838562, 1d));
			resources.Add("EntryBlue", new Color(0.14901961386203766, 0.5843137502670288, 0.7960784435272217, 1d));
			resources.Add("DonutGreen", new Color(0.5176470875740051, 0.7411764860153198, 0d, 1d));
			resources.Add("DashboardIconTransparent", new Color(1d, 1d, 1d, 0.20000000298023224));
			resources.Add("DashboardIconBlue", new Color(0.019607843831181526, 0.7647058963775635, 0.8705882430076599, 1d));
			resources.Add("YummyGreen", new Color(0.5176470875740051, 0.7411764860153198, 0d, 1d));

			var rainbow = new global::Xamarin.Forms.PancakeView.GradientStopCollection();
			rainbow.Add(new global::Xamarin.Forms.PancakeView.GradientStop { Color = new Color(0.0784313753247261, 0.5058823823928833, 0.7490196228027344, 1d), Offset = 0f });
			rainbow.Add(new global::Xamarin.Forms.PancakeView.GradientStop { Color = new Color(0.0784313753247261, 0.5058823823928833, 0.7490196228027344, 1d), Offset = 0.2f });
			rainbow.Add(new global::Xamarin.Forms.PancakeView.GradientStop { Color = new Color(0.0784313753247261, 0.5058823823928833, 0.7490196228027344, 1d), Offset = 0.4f });
			rainbow.Add(new global::Xamarin.Forms.PancakeView.GradientStop { Color = new Color(0.34117648005485535, 0.7529411911964417, 0.9019607901573181, 1d), Offset = 0.6f });
			rainbow.Add(new global::Xamarin.Forms.PancakeView.GradientStop { Color = new Color(0.34117648005485535, 0.7529411911964417, 0.9019607901573181, 1d), Offset = 0.8f });
			rainbow.Add(new global::Xamarin.Forms.PancakeView.GradientStop { Color = new Color(0.34117648005485535, 0.7529411911964417, 0.9019607901573181, 1d), Offset = 1f });
			resources.Add("Rainbow", rainbow);

			resources.Add("CountToHeightConverter", new CountToHeightConverter());
			resources.Add("EnabledToHeightConverter", new EnabledToHeightConverter());
			resources.Add("InverseBoolConverter", new InverseBoolConverter());
			resources.Add("SelectedToBoolConverter", new SelectedToBoolConverter());
			resources.Add("BoolToColorConverter", new BoolToColorConverter());
			resources.Add("StateToColorConverter", new StateToColorConverter());
			resources.Add("ProblemStateToColorConverter", new ProblemStateToColorConverter());
			resources.Add("InvoiceDateConverter", new InvoiceDateConverter());
			resources.Add("BoolToSelectedConverter", new BoolToSelectedConverter());
			resources.Add("DoubleToProgressConverter", new DoubleToProgressConverter());
			resources.Add("SelectedToColorConverter", new SelectedToColorConverter());
			resources.Add("IsActiveToColorConverter", new IsActiveToColorConverter());
			resources.Add("SelectedIconConverter", new SelectedIconConverter());
			resources.Add("TransferButtonConverter", new TransferButtonConverter());
			resources.Add("StateToColorConverter2", new StateToColorConverter2());
			resources.Add("GetStartedButtonConverter", new GetStartedButtonConverter());

			var standardPagePadding = new Thickness();
			standardPagePadding.Left = Helper.LeftMargin;
			standardPagePadding.Bottom = Helper.BottomMargin;
			standardPagePadding.Right = Helper.RightMargin;
			standardPagePadding.Top = Helper.TopMargin;
			resources.Add("StandardPagePadding", standardPagePadding);

			var dashboardChartHeight = new OnPlatform<double>();
			dashboardChartHeight.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 200d, Tablet = 400d } });
			dashboardChartHeight.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 200d, Tablet = 400d } });
			resources.Add("DashboardChartHeight", dashboardChartHeight);

			var dashboardCarouselChartHeight = new OnPlatform<double>();
			dashboardCarouselChartHeight.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 250d, Tablet = 350d } });
			dashboardCarouselChartHeight.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 250d, Tablet = 350d } });
			resources.Add("DashboardCarouselChartHeight", dashboardCarouselChartHeight);

			var buttonHeight = new OnPlatform<double>();
			buttonHeight.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 40d, Tablet = 50d } });
			buttonHeight.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 40d, Tablet = 50d } });
			resources.Add("ButtonHeight", buttonHeight);

			var buttonWidth = new OnPlatform<double>();
			buttonWidth.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 250d, Tablet = 400d } });
			buttonWidth.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 250d, Tablet = 400d } });
			resources.Add("ButtonWidth", buttonWidth);

			var buttonCornerRadius = new OnPlatform<int>();
			buttonCornerRadius.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<int> { Phone = 20, Tablet = 25 } });
			buttonCornerRadius.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<int> { Phone = 20, Tablet = 25 } });
			resources.Add("ButtonCornerRadius", buttonCornerRadius);

			var ringChartHeight = new OnPlatform<double>();
			ringChartHeight.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 100d, Tablet = 250d } });
			ringChartHeight.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 150d, Tablet = 250d } });
			resources.Add("RingChartHeight", ringChartHeight);

			var usageChartHeight = new OnPlatform<double>();
			usageChartHeight.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 160d, Tablet = 250d } });
			usageChartHeight.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 160d, Tablet = 250d } });
			resources.Add("UsageChartHeight", usageChartHeight);

			var frameHeight = new OnPlatform<double>();
			frameHeight.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 60d, Tablet = 65d } });
			frameHeight.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 60d, Tablet = 65d } });
			resources.Add("FrameHeight", frameHeight);

			var frameWidth = new OnPlatform<double>();
			frameWidth.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 60d, Tablet = 65d } });
			frameWidth.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 60d, Tablet = 65d } });
			resources.Add("FrameWidth", frameWidth);

			resources.Add("PrirodexBold", new OnPlatform<string> { iOS = "Prirodex123-Bold", Android = "Prirodex123-Bold.ttf#Prirodex 123 Bold" });
			resources.Add("PrirodexBoldItalic", new OnPlatform<string> { iOS = "Prirodex123-BoldItalic", Android = "Prirodex123-BoldItalic.ttf#Prirodex 123 Bold" });
			resources.Add("PrirodexLight", new OnPlatform<string> { iOS = "Prirodex123-Light", Android = "Prirodex123-Light.ttf#Prirodex 123 Light" });
			resources.Add("PrirodexLightItalic", new OnPlatform<string> { iOS = "Prirodex123-LightItalic", Android = "Prirodex123-LightItalic.ttf#Prirodex 123 Light" });
			var prirodexRegular = new OnPlatform<string> { iOS = "Prirodex123-Regular", Android = "Prirodex123-Regular.ttf#Prirodex 123" };
			resources.Add("PrirodexRegular", prirodexRegular);
			resources.Add("PrirodexRegularItalic", new OnPlatform<string> { iOS = "Prirodex123-RegularItalic", Android = "Prirodex123-RegularItalic.ttf#Prirodex 123" });
			var materialIcon = new OnPlatform<string> { iOS = "MaterialIcons-Regular", Android = "MaterialIcons-Regular.ttf#Material Icons" };
			resources.Add("MaterialIcon", materialIcon);

			var evenLittleSize = new OnPlatform<double>();
			evenLittleSize.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 10d, Tablet = 20d } });
			evenLittleSize.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 10d, Tablet = 16d } });
			resources.Add("EvenLittleSize", evenLittleSize);

			var littleSize = new OnPlatform<double>();
			littleSize.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 11d, Tablet = 21d } });
			littleSize.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 12d, Tablet = 17d } });
			resources.Add("LittleSize", littleSize);

			var midMediumSize = new OnPlatform<double>();
			midMediumSize.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 12d, Tablet = 22d } });
			midMediumSize.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 14d, Tablet = 19d } });
			resources.Add("MidMediumSize", midMediumSize);

			var mediumSize = new OnPlatform<double>();
			mediumSize.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 13d, Tablet = 23d } });
			mediumSize.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 16d, Tablet = 21d } });
			resources.Add("MediumSize", mediumSize);

			var largeSize = new OnPlatform<double>();
			largeSize.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 15d, Tablet = 25d } });
			largeSize.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 18d, Tablet = 23d } });
			resources.Add("LargeSize", largeSize);

			var largerSize = new OnPlatform<double>();
			largerSize.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = new OnIdiom<double> { Phone = 17d, Tablet = 28d } });
			largerSize.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = new OnIdiom<double> { Phone = 20d, Tablet = 25d } });
			resources.Add("LargerSize", largerSize);

			resources.Add("BigSize", new OnPlatform<double> { iOS = 20d, Android = 24d });
			resources.Add("ExtraBigSize", new OnPlatform<double> { iOS = 24d, Android = 32d });
			resources.Add("HugeSize", new OnPlatform<double> { iOS = 32d, Android = 48d });
			resources.Add("HugestSize", new OnPlatform<double> { iOS = 55d, Android = 60d });
			resources.Add("HugesterSize", new OnPlatform<double> { iOS = 55d, Android = 60d });

			var baseLabelStyle = new Style(typeof(Label));
			var baseFrameStyle = new Style(typeof(Frame));
			var baseCustomPickerStyle = new Style(typeof(CustomPicker));
			var baseMaterialLabelStyle = new Style(typeof(MaterialLabel));
			resources.Add("BaseLabelStyle", baseLabelStyle);
			resources.Add("BaseFrameStyle", baseFrameStyle);
			resources.Add("BaseCustomPickerStyle", baseCustomPickerStyle);
			resources.Add("BaseMaterialLabelStyle", baseMaterialLabelStyle);

			var frameStyle = new Style(typeof(Frame)) { BasedOn = baseFrameStyle };
			frameStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = Device.RuntimePlatform == Device.Android });
			resources.Add(frameStyle);

			var labelStyle = new Style(typeof(Label)) { BasedOn = baseLabelStyle };
			labelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = prirodexRegular });
			labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = prirodexBodyGrey });
			resources.Add(labelStyle);

			var materialLabelStyle = new Style(typeof(MaterialLabel)) { BasedOn = baseMaterialLabelStyle };
			materialLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = materialIcon });
			materialLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = backgroundColor });
			materialLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
			materialLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Large, typeof(Label)) });
			resources.Add(materialLabelStyle);

			var customPickerStyle = new Style(typeof(CustomPicker)) { BasedOn = baseCustomPickerStyle };
			customPickerStyle.Setters.Add(new Setter { Property = Picker.FontFamilyProperty, Value = prirodexRegular });
			customPickerStyle.Setters.Add(new Setter { Property = Picker.TextColorProperty, Value = prirodexBodyGrey });
			resources.Add(customPickerStyle);

			var baseEntryStyle = new Style(typeof(ExtendedEntry));
			var focusedTrigger = new Trigger(typeof(Entry)) { Property = VisualElement.IsFocusedProperty, Value = true };
			focusedTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 1d });
			baseEntryStyle.Triggers.Add(focusedTrigger);
			baseEntryStyle.Setters.Add(new Setter { Property = Entry.FontFamilyProperty, Value = prirodexRegular });
			baseEntryStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
			baseEntryStyle.Setters.Add(new Setter { Property = Entry.TextColorProperty, Value = whiteColor });
			baseEntryStyle.Setters.Add(new Setter { Property = Entry.PlaceholderColorProperty, Value = whiteColor });
			baseEntryStyle.Setters.Add(new Setter { Property = ExtendedEntry.TextRequiredProperty, Value = true });
			baseEntryStyle.Setters.Add(new Setter { Property = InputView.MaxLengthProperty, Value = 14 });
			baseEntryStyle.Setters.Add(new Setter { Property = Entry.FontSizeProperty, Value = mediumSize });
			baseEntryStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
			resources.Add("BaseEntryStyle", baseEntryStyle);

			var extendedEntryStyle = new Style(typeof(ExtendedEntry)) { BasedOn = baseEntryStyle };
			resources.Add(extendedEntryStyle);

			var baseButtonStyle = new Style(typeof(Button));
			baseButtonStyle.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = buttonCornerRadius });
			baseButtonStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = buttonHeight });
			baseButtonStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
			baseButtonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = backgroundColor });
			baseButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = whiteColor });
			baseButtonStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = buttonWidth });
			baseButtonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = midMediumSize });
			baseButtonStyle.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = prirodexRegular });
			resources.Add("BaseButtonStyle", baseButtonStyle);

			var notFilledBaseButtonStyle = new Style(typeof(Button));
			notFilledBaseButtonStyle.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = buttonCornerRadius });
			notFilledBaseButtonStyle.Setters.Add(new Setter { Property = Button.BorderWidthProperty, Value = 2d });
			notFilledBaseButtonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
			notFilledBaseButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = frameBlue });
			notFilledBaseButtonStyle.Setters.Add(new Setter { Property = Button.BorderColorProperty, Value = frameBlue });
			notFilledBaseButtonStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = buttonHeight });
			notFilledBaseButtonStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = buttonWidth });
			notFilledBaseButtonStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
			notFilledBaseButtonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = midMediumSize });
			notFilledBaseButtonStyle.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = prirodexRegular });
			resources.Add("NotFilledBaseButtonStyle", notFilledBaseButtonStyle);

			var notFilledBlueBaseButtonStyle = new Style(typeof(Button));
			notFilledBlueBaseButtonStyle.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = buttonCornerRadius });
			notFilledBlueBaseButtonStyle.Setters.Add(new Setter { Property = Button.BorderWidthProperty, Value = 2d });
			notFilledBlueBaseButtonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
			notFilledBlueBaseButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = prirodexBlue });
			notFilledBlueBaseButtonStyle.Setters.Add(new Setter { Property = Button.BorderColorProperty, Value = prirodexBlue });
			notFilledBlueBaseButtonStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = buttonHeight });
			notFilledBlueBaseButtonStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = buttonWidth });
			notFilledBlueBaseButtonStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
			notFilledBlueBaseButtonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = midMediumSize });
			notFilledBlueBaseButtonStyle.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = prirodexRegular });
			resources.Add("NotFilledBlueBaseButtonStyle", notFilledBlueBaseButtonStyle);

			var buttonStyle = new Style(typeof(Button)) { BasedOn = baseButtonStyle };
			resources.Add(buttonStyle);

			var buttonFrameStyle = new Style(typeof(ButtonFrame));
			buttonFrameStyle.Setters.Add(new Setter { Property = Layout.PaddingProperty, Value = new Thickness(0d) });
			resources.Add(buttonFrameStyle);

			var activityIndicatorStyle = new Style(typeof(ActivityIndicator));
			activityIndicatorStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
			activityIndicatorStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
			resources.Add(activityIndicatorStyle);

			SetValue(global::__livexaml.Runtime.RegisterProperty, "/Users/runner/work/1/s/IxteRia.Mobile/IxteRia.Mobile/App.xaml");
			Resources = resources;
		}
	}
}
#pragma warning restore 1591

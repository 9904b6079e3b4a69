// Sets Xamarin.Forms up the way its Android platform does, without renderers, for the host and for tests:
// the main-thread dispatcher, Device.PlatformServices, the system resources, the app's platform services,
// pages made platform-enabled and sent Appearing/Disappearing as they come and go, and alerts and action
// sheets kept until answered.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace HeadlessHost
{
    /// <summary>An alert or action sheet waiting for the user.</summary>
    public sealed class Dialog
    {
        readonly Action<string> answer;

        internal Dialog(string title, string message, IEnumerable<string> buttons, Action<string> answer)
        {
            Title = title;
            Message = message;
            Buttons = buttons.Where(b => b != null).ToList();
            this.answer = answer;
        }

        public string Title { get; }

        public string Message { get; }

        public IReadOnlyList<string> Buttons { get; }

        /// <summary>Closes the dialog as if <paramref name="button"/> (one of <see cref="Buttons"/>) was pressed.</summary>
        public void Answer(string button)
        {
            HeadlessPlatform.Dialogs.Remove(this);
            answer(button);
        }
    }

    public static class HeadlessPlatform
    {
        static readonly object subscriber = new object();
        static readonly PropertyInfo isPlatformEnabled = typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        static List<Page> shown = new List<Page>();
        static ActivityListener httpListener;
        static int requests;

        public static MainThreadDispatcher Dispatcher { get; private set; }

        /// <summary>Alerts and action sheets shown and not yet answered, oldest first.</summary>
        public static List<Dialog> Dialogs { get; } = new List<Dialog>();

        /// <summary>Exceptions that reached the main loop (on a phone: a crash).</summary>
        public static List<Exception> Errors { get; } = new List<Exception>();

        public static bool QuitRequested { get; private set; }

        /// <summary>How long nothing must happen before the app counts as idle (env HEADLESS_SETTLE_MS, default 1500).</summary>
        public static TimeSpan SettleTime { get; set; } =
            TimeSpan.FromMilliseconds(int.TryParse(Environment.GetEnvironmentVariable("HEADLESS_SETTLE_MS"), out var ms) ? ms : 1500);

        /// <summary>The longest a pump waits for running work (HTTP requests, async void methods) to finish.</summary>
        public static TimeSpan MaxWait { get; set; } = TimeSpan.FromSeconds(60);

        /// <summary>Makes the calling thread the main thread and sets Xamarin.Forms up; later calls do nothing.</summary>
        public static void Init()
        {
            if (Dispatcher != null)
                return;
            Dispatcher = new MainThreadDispatcher();
            SynchronizationContext.SetSynchronizationContext(Dispatcher);
            Dispatcher.UnhandledException += Report;
            Device.PlatformServices = new HeadlessPlatformServices(Dispatcher);
            DependencyService.Register<ISystemResourcesProvider, HeadlessSystemResources>();
            AppWiring.Register();
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (page, args) =>
                Dialogs.Add(new Dialog(args.Title, args.Message, new[] { args.Accept, args.Cancel }, b => args.SetResult(b == args.Accept))));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName, (page, args) =>
                Dialogs.Add(new Dialog(args.Title, null, new[] { args.Destruction }.Concat(args.Buttons ?? new string[0]).Concat(new[] { args.Cancel }), args.SetResult)));
            // HTTP requests in flight keep the app busy.
            httpListener = new ActivityListener
            {
                ShouldListenTo = source => source.Name == "System.Net.Http",
                Sample = (ref ActivityCreationOptions<ActivityContext> options) => ActivitySamplingResult.PropagationData,
                ActivityStarted = activity => Interlocked.Increment(ref requests),
                ActivityStopped = activity => Interlocked.Decrement(ref requests)
            };
            ActivitySource.AddActivityListener(httpListener);
        }

        /// <summary>Creates the app on the main thread, sends it Start and runs until it is idle.</summary>
        public static Application Start(Func<Application> createApp)
        {
            Application app = null;
            Run(() =>
            {
                app = createApp();
                Application.Current = app;
                app.SendStart();
            });
            return app;
        }

        /// <summary>The page on screen: the top modal page if any, else the current page of the main page.</summary>
        public static Page CurrentPage => Application.Current?.MainPage == null ? null : VisiblePages(Application.Current).Last();

        /// <summary>Runs <paramref name="action"/> on the main thread, then runs until idle.</summary>
        public static void Run(Action action) => Run(() =>
        {
            action();
            return Task.FromResult(0);
        });

        /// <summary>Runs <paramref name="action"/> on the main thread, pumps until its task ends and the app is idle, and returns its result.</summary>
        public static T Run<T>(Func<Task<T>> action)
        {
            Init();
            Task<T> task = null;
            Dispatcher.Enqueue(() =>
            {
                try
                {
                    task = action();
                }
                catch (Exception exception)
                {
                    task = Task.FromException<T>(exception);
                }
            });
            var clock = Stopwatch.StartNew();
            while (task == null || !task.IsCompleted)
            {
                Step();
                if (clock.Elapsed > MaxWait)
                    throw new TimeoutException($"Still running after {MaxWait.TotalSeconds} s");
                if (task == null || !task.IsCompleted)
                    Dispatcher.Wait(TimeSpan.FromMilliseconds(50));
            }
            RunUntilIdle();
            return task.GetAwaiter().GetResult();
        }

        public static void Run(Func<Task> action) => Run(async () =>
        {
            await action();
            return 0;
        });

        /// <summary>
        /// Pumps the main thread until nothing has happened for <see cref="SettleTime"/>, no HTTP request is in
        /// flight and no async void method is running (one waiting on an open dialog does not count). False when
        /// <see cref="MaxWait"/> ran out first.
        /// </summary>
        public static bool RunUntilIdle()
        {
            Init();
            var clock = Stopwatch.StartNew();
            var quiet = Stopwatch.StartNew();
            while (true)
            {
                if (Step())
                    quiet.Restart();
                var needed = Volatile.Read(ref requests) > 0 ? MaxWait
                    : Dispatcher.PendingOperations > 0 && Dialogs.Count == 0 ? SettleTime + TimeSpan.FromSeconds(10)
                    : SettleTime;
                if (quiet.Elapsed >= needed)
                    return true;
                if (clock.Elapsed >= MaxWait)
                    return false;
                Dispatcher.Wait(TimeSpan.FromMilliseconds(50));
            }
        }

        internal static void Quit() => QuitRequested = true;

        static bool Step()
        {
            var worked = Dispatcher.RunPending();
            try
            {
                return UpdatePages() | worked;
            }
            catch (Exception exception)
            {
                Report(exception);
                return true;
            }
        }

        static void Report(Exception exception)
        {
            Errors.Add(exception);
            Console.WriteLine($"[unhandled] {exception}");
        }

        /// <summary>The pages on screen, outermost first; a popup page leaves the pages under it shown.</summary>
        static List<Page> VisiblePages(Application app)
        {
            var pages = new List<Page>();
            foreach (var root in new[] { app.MainPage }.Concat(app.MainPage.Navigation.ModalStack))
            {
                if (!IsPopup(root))
                    pages.Clear();
                for (var page = root; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
                    pages.Add(page);
            }
            return pages;
        }

        static bool IsPopup(Page page)
        {
            for (var type = page.GetType(); type != null; type = type.BaseType)
                if (type.Name == "PopupPage")
                    return true;
            return false;
        }

        /// <summary>Sends Disappearing to pages gone from the screen and Appearing to new ones, as the renderers would.</summary>
        static bool UpdatePages()
        {
            var app = Application.Current;
            if (app?.MainPage == null)
                return false;
            var changed = false;
            for (var round = 0; round < 10; round++)
            {
                var pages = VisiblePages(app);
                foreach (var page in pages.Concat(pages.OfType<NavigationPage>().SelectMany(n => n.Navigation.NavigationStack)))
                    isPlatformEnabled.SetValue(page, true);
                if (pages.SequenceEqual(shown))
                    break;
                var old = shown;
                shown = pages;
                foreach (var page in old.Except(pages).Reverse())
                    page.SendDisappearing();
                foreach (var page in pages.Except(old))
                    page.SendAppearing();
                changed = true;
            }
            return changed;
        }
    }
}

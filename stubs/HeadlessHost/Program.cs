// The host's console: starts the app, prints the screen after every step and reads commands from standard input.
using System;
using HeadlessHost;

// The commands come from standard input; the app's own console reads get an empty console, as on a phone.
var commands = Console.In;
Console.SetIn(System.IO.TextReader.Null);
HeadlessPlatform.Init();
try
{
    HeadlessPlatform.Start(AppWiring.CreateApp);
}
catch (Exception exception)
{
    Console.WriteLine($"[crash] {exception}");
    return 1;
}
var screen = new TextScreen();
Console.WriteLine(TextScreen.Help);
while (!HeadlessPlatform.QuitRequested)
{
    Console.Write(screen.Render());
    Console.Write("> ");
    var command = commands.ReadLine();
    if (command == null || command.Trim() == "quit")
        break;
    if (Console.IsInputRedirected)
        Console.WriteLine(command);
    string message;
    try
    {
        message = screen.Execute(command);
    }
    catch (Exception exception)
    {
        message = $"[unhandled] {exception}";
    }
    if (message != null)
        Console.WriteLine(message);
    if (!HeadlessPlatform.RunUntilIdle())
        Console.WriteLine($"(still busy after {HeadlessPlatform.MaxWait.TotalSeconds} s)");
}
Console.WriteLine();
return 0;

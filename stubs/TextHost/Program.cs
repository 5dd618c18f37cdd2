// TextHost: a plain stand-in for the phone and MAUI's renderer, not part of the app. It starts the
// app as Android does (MauiProgram.CreateMauiApp, the IApplication, CreateWindow), shows the
// current page as text and turns commands from standard input into taps and typing.
using System.Collections.Concurrent;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

// The window is created with a null activation state, whereas Android passes a real one to
// CreateWindow.
var loop = new UiLoop();
SynchronizationContext.SetSynchronizationContext(loop);

var app = calcsofhairdresser.MauiProgram.CreateMauiApp().Services.GetRequiredService<IApplication>();
var window = (Window)app.CreateWindow(null!);
var controls = new List<View>();
var answered = new HashSet<ScrollView>();
const string Usage = "usage: tap N | type N [TEXT] | pick N INDEX | back | screen | quit";

Page Current() => window.Page is NavigationPage navigation ? navigation.CurrentPage : window.Page!;

void Show()
{
    controls.Clear();
    var page = Current();
    Console.WriteLine($"=== {(string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title)} ===");
    if (page is ContentPage content)
        Draw(content.Content);
    Console.WriteLine();
}

void Draw(Element? element)
{
    // Any view type not listed below prints nothing, and its children are never visited, whereas
    // MAUI renders every view in the tree.
    switch (element)
    {
        case ScrollView scroll:
            if (answered.Add(scroll))
                scroll.ScrollToRequested += (sender, args) =>
                {
                    // The renderer's part: move to the asked position and finish the scroll.
                    ((IScrollView)scroll).HorizontalOffset = args.ScrollX;
                    ((IScrollView)scroll).VerticalOffset = args.ScrollY;
                    ((IScrollView)scroll).ScrollFinished();
                    Console.WriteLine($"(scrolled to {args.ScrollX}, {args.ScrollY})");
                };
            Draw(scroll.Content);
            break;
        case Layout layout:
            foreach (var child in layout)
                Draw(child as Element);
            break;
        case Label label:
            var text = label.FormattedText is { } formatted ? string.Concat(formatted.Spans.Select(span => span.Text)) : label.Text;
            if (!string.IsNullOrEmpty(text))
                Console.WriteLine(text);
            break;
        case Entry entry:
            Console.WriteLine($"{Number(entry)} Entry: \"{entry.Text}\" ({entry.Placeholder})");
            break;
        case Button button:
            Console.WriteLine($"{Number(button)} Button: {button.Text}");
            break;
        case Picker picker:
            Console.WriteLine($"{Number(picker)} Picker: {picker.Title} = {picker.SelectedItem ?? "(none)"}");
            Console.WriteLine("    items: " + string.Join(" | ", picker.Items.Select((item, index) => $"{index} {item}")));
            break;
        case ImageButton imageButton:
            Console.WriteLine($"{Number(imageButton)} ImageButton (floating) {(imageButton.Source as FontImageSource)?.Glyph}");
            break;
        case BoxView box when box.Color is { } color:
            Console.WriteLine(box.HeightRequest is > 0 and <= 2 ? "----------" : "[swatch #" + color.ToHex().TrimStart('#')[..6] + "]");
            break;
        case Image image:
            Console.WriteLine($"Image: {(image.Source as FileImageSource)?.File}");
            break;
    }
}

string Number(View view)
{
    controls.Add(view);
    return $"[{controls.Count}]";
}

T? Control<T>(string[] words) where T : View =>
    words.Length > 1 && int.TryParse(words[1], out var n) && n >= 1 && n <= controls.Count ? controls[n - 1] as T : null;

Show();
string? line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    var command = words.Length > 0 ? words[0] : "";
    if (command == "quit")
        break;
    bool done = true;
    switch (command)
    {
        case "tap" when words.Length == 2 && Control<View>(words) is IButtonController target:
            target.SendClicked();
            break;
        case "type" when Control<Entry>(words) is { } entry:
            entry.Text = words.Length > 2 ? words[2] : "";
            break;
        case "pick" when words.Length == 3 && Control<Picker>(words) is { } picker
                && int.TryParse(words[2], out var index) && index >= 0 && index < picker.Items.Count:
            picker.SelectedIndex = index;
            break;
        case "back" when words.Length == 1 && window.Page is NavigationPage navigation && navigation.Navigation.NavigationStack.Count > 1:
            loop.RunUntilIdle(navigation.PopAsync());
            break;
        case "screen" when words.Length == 1:
            break;
        default:
            done = false;
            break;
    }
    if (!done)
    {
        Console.WriteLine(Usage);
        continue;
    }
    loop.RunUntilIdle();
    Show();
}

/// <summary>
/// The phone's main thread: runs the continuations that the app's async handlers post, until no
/// handler is left waiting (PushAsync, PopAsync, a calculation's Task.Delay, a scroll).
/// </summary>
sealed class UiLoop : SynchronizationContext
{
    readonly BlockingCollection<(SendOrPostCallback Callback, object? State)> queue = new();
    int running;

    public override void Post(SendOrPostCallback d, object? state) => queue.Add((d, state));

    public override void OperationStarted() => Interlocked.Increment(ref running);

    public override void OperationCompleted() => Interlocked.Decrement(ref running);

    /// <summary>
    /// The loop returns once no operation is running, no callback is queued and the given task has
    /// finished, whereas the platform's main thread keeps running for the app's whole life.
    /// </summary>
    public void RunUntilIdle(Task? task = null)
    {
        while (Volatile.Read(ref running) > 0 || queue.Count > 0 || task is { IsCompleted: false })
            if (queue.TryTake(out var work, 50))
                work.Callback(work.State);
    }
}

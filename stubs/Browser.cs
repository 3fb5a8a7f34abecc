// Stand-in for the browser and its page that hosts the plug-in: the page's history and script, and the user's clicks.
using System;
using System.Collections.Generic;
using System.Windows.Browser;
using HistoryManagerDemo;

public static class Browser
{
    internal static List<string> history;
    internal static int current;
    internal static string title;

    public static void Main()
    {
        var app = Open();
        var page = (Page)app.RootVisual;
        Console.WriteLine(page.albumList.Items.Count + " albums");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.StartsWith("select "))
                page.albumList.SelectedItem = page.albumList.Items[int.Parse(line.Substring(7)) - 1];
            else if (line == "back")
                Go(-1);
            else if (line == "forward")
                Go(1);
            foreach (var track in page.tracksList.Items)
                Console.WriteLine(track);
        }
        app.End();
    }

    // Opens the page with its own empty entry and loads the application.
    internal static App Open()
    {
        history = new List<string> { "" };
        current = 0;
        var app = new App();
        app.Start();
        return app;
    }

    // The page's script.
    public static void addHistoryPoint(string entry, string title)
    {
        if (entry != history[current])
        {
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(entry);
            current++;
        }
        Browser.title = title;
        Console.WriteLine("#" + entry + " " + title);
        Navigate();
    }

    internal static void Go(int step)
    {
        current = Math.Max(0, Math.Min(history.Count - 1, current + step));
        Navigate();
    }

    static void Navigate()
    {
        var navigator = HtmlPage.scriptableObjects["Navigator"];
        navigator.GetType().GetMethod("NavigateCallback").Invoke(navigator, new object[] { history[current] });
    }
}

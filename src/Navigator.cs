/*
 * Links browser history to the app. A single shared instance is exposed to page script, which
 * reports history changes through NavigateCallback. That call stores the entry and raises the
 * static Navigate event, while AddHistoryPoint asks page script to record a new entry.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Browser;

namespace HistoryManagerDemo
{
    public class Navigator
    {
        private static Navigator instance;
        private static string currentEntry;

        /// <summary>
        /// Runs before the first use of any static member, so the scriptable object is registered
        /// before history can be recorded or received.
        /// </summary>
        static Navigator()
        {
            instance = new Navigator();
            HtmlPage.RegisterScriptableObject("Navigator", instance);
        }

        public static event EventHandler<EventArgs> Navigate;

        [ScriptableMember]
        public void NavigateCallback(string entry)
        {
            currentEntry = entry;
            if (Navigate != null)
                Navigate(this, EventArgs.Empty);
        }

        public static void AddHistoryPoint(string entry, string title)
        {
            HtmlPage.Document.Invoke("addHistoryPoint", entry, title);
        }

        public static string Entry
        {
            get
            {
                return currentEntry;
            }
        }
    }
}

// Stand-in for what the Silverlight build generates from App.xaml and Page.xaml.
using System;
using System.Windows;
using System.Windows.Controls;

namespace HistoryManagerDemo
{
    public partial class App
    {
        public void InitializeComponent()
        {
        }
    }

    public partial class Page
    {
        internal Grid LayoutRoot;
        internal ListBox albumList;
        internal ItemsControl tracksList;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("Page.xaml", UriKind.Relative));
            LayoutRoot = (Grid)FindName("LayoutRoot");
            albumList = (ListBox)FindName("albumList");
            tracksList = (ItemsControl)FindName("tracksList");
        }
    }
}

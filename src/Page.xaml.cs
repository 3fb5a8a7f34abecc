/*
 * Shows a fixed list of three albums and keeps the selection in step with browser history. Picking
 * an album records its Url and Title as a history point through Navigator. When history later
 * reports an entry, the album whose Url matches is reselected and its tracks are shown. AlbumData
 * holds each album, and UrlConverter turns a relative image path into a bitmap.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Browser;

namespace HistoryManagerDemo
{
    public partial class Page : UserControl
    {
        public Page()
        {
            InitializeComponent();

            albumList.ItemsSource = new List<AlbumData> {
                new AlbumData {
                    Artist = "Amy Winehouse",
                    CoverUrl = "back-to-black.jpg",
                    Title = "Back to Black",
                    Url = "back-to-black",
                    Tracks = new List<string>{
                        "1. Rehab",
                        "2. You know I'm no good",
                        "3. Me and Mr Jones",
                        "4. Just Friends",
                        "5. Back to Black"
                    }
                },
                new AlbumData {
                    Artist = "Joe Cocker",
                    Title = "Heart and Soul",
                    CoverUrl = "heart-and-soul.jpg",
                    Url = "heart-and-soul",
                    Tracks = new List<string>{
                        "1. What's Going on",
                        "2. Chain of Fools",
                        "3. One",
                        "4. I Who Have Nothing"
                    }
                },
                new AlbumData {
                    Artist = "Robbie Williams",
                    CoverUrl = "escapology.jpg",
                    Url = "escapology",
                    Title = "Escapology",
                    Tracks = new List<string>{
                        "1. How Peculiar",
                        "2. Something beautif",
                        "3. Feel"
                    }
                }
            };

            albumList.SelectionChanged += new SelectionChangedEventHandler(albumList_SelectionChanged);
            // This is the first static access to Navigator here, which runs its static constructor
            // and registers the scriptable object.
            Navigator.Navigate += new EventHandler<EventArgs>(Navigator_Navigate);
        }

        void Navigator_Navigate(object sender, EventArgs e)
        {
            // Compares each album's Url with the stored entry; for example, an entry of
            // heart-and-soul selects the second album, and if none matches, the selection and
            // tracks stay as they were.
            foreach (var it in albumList.Items)
            {
                var ad = it as AlbumData;
                if (ad.Url == Navigator.Entry)
                {
                    // Changing the selection raises SelectionChanged, which records that album as
                    // a history point again.
                    albumList.SelectedItem = it;
                    tracksList.ItemsSource = ad.Tracks;
                }
            }
        }

        void albumList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Url becomes the history entry and Title the point's title, so Url values must match
            // what Navigator_Navigate compares against.
            var ad = albumList.SelectedItem as AlbumData;
            Navigator.AddHistoryPoint(ad.Url, ad.Title);
        }
    }

    public class AlbumData
    {
        public string Artist { get; set; }
        public string Title { get; set; }
        public List<string> Tracks { get; set; }
        public string CoverUrl { get; set; }
        public string Url { get; set; }
    }

    public class UrlConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Treats the bound string, such as escapology.jpg, as a relative URI and wraps it in a
            // new BitmapImage.
            return new System.Windows.Media.Imaging.BitmapImage(new Uri(value as string, UriKind.Relative));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "";
        }
    }
}

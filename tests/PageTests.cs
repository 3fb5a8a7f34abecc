/*
 * Drives the demo page through the stub browser and checks four things: the album list at start,
 * the history entry that picking an album adds, the tracks shown after back and forward, and the
 * cover converter. Each page test first calls Browser.Open. That call resets the static history to
 * a single empty entry and sets the position to zero, so earlier tests leave no history behind.
 */
using System;
using System.Linq;
using System.Windows.Media.Imaging;
using HistoryManagerDemo;
using Xunit;

public class PageTests
{
    [Fact]
    public void StartShowsThePageWithTheThreeAlbums()
    {
        var page = (Page)Browser.Open().RootVisual;
        var titles = page.albumList.Items.Cast<AlbumData>().Select(album => album.Title);
        Assert.Equal(new[] { "Back to Black", "Heart and Soul", "Escapology" }, titles);
    }

    [Fact]
    public void PickingAnAlbumAddsItsHistoryPointAndShowsItsTracks()
    {
        var page = (Page)Browser.Open().RootVisual;
        var album = (AlbumData)page.albumList.Items[1];
        page.albumList.SelectedItem = album;
        Assert.Equal(new[] { "", "heart-and-soul" }, Browser.history);
        Assert.Equal("Heart and Soul", Browser.title);
        Assert.Same(album.Tracks, page.tracksList.ItemsSource);
    }

    [Fact]
    public void BackAndForwardReselectAnAlbumAndTheEmptyEntryChangesNothing()
    {
        var page = (Page)Browser.Open().RootVisual;
        var albums = page.albumList.Items;
        page.albumList.SelectedItem = albums[1];
        page.albumList.SelectedItem = albums[0];
        // After the two picks the history is "", "heart-and-soul", "back-to-black" with current at
        // 2. One step back moves to index 1, and the navigator reselects the second album.
        Browser.Go(-1);
        Assert.Same(((AlbumData)albums[1]).Tracks, page.tracksList.ItemsSource);
        Browser.Go(1);
        Assert.Same(((AlbumData)albums[0]).Tracks, page.tracksList.ItemsSource);
        // Two steps back from index 2 end at index 0, the empty entry. The expected tracks show
        // that navigating to it keeps the album that was showing.
        Browser.Go(-1);
        Browser.Go(-1);
        Assert.Equal(0, Browser.current);
        Assert.Same(((AlbumData)albums[1]).Tracks, page.tracksList.ItemsSource);
        // Moving back and forward leaves the history list unchanged. Only a new history point
        // drops the entries ahead of the current one.
        Assert.Equal(new[] { "", "heart-and-soul", "back-to-black" }, Browser.history);
    }

    [Fact]
    public void UrlConverterGivesTheCoverAsARelativeBitmapImage()
    {
        var image = (BitmapImage)new UrlConverter().Convert("escapology.jpg", typeof(object), null, null);
        Assert.Equal(new Uri("escapology.jpg", UriKind.Relative), image.UriSource);
    }
}

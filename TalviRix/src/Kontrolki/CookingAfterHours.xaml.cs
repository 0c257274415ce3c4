/*
 * Loads a page of culinary articles, shows the topic-of-the-day excerpt and a row of pager
 * buttons, and switches to a second panel listing the user's own cookbook when
 * ObslugaRejestru.PlatneKlucz is non-empty. PageNumber is the shared state: pager clicks and the
 * sort combo change it, then PobierzPrzepisy fetches again and UstawNumeryStron rebuilds the
 * buttons from it. The CulinaryArticles and MyCookbook setters raise PropertyChanged so bindings
 * pick up each new response, and DataContext is pointed at the control only after a successful
 * article fetch. Adding and removing cookbook recipes both go through UpdateRecipe, followed by a
 * fresh cookbook fetch.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using TalviRix.Klasy;
using TalviRix.Okna;
using MyInfoDialog;

namespace TalviRix.Kontrolki
{
  /// <summary>
  /// Interaction logic for CookingAfterHours.xaml
  /// </summary>
  public partial class CookingAfterHours : UserControl, INotifyPropertyChanged
  {
    private OknoZawartosc _oknoZawartosc;
    private Response<ArticlesAfterHours> _articles = null;
    private Response<List<Cookbook>> _cookbook;
    public OknoZawartosc OknoZawartosc { get => _oknoZawartosc; set => _oknoZawartosc = value; }
    /// <summary>
    /// Raises the notification on every assignment, even when the same response is set again,
    /// unlike NumberPageButton, which checks for a change.
    /// </summary>
    public Response<ArticlesAfterHours> CulinaryArticles { get => _articles; set { _articles = value; NotifyPropertyChanged("CulinaryArticles"); } }
    public Response<List<Cookbook>> MyCookbook { get => _cookbook; set { _cookbook = value; NotifyPropertyChanged("MyCookbook"); } }
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// A value of 0 means no page is chosen yet, and PobierzPrzepisy turns it into page 1; the
    /// PageNumber setter raises no change notification.
    /// </summary>
    private int _pageNumber = 0;
    public int PageNumber { get => _pageNumber; set { _pageNumber = value; } }
    private ObservableCollection<NumberPage> _pageNumberButtons;
    public ObservableCollection<NumberPage> NumberPageButton { get => _pageNumberButtons; set { if (_pageNumberButtons != value) { _pageNumberButtons = value; NotifyPropertyChanged("NumberPageButton"); } } }
    public CookingAfterHours()
    {
      InitializeComponent();
      // Runs after InitializeComponent because PobierzPrzepisy reads and resets the combo boxes
      // created there.
      PobierzPrzepisy();
    }
    public void NotifyPropertyChanged(string propName)
    {
      if (this.PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propName));
    }
    private void KlikaMojePrzepisy(object sender, RoutedEventArgs e)
    {
      MyRecipesStackPanel.Visibility = Visibility.Visible;
      ScrollViewerRecipes.Visibility = Visibility.Collapsed;
      if (!string.IsNullOrEmpty(TalviRix.Rejestr.ObslugaRejestru.PlatneKlucz))
      {
        // PobierzMojePrzepisy assigns MyCookbook synchronously, so the next line reads the fresh
        // result; a failed status or an empty list shows the empty-cookbook message instead.
        PobierzMojePrzepisy();
        Response<List<Cookbook>> cook = MyCookbook;
        if (cook.Status == true && cook.Content.Count > 0)
        {
          LoggedInStackPanel.Visibility = Visibility.Visible;
          MyRecipeIsEmpty.Visibility = Visibility.Collapsed;
        }
        else
        {
          MyRecipeIsEmpty.Visibility = Visibility.Visible;
          LoggedInStackPanel.Visibility = Visibility.Collapsed;
        }
        NotLoggedInStackPanel.Visibility = Visibility.Collapsed;
      }
      else
      {
        LoggedInStackPanel.Visibility = Visibility.Collapsed;
        NotLoggedInStackPanel.Visibility = Visibility.Visible;
      }
    }
    private void KlikaPrzepisyKulinarne(object sender, RoutedEventArgs e)
    {
      MyRecipesStackPanel.Visibility = Visibility.Collapsed;
      ScrollViewerRecipes.Visibility = Visibility.Visible;
    }
    private void PobierzPrzepisy()
    {
      // The ComboBoxShow index becomes the numeric sort argument, while ComboBoxSort chooses the
      // field name; an index of -1 (nothing selected) is reset to the first item.
      int sort = ComboBoxShow.SelectedIndex;
      string show = string.Empty;
      if (sort < 0)
      {
        sort = 0;
        ComboBoxShow.SelectedIndex = 0;
      }
      switch (ComboBoxSort.SelectedIndex)
      {
        case 0: show = "DATA"; break;
        case 1: show = "TYTUL"; break;
        case 2: show = "TAGI"; break;
        case 3: show = "TEKST"; break;
        // Any index outside 0 to 3, including -1, falls back to DATA and selects the first item.
        default: show = "DATA"; ComboBoxSort.SelectedIndex = 0; break;
      }

      if(PageNumber == 0)
        PageNumber = 1;
      CulinaryArticles = new ArticlesAfterHours().GetCulinaryArticles(sort, show, PageNumber);
      // On a failed fetch the pager, the excerpt and DataContext keep their previous state.
      if (CulinaryArticles.Status == true)
      {
        UstawNumeryStron();
        // A missing TopicOfDay leaves the Run with null text rather than throwing.
        RecipeText.Document = new System.Windows.Documents.FlowDocument(new System.Windows.Documents.Paragraph(new System.Windows.Documents.Run(CulinaryArticles.Content.TopicOfDay?.Excerpt)));
        this.DataContext = this;
      }
    }
    private void UstawNumeryStron()
    {
      NumberPageButton = new ObservableCollection<NumberPage>();
      // The page count is cast to int, and every button label below is derived from it and
      // PageNumber.
      int pagesCount = (int)CulinaryArticles.Content.OtherArticles.PagesCount;
      int wyswietl;
      // On the first page, up to five numbers from 1 are followed by ".." and ">>"; for example,
      // with 3 pages this gives 1, 2, 3, .., >>.
      if (PageNumber == 1)
      {
        int start = PageNumber;
        wyswietl = pagesCount < 5 ? pagesCount : 5;
        for (int licz = 0; licz < wyswietl; licz++)
        {
          NumberPageButton.Add(new NumberPage((start + licz).ToString(), false));
        }
        NumberPageButton.Add(new NumberPage("..", false));
        NumberPageButton.Add(new NumberPage(">>", false));
      }
      else if (PageNumber == pagesCount)
      {
        // On the last page the window ends at that page; for example, with 12 pages this gives <<,
        // ..., 8, 9, 10, 11, 12.
        wyswietl = pagesCount < 5 ? pagesCount : 5;
        int start = PageNumber - wyswietl + 1;
        NumberPageButton.Add(new NumberPage("<<", false));
        NumberPageButton.Add(new NumberPage("...", false));
        for (int licz = 0; licz < wyswietl; licz++)
        {
          NumberPageButton.Add(new NumberPage((start + licz).ToString(), false));
        }
      }
      else
      {
        // A middle page shows its neighbours on both sides; for example, page 6 gives <<, ..., 5,
        // 6, 7, .., >>.
        int start = PageNumber - 1;
        NumberPageButton.Add(new NumberPage("<<", false));
        NumberPageButton.Add(new NumberPage("...", false));
        wyswietl = pagesCount < 3 ? pagesCount : 3;
        for (int licz = 0; licz < wyswietl; licz++)
        {
          NumberPageButton.Add(new NumberPage((start + licz).ToString(), false));
        }
        NumberPageButton.Add(new NumberPage("..", false));
        NumberPageButton.Add(new NumberPage(">>", false));
      }
      // The current page is marked by comparing label text, so arrow and dot buttons are never
      // selected.
      foreach (NumberPage page in NumberPageButton)
      {
        if (page.Number == PageNumber.ToString())
          page.IsSelected = true;
      }
    }
    private void KlikaLinkArtykulu(object sender, RequestNavigateEventArgs e)
    {
      OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
      // The pinned content window is closed before the link opens through the shell, and the event
      // is marked handled so the Hyperlink does no navigation of its own.
      Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
      e.Handled = true;
    }
    private void KlikaTopicOfMonth(object sender, RoutedEventArgs e)
    {
      OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
      Response<ArticlesAfterHours> r = CulinaryArticles;
      TalviRix.Logowanie.Logowanie.OtworzStroneBezLogowania(r.Content.TopicOfDay.Link.ToString());
    }
    private void Przenumeruj_Click(object sender, RoutedEventArgs e)
    {
      // The button's TextBlock text picks the action: "..." steps back one page, ".." steps
      // forward one page, and number labels are parsed back into the page number.
      TextBlock tb = (sender as Button).Content as TextBlock;
      switch(  tb.Text)
      {
        case "<<": PageNumber = 1; PobierzPrzepisy(); break;
        case "...":
          PageNumber = PageNumber - 1;
          PobierzPrzepisy(); break;
        case "..":
          PageNumber = PageNumber + 1;
          PobierzPrzepisy(); break;
        case ">>": Response<ArticlesAfterHours> r = CulinaryArticles;
          // Jumps to the page count from the last loaded response.
          PageNumber = (int)r.Content.OtherArticles.PagesCount; PobierzPrzepisy(); break;
        default:
          PageNumber = Convert.ToInt32(tb.Text);
          PobierzPrzepisy(); break;
      }
    }

    private void KlikaAddToMyCookbook(object sender, MouseButtonEventArgs e)
    {
      if (!string.IsNullOrEmpty(TalviRix.Rejestr.ObslugaRejestru.PlatneKlucz))
      {
        // A list item carries the recipe id as an int Tag; any other sender falls back to the
        // topic-of-the-day id.
        object item = (sender as TextBlock).Tag;
        int tagId;
        if (item is int)
          tagId = (int)item;
        else
          tagId = CulinaryArticles.Content.TopicOfDay.Id;
        string adres = TalviRix.Logowanie.Logowanie.UstawAdresSpersonalizowanyZakladki(TalviRix.Klasy.Adresy.LinkCookbookApi.adres);
        // Fetches the whole cookbook sorted by title only to check for a duplicate, and this
        // replaces the bound MyCookbook.
        MyCookbook = new TalviRix.Klasy.MyCookbook().GetCookbook(adres, 0, "TYTUL");
        // A failed fetch has no content; the recipe is then added without the check.
        if (MyCookbook.Content == null || MyCookbook.Content.Find(x => x.Article.Id == tagId) == null)
        {
          TalviRix.Klasy.UpdateRecipe ur = new TalviRix.Klasy.UpdateRecipe();
          // Code 1 is used on this add path, while the removal handler uses 2.
          ur.SetUpdateRecipe(tagId, 1);
          MyInfoDialog.MyInformacja.Pokaz("Przepis został dodany do Mojej Książki Kucharskiej.", true);
        }
        else
        {
          MyInfoDialog.MyError.Pokaz("Przepis znajduje się już w Mojej Książce Kucharskiej.", true);
        }
      }
      else
      {
        // Without the key, the control switches to the cookbook panel and shows its not-logged-in
        // state instead of adding the recipe.
        MyRecipesStackPanel.Visibility = Visibility.Visible;
        ScrollViewerRecipes.Visibility = Visibility.Collapsed;
        LoggedInStackPanel.Visibility = Visibility.Collapsed;
        NotLoggedInStackPanel.Visibility = Visibility.Visible;
      }
    }
    private void ZmienSortIShow(object sender, SelectionChangedEventArgs e)
    {
      // Refetches the cookbook whenever either logged-in combo box changes its selection.
      PobierzMojePrzepisy();
    }
    /// <summary>
    /// The personalised address is passed as the first argument to GetCookbook, and the field
    /// comes from the logged-in combo box with the same fallbacks as PobierzPrzepisy; the cookbook
    /// request takes no sort direction.
    /// </summary>
    private void PobierzMojePrzepisy()
    {
      string pageSize = TalviRix.Logowanie.Logowanie.UstawAdresSpersonalizowanyZakladki(TalviRix.Klasy.Adresy.LinkCookbookApi.adres);
      int sort = LoggedComboBoxShow.SelectedIndex;
      string show;
      if (sort < 0)
        sort = 0;
      // Writing the index back turns an unselected combo (-1) into the first item.
      LoggedComboBoxShow.SelectedIndex = sort;
      switch (LoggedComboBoxSort.SelectedIndex)
      {
        case 0: show = "DATA"; break;
        case 1: show = "TYTUL"; break;
        case 2: show = "TAGI"; break;
        case 3: show = "TEKST"; break;
        default: show = "DATA"; LoggedComboBoxSort.SelectedIndex = 0; break;
      }
      // The whole cookbook (recipe id 0) in the chosen field order.
      MyCookbook = new TalviRix.Klasy.MyCookbook().GetCookbook(pageSize, 0, show);
    }

    private void KlikaUsunZMojegoCookbook(object sender, MouseButtonEventArgs e)
    {
      object item = (sender as TextBlock).Tag;
      if(item is int)
      {
        int tagId = (int)item;
        // Only a Yes answer removes the recipe, after which the cookbook is fetched again so the
        // bound list updates.
        if (MyInfoDialog.MyPytanie.Pokaz("Czy na pewno chcesz usunąć przepis z Mojej Książki Kucharskiej?", true) == System.Windows.Forms.DialogResult.Yes)
        {
          TalviRix.Klasy.UpdateRecipe ur = new TalviRix.Klasy.UpdateRecipe();
          ur.SetUpdateRecipe(tagId, 2);
          PobierzMojePrzepisy();
        }
      }
    }

    private void sortId_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // A sort change restarts at page 1 by way of the 0 sentinel, and the IsLoaded check skips
      // selection events raised before the control is loaded, because the constructor already
      // performs the first fetch.
      PageNumber = 0;
      if (IsLoaded)
        PobierzPrzepisy();
    }
  }
}

/*
 * Shows a pop-up notification that hosts a supplied control near the bottom-right corner of the
 * primary screen's working area. When the window loads, it inserts the control and computes Left
 * and Top from the main window's menu edge and visibility. It then stacks itself above any forum,
 * signal or news notification the main window still references. Closing clears the matching
 * reference on the main window by the control's Tag, and restores the standard tray icon once none
 * of the three remain.
 */
using AsystentKonfiguracjaProgramu.Enums;
using TalviRix.Enums;
using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WpfSkalowanie;
using Screen = System.Windows.Forms.Screen;

namespace TalviRix.Okna
{
  /// <summary>
  /// Interaction logic for NotifyWindow.xaml
  /// </summary>
  public partial class NotifyWindow : Window
  {
    #region Private members

    private readonly OknoGlowne oknoGlowne;
    /// <summary>
    /// The hosted content; its Tag string ("NEWS", "SIGNAL" or "MESSAGE") selects which main-window
    /// reference is cleared on close and what a click does.
    /// </summary>
    private readonly Control _control;
    /// <summary>
    /// Multiplies Top only when the window is stacked above another notification.
    /// </summary>
    private double scaleHeight;


    #endregion

    #region Public members

    public NotifyWindow(OknoGlowne oknoGlowne, Control control, double scaleHeight)
    {
      InitializeComponent();
      this.oknoGlowne = oknoGlowne;
      this.scaleHeight = scaleHeight;

      _control = control;
    }

    /// <summary>
    /// Keeps a 30-unit margin from the right edge. For example, a 1920-wide working area and a
    /// 300-wide control give Left = 1920 - 330 = 1590. With a visible left-edge menu, the main
    /// window's width is added to that.
    /// </summary>
    private void SetHorizontalPosition()
    {
      Rectangle workingArea;
      if (oknoGlowne.PolozenieMenu == AppBarEdge.Left)
      {
        if (oknoGlowne.Visibility == Visibility.Visible)
        {
          workingArea = Screen.PrimaryScreen.WorkingArea;
          this.Left = workingArea.Width - (_control.Width + 30) + oknoGlowne.Width;
        }
        else
        {
          workingArea = Screen.PrimaryScreen.WorkingArea;
          this.Left = workingArea.Width - (_control.Width + 30);
        }
      }
      else if (oknoGlowne.PolozenieMenu == AppBarEdge.Right)
      {
        workingArea = Screen.PrimaryScreen.WorkingArea;
        this.Left = workingArea.Width - (_control.Width + 30);
      }
      else if (oknoGlowne.PolozenieMenu == AppBarEdge.Top ||
        oknoGlowne.PolozenieMenu == AppBarEdge.Bottom)
      {
        workingArea = Screen.PrimaryScreen.WorkingArea;
        this.Left = workingArea.Width - (_control.Width + 30);
      }
    }

    private void SetVerticalPosition()
    {
      Rectangle workingArea;
      if (oknoGlowne.PolozenieMenu == AppBarEdge.Top)
      {
        if (oknoGlowne.Visibility == Visibility.Visible)
        {
          workingArea = Screen.PrimaryScreen.WorkingArea;
          // With a visible top-edge menu, the main window's height is added to the bottom-anchored
          // position.
          this.Top = workingArea.Height - (_control.Height + 30) + oknoGlowne.Height;
        }
        else
        {
          workingArea = Screen.PrimaryScreen.WorkingArea;
          this.Top = workingArea.Height - (_control.Height + 30);
        }
      }
      else if (oknoGlowne.PolozenieMenu == AppBarEdge.Left ||
        oknoGlowne.PolozenieMenu == AppBarEdge.Right ||
        oknoGlowne.PolozenieMenu == AppBarEdge.Bottom)
      {
        workingArea = Screen.PrimaryScreen.WorkingArea;
        this.Top = workingArea.Height - (_control.Height + 30);
      }

      // Poniższy kod sprawdza, czy na dole ekranu wyświetla się już okno wiadomości, sygnału lub newsów
      workingArea = Screen.PrimaryScreen.WorkingArea;

      // Jeżeli okno wiadomości nie istnieje, przyjmij dół ekranu.
      var forumTop = oknoGlowne.NotifyWindowForum == null ? workingArea.Height : oknoGlowne.NotifyWindowForum.Top;

      // Jeżeli okno sygnału nie istnieje, przyjmij dół ekranu.
      var signalTop = oknoGlowne.NotifyWindowSignal == null ? workingArea.Height : oknoGlowne.NotifyWindowSignal.Top;

      // Jeżeli okno newsów nie istnieje, przyjmij dół ekranu.
      var newsTop = oknoGlowne.NotifyWindowNews == null ? workingArea.Height : oknoGlowne.NotifyWindowNews.Top;

      // Each missing window counts as the working-area height, so the minimum is the highest Top
      // among the notifications still open.
      var previousWindowTop = Math.Min(Math.Min(forumTop, signalTop), newsTop);
      // Equal to the screen bottom means no other notification is open, so the bottom-anchored Top
      // from above is kept.
      if (previousWindowTop == workingArea.Height)
      {
        return;
      }

      // Places this window 30 units above the highest one. For example, a forum window at Top 700
      // and a 200-high control give 470, before scaling.
      this.Top = previousWindowTop - (_control.Height + 30);
      this.Top = this.Top * scaleHeight;
    }

    private void ChceIdeDoModulu(object sender, MouseButtonEventArgs e)
    {
      CloseWindow();
    }

    /// <summary>
    /// A hidden main window is reopened first, so the settings module opens in a visible window.
    /// </summary>
    private void NotifyText_MouseUp(object sender, MouseButtonEventArgs e)
    {
      if (oknoGlowne.Visibility == Visibility.Hidden)
      {
        oknoGlowne.OpenWindow();
      }
      oknoGlowne.OpenModuleFromButton(oknoGlowne.btnUstawienia, ModulyAplikacji.USTAWIENIA); //OTWORZENNIE USTAWIEN 
    }

    private void DockPanelZawartosc_MouseUp(object sender, MouseButtonEventArgs e)
    {
      // Only "MESSAGE" notifications react to a click, by opening the forum tab; other tags do
      // nothing here.
      switch (_control.Tag.ToString())
      {
        case "MESSAGE":
          if (oknoGlowne.Visibility == Visibility.Hidden)
          {
            oknoGlowne.OpenWindow();
          }
          oknoGlowne.OpenForumTab();
          break;
      }
    }

    public void CloseWindow()
    {
      switch (_control.Tag.ToString())
      {
        case "NEWS":
          {
            oknoGlowne.NotifyWindowNews = null;
            break;
          }
        case "SIGNAL":
          {
            oknoGlowne.NotifyWindowSignal = null;
            break;
          }
        case "MESSAGE":
          {
            oknoGlowne.NotifyWindowForum = null;
            break;
          }
      }
      // The default icon returns only when all three references are null after clearing this
      // window's own.
      if (oknoGlowne.NotifyWindowNews == null)
      {
        if (oknoGlowne.NotifyWindowSignal == null)
        {
          if (oknoGlowne.NotifyWindowForum == null)
          {
            oknoGlowne.TrayIcon.Icon = new System.Drawing.Icon(Properties.Resources.AppIcon, Properties.Resources.AppIcon.Size); //brak powiadomień, przywróć standardową ikonę
          }
        }
      }

      this.Close();
    }

    private void MainWindow_Loaded(object sender, RoutedEventArgs e)
    {
      //Skalowanie Okienka
      Skalowanie.OdwrocDpi(mainContainer);

      // The control must be in the panel before positioning, because both position methods read
      // its Width and Height.
      dockPanelZawartosc.Children.Add(_control);
      SetHorizontalPosition();
      SetVerticalPosition();

      // The source is null while the panel is not yet connected to a presentation source, and then
      // the positions stay unconverted.
      var source = System.Windows.PresentationSource.FromVisual(dockPanelZawartosc);

      if (source != null)
      {
        System.Windows.Media.Matrix m = source.CompositionTarget.TransformToDevice;
        // Divides the computed positions by the device transform's scale factors.
        this.Top = this.Top / m.M11;
        this.Left = this.Left / m.M22;
      }
    }
    #endregion

  }
}

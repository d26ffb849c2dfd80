/*
 * Toast window that slides in at the bottom-right of the work area and fades out when its timer
 * fires, the close button is clicked or the card is double-clicked. One DispatcherTimer drives the
 * auto-close: hovering stops it, and leaving restarts it unless closing has begun. BeginClose only
 * starts the fade storyboard, guarded by a flag so it runs once, and FadeOut_Completed then closes
 * the window.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Dorravio.Wpf.Controls;

public enum DorravioNotificationKind
{
    Success,
    Warning,
    Error
}

public partial class DorravioNotificationPopup : Window
{
    // Auto-close after 7 seconds of inactivity. Anchored to the bottom-right
    // of the primary monitor's working area, above the taskbar.
    public static readonly TimeSpan AutoCloseAfter = TimeSpan.FromSeconds(7);

    private readonly DispatcherTimer _timer;
    /// <summary>
    /// Set once closing starts; it blocks a second fade and stops MouseLeave from restarting the
    /// timer.
    /// </summary>
    private bool _closing;

    public DorravioNotificationPopup(string title, string message, DorravioNotificationKind kind, string? closeTooltip = null)
    {
        InitializeComponent();
        TitleText.Text = title;
        MessageText.Text = message;
        ApplyKind(kind);
        if (!string.IsNullOrEmpty(closeTooltip)) CloseButton.ToolTip = closeTooltip;

        _timer = new DispatcherTimer { Interval = AutoCloseAfter };
        _timer.Tick += (_, _) => BeginClose();
        Loaded += OnLoaded;
        MouseEnter += (_, _) => _timer.Stop();
        // Start after Stop restarts from zero, so each hover earns a fresh full interval.
        MouseLeave += (_, _) => { if (!_closing) _timer.Start(); };
    }

    private void ApplyKind(DorravioNotificationKind kind)
    {
        var brushKey = kind switch
        {
            DorravioNotificationKind.Warning => "DorravioBlueHoverBrush",
            DorravioNotificationKind.Error => "DorravioErrorBrush",
            _ => "DorravioSuccessBrush"
        };
        var iconGlyph = kind switch
        {
            DorravioNotificationKind.Warning => "!",
            DorravioNotificationKind.Error => "✕",
            _ => "✓"
        };
        // If the brush key is not found, the badge keeps its existing background.
        if (TryFindResource(brushKey) is Brush brush)
            IconBadge.Background = brush;
        IconGlyph.Text = iconGlyph;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        var work = SystemParameters.WorkArea;
        // Done in Loaded so ActualHeight is measured; with a work area right edge of 1920 and
        // Width 360, Left becomes 1544, leaving a 16-pixel margin.
        Left = work.Right - Width - 16;
        Top = work.Bottom - ActualHeight - 16;

        var slideIn = (Storyboard)Resources["SlideInStoryboard"];
        slideIn.Begin(this);
        // The countdown begins only once the popup is positioned and animating.
        _timer.Start();
    }

    private void Close_Click(object sender, RoutedEventArgs e) => BeginClose();

    private void Card_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Double-click anywhere on the card to dismiss early.
        if (e.ClickCount >= 2) BeginClose();
    }

    private void BeginClose()
    {
        if (_closing) return;
        _closing = true;
        _timer.Stop();
        var fadeOut = (Storyboard)Resources["FadeOutStoryboard"];
        fadeOut.Begin(this);
    }

    private void FadeOut_Completed(object sender, EventArgs e)
    {
        Close();
    }
}

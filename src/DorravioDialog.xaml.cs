/*
 * Modal message window that callers reach only through the static Show and Confirm helpers, which
 * build it, set an optional owner and block in ShowDialog. The constructor fills the text parts,
 * falling back to built-in English labels when a text is null or empty. It reveals the cancel
 * button only for Confirm and shows exactly one of three icons. OK sets DialogResult true, while
 * Cancel and the close button set it false, which also ends the modal loop.
 */
using System.Windows;
using System.Windows.Input;

namespace Dorravio.Wpf.Controls;

public enum DorravioDialogType
{
    Information,
    Warning,
    Error
}

public partial class DorravioDialog : Window
{
    // Private — show through the static helpers.
    private DorravioDialog(
        string message,
        string? title,
        DorravioDialogType type,
        bool showCancel,
        string? okText,
        string? cancelText,
        string? closeTooltip)
    {
        InitializeComponent();
        // Only null falls back to the type's default title; an empty string stays empty, unlike
        // the button texts below.
        Title = title ?? DefaultTitle(type);
        TitleBlock.Text = Title;
        MessageBlock.Text = message;
        OkButton.Content = string.IsNullOrEmpty(okText) ? "OK" : okText;
        CancelButton.Content = string.IsNullOrEmpty(cancelText) ? "Cancel" : cancelText;
        CloseButton.ToolTip = string.IsNullOrEmpty(closeTooltip) ? "Close" : closeTooltip;
        // Only made visible here; when showCancel is false, whatever visibility the markup gives
        // it is left untouched.
        if (showCancel) CancelButton.Visibility = Visibility.Visible;
        ApplyType(type);
    }

    private void ApplyType(DorravioDialogType type)
    {
        // Collapse all three first so exactly one icon ends up visible.
        InfoIcon.Visibility = Visibility.Collapsed;
        WarningIcon.Visibility = Visibility.Collapsed;
        ErrorIcon.Visibility = Visibility.Collapsed;

        switch (type)
        {
            case DorravioDialogType.Warning:
                WarningIcon.Visibility = Visibility.Visible;
                break;
            case DorravioDialogType.Error:
                ErrorIcon.Visibility = Visibility.Visible;
                break;
            // Information and any other value show the info icon.
            default:
                InfoIcon.Visibility = Visibility.Visible;
                break;
        }
    }

    private static string DefaultTitle(DorravioDialogType type) => type switch
    {
        DorravioDialogType.Warning => "Warning",
        DorravioDialogType.Error => "Error",
        _ => "Message"
    };

    private void OnHeaderMouseDown(object sender, MouseButtonEventArgs e)
    {
        // DragMove needs the left button held, so other buttons are ignored.
        if (e.ChangedButton != MouseButton.Left) return;
        DragMove();
    }

    private void OnOkClicked(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
    }

    private void OnCancelClicked(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
    }

    private void OnCloseClicked(object sender, RoutedEventArgs e)
    {
        // Closing through the title-bar button counts as a refusal, the same as Cancel.
        DialogResult = false;
    }

    public static void Show(
        string message,
        string? title = null,
        DorravioDialogType type = DorravioDialogType.Information,
        Window? owner = null,
        string? okText = null,
        string? closeTooltip = null)
    {
        var d = new DorravioDialog(message, title, type, showCancel: false, okText, cancelText: null, closeTooltip);
        if (owner != null) d.Owner = owner;
        d.ShowDialog();
    }

    public static bool Confirm(
        string message,
        string? title = null,
        Window? owner = null,
        string? okText = null,
        string? cancelText = null,
        string? closeTooltip = null)
    {
        var d = new DorravioDialog(message, title, DorravioDialogType.Information, showCancel: true, okText, cancelText, closeTooltip);
        if (owner != null) d.Owner = owner;
        // ShowDialog returns bool?, so only an explicit true from OK confirms; null and false both
        // give false.
        return d.ShowDialog() == true;
    }
}

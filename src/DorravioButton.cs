using System.Windows;
using System.Windows.Controls;

// The default style lives in this assembly's Themes/Generic.xaml, so the dialog's buttons get their
// look with no help from the calling app.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace Dorravio.Wpf.Controls;

/// <summary>
/// The library's button; the dialog's OK and Cancel are DorravioButtons.
/// </summary>
public class DorravioButton : Button
{
    static DorravioButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(DorravioButton), new FrameworkPropertyMetadata(typeof(DorravioButton)));
    }

    public static readonly DependencyProperty VariantProperty = DependencyProperty.Register(
        nameof(Variant),
        typeof(DorravioButtonVariant),
        typeof(DorravioButton),
        new FrameworkPropertyMetadata(DorravioButtonVariant.Primary));

    public DorravioButtonVariant Variant
    {
        get => (DorravioButtonVariant)GetValue(VariantProperty);
        set => SetValue(VariantProperty, value);
    }
}

using System.Windows;
using System.Windows.Controls;

namespace Dorravio.Wpf.Controls;

/// <summary>
/// The library's button; the dialog's OK and Cancel are DorravioButtons.
/// </summary>
public class DorravioButton : Button
{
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

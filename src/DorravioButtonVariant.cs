/*
 * Names the four visual styles a button can take.
 */
namespace Dorravio.Wpf.Controls;

public enum DorravioButtonVariant
{
    Primary,
    Secondary,
    Outlined,
    Ghost
}

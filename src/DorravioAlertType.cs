/*
 * Lists the two possible alert outcomes, success or error.
 */
namespace Dorravio.Wpf.Controls;

public enum DorravioAlertType
{
    Success,
    Error
}

/*
 * Subclasses the stock required-field and regular-expression validators without changing their
 * behaviour.
 */
using System.Web.UI.WebControls;

namespace FTWebControl
{
    public class FTWebRequiredFieldValidator : RequiredFieldValidator
    {
    }

    public class FTWebRegularExpressionValidator : RegularExpressionValidator
    {
    }
}

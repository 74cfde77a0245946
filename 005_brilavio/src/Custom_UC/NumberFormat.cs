/*
 * Lists number display formats: text, decimal and two hexadecimal forms.
 */
namespace Custom_UC
{
    public enum NumberFormat
    {
        Text = 0,
        Decimal,
        Hexadecimal,
        HexadecimalX,
    }
}

/*
 * Declares a sixteen-member border style enum and a handler delegate that passes a decimal value.
 */
namespace CalteRix.Windows.MACUI
{
	public enum MACBorderStyle
	{
		None, Dashed, Dotted, Inset, Outset, Solid, Adjust, Bump, Etched,
		Flat, Raised, RaisedInner, RaisedOuter, Sunken, SunkenInner, SunkenOuter
	}
	
	
	public delegate void ValueChangedHandler(object sender, decimal value);
}

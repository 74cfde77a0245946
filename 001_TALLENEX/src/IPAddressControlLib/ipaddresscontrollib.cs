/*
 * Holds internal enums for direction (Forward, Reverse), an action (None, Trim, Home, End) and
 * selection (None, All).
 */
namespace IPAddressControlLib
{
	using System;
	using System.Windows.Forms;

	internal enum Direction{
		Forward,
		Reverse
	}

	internal enum Action{
		None,
		Trim,
		Home,
		End
	}

	internal enum Selection {
		None,
		All
	}
}

/*
 * Declares a Flags enum of three single-bit values that can be ORed together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms
{
	#region SLGP_FLAGS enum
	[Flags]
	public enum SLGP_FLAGS
	{
		SLGP_SHORTPATH = 0x1,
		SLGP_UNCPRIORITY = 0x2,
		SLGP_RAWPATH = 0x4
	}
	#endregion
}

// Stand-in for TABLETTIPLib, the COM library of Windows' on-screen keyboard (a host program that
// is not on this machine). It lets the program's keyboard calls run; there is no keyboard to show.
namespace TABLETTIPLib
{
	public interface UIHost
	{
		void PositionTipCentered(int width, int height);
		void ToggleWnd();
		void ShowWnd(bool show);
	}

	public class UIHostClass : UIHost
	{
		public void PositionTipCentered(int width, int height)
		{
		}

		public void ToggleWnd()
		{
		}

		public void ShowWnd(bool show)
		{
		}
	}
}

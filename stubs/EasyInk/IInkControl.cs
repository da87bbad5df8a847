// Stand-in for the COM interface of the EasyInk signature-capture ActiveX control (a device
// driver's control that cannot be had here): the interface only, as AxEasyInk.AxInkControl calls
// it. Nothing implements it; on Windows the registered control would.
using System.Runtime.InteropServices;

namespace EasyInk
{
	[ComImport]
	[Guid("4d17496c-7da3-11d4-9270-00105aa9a07c")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IInkControl
	{
		[DispId(-501)]
		uint BackColor { get; set; }
		[DispId(-513)]
		uint ForeColor { get; set; }
		[DispId(-514)]
		bool Enabled { get; set; }
		[DispId(3)]
		object ImageData { get; set; }
		[DispId(4)]
		void LoadImage(string filename);
		[DispId(5)]
		void SaveImage(string filename);
		[DispId(-552)]
		void AboutBox();
		[DispId(-550)]
		void Refresh();
		[DispId(6)]
		void Clear();
	}
}

using System;
using System.Runtime.InteropServices;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// Windows calls for the screen device context
	/// </summary>
	internal sealed class RunTimeDllImports
	{
		[DllImport("user32.dll")]
		internal static extern IntPtr GetDC(IntPtr hWnd);

		[DllImport("user32.dll")]
		internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
	}
}

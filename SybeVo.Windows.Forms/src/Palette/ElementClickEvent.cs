/*
 * Click event arguments carrying an Index, plus the matching handler delegate.
 */
using System;

namespace SybeVo.Windows.Forms.Palette
{
	public partial class ElementClickEventArgs : EventArgs
	{
		public int		Index;
	}
	public delegate void ElementClickEventHandler(object sender,ElementClickEventArgs e);
}

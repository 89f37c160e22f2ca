/*
 * Internal contract for a palette control: it accepts elements through Add, moves a focus index
 * with Next, Prev, Up and Down, reports a color, and raises ElementClickEvent.
 */
using System.Drawing;
using System.Windows.Forms;
namespace SybeVo.Windows.Forms.Palette
{
	internal interface IPaletteControl
	{
		int			FocusIndex{get;set;}
		int			MaxColSize{get;set;}
		int			MaxRowSize{get;set;}
		int			ColMargin{get;set;}
		int			RowMargin{get;set;}

		int			Add(IPaletteElement value);
		int			Next();
		int			Prev();
		int			Up();
		int			Down();
		Color		GetColor();
		void		LostFocus();
		void		GotFocus();
		void		Locate(	Control	parent,int x,int y);
		event		ElementClickEventHandler ElementClickEvent;
	}
}

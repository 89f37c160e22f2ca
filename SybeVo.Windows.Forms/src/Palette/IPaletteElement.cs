/*
 * Internal contracts for a disposable palette element and for drawers. The element exposes its
 * owning control, index, geometry, host Control and Graphics, plus separate drawer arrays for its
 * focused and unfocused states.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
namespace SybeVo.Windows.Forms.Palette
{
	internal interface IPaletteElement
		:IDisposable
	{
		IPaletteControl		ParentControl{get;set;}
		int					Index{get;set;}
		Color				ForeColor{get;set;}
		int					Width{get;set;}
		int					Height{get;set;}
		Rectangle			Bounds{get;set;}
		Size				Size{get;set;}
		Point				Location{get;set;}
		Control				Parent{get;set;}
		Graphics			Graphic{get;set;}
		IPaletteElementDraw[] LostFocusDrawer{get;set;}
		IPaletteElementDraw[] GotFocusDrawer{get;set;}

		Graphics			CreateGraphics();
		bool				Focused{get;set;}
		void				Draw();
		void				GotFocus();
		void				LostFocus();
	}
	internal interface IPaletteElementDraw
	{
		/// <summary>
		/// Because the element and the Graphics are passed in, one drawer instance can paint any
		/// element.
		/// </summary>
		void				Draw(IPaletteElement element,Graphics g);
	}
}

/*
 * Keeps the palette elements in a list, tracks which one has focus and lays them out in a grid.
 * Add wires each element's Click to ElementClick, which moves focus to that element and raises
 * ElementClickEvent with its color. The arrow methods change FocusIndex, whose setter unfocuses
 * the old element, wraps the new index into range and focuses the new one, so both elements
 * redraw. Locate places elements row by row, MaxRowSize per row, for at most MaxColSize rows.
 */
using System;
using System.Collections;

using System.Windows.Forms;
using System.Drawing;

namespace SybeVo.Windows.Forms.Palette
{
	/// <summary>
	/// Summary description for PaletteController.
	/// </summary>
	internal class PaletteControl : ArrayList,IPaletteControl
	{
		//フォーカスを持っている色
		private int focusIndex = 0;
		//並べ方を上下左右にどれだけ並べるのか
		private int maxColSize = 0;
		private int maxRowSize = 0;

        //行、縦マージン
        private int colMargin = 10;
        private int rowMargin = 10;

		#region プロパティ
		/// <summary>
		/// 今のフォーカスしているelementのIndex
		/// </summary>
		public int FocusIndex 
		{
			get {
                // An index past the last element is reset to 0 before it is returned.
                if (focusIndex > Count - 1)
                {
                    focusIndex = 0;
                    return focusIndex;
                }
                else if (focusIndex < 0)
                {
                    focusIndex = Count;
                    return focusIndex;
                }
                else
                {
                    return focusIndex;
                }
			}

			set {
                // Needs at least one element, because the current index is used before the new one
                // is checked. Values past the end wrap to 0 and negative values to the last
                // element: with 48 elements, 50 becomes 0 and -5 becomes 47.
                this[focusIndex].Focused = false;
                if (value > Count - 1)
                {
                    focusIndex = 0;
                }
                else if (value < 0)
                {
                    focusIndex = Count - 1;
                }
                else
                {
                    focusIndex = value;
                }
                this[focusIndex].Focused = true;
            }
		}

		/// <summary>
		/// 選択Elementの横の数
		/// </summary>
		public int MaxColSize 
		{
			get {
				return maxColSize;
			}

			set {
				maxColSize = value;
			}
		}

		/// <summary>
		/// 選択Elementの縦の数
		/// </summary>
		public int MaxRowSize 
		{
			get {
				return maxRowSize;
			}

			set {
				maxRowSize = value;
			}
		}


        /// <summary>
        /// マージン（列）
        /// </summary>
        public int ColMargin
        {
            get
            {
                return colMargin;
            }

            set
            {
                colMargin = value;
            }
        }


        /// <summary>
        /// マージン(行)
        /// </summary>
        public int RowMargin
        {
            get
            {
                return rowMargin;
            }

            set
            {
                rowMargin = value;
            }
        }
		#endregion

		#region パブリック関数

		#region イベント
		public event ElementClickEventHandler ElementClickEvent ;

		private void ElementClick(object sender, EventArgs e) 
		{
			ElementClickEventArgs ecea = new ElementClickEventArgs();
			ecea.ForeColor=((IPaletteElement)sender).ForeColor;
			// With no subscriber the click does nothing, not even move focus.
			if (this.ElementClickEvent != null) 
			{
				FocusIndex = ((IPaletteElement)sender).Index;
				ElementClickEvent(this, ecea);
			}
		}
		#endregion

        /// <summary>
        /// Paletteの継承
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>IPaletteElement</returns>
        public IPaletteElement this[int index]
        {
            get
            {
                return (IPaletteElement)base[index];
            }
            set
            {
                base[index] = value;
            }
        }


        /// <summary>
        /// Paletteに追加する
        /// </summary>
        /// <param name="value">IPaletteElement</param>
        /// <returns>インデックス</returns>
        public int Add(IPaletteElement value)
        {
            // Index is taken from Count before base.Add, so it equals the element's list position
            // as long as elements are only appended; the cast requires every element to be a
            // Control.
            value.ParentControl = this;
            ((System.Windows.Forms.Control)value).Click += new System.EventHandler(this.ElementClick);
            value.Index = Count;
            return base.Add(value);
        }

		/// <summary>
		/// フォーカスを得た時
		/// </summary>
		public void GotFocus() 
		{
            // Any exception, for example from an empty list, is swallowed, so a focus change never
            // raises here.
            try
            {
                this[FocusIndex].GotFocus();
            }
            catch { }
        }

        /// <summary>
		/// フォーカスを失ったとき
		/// </summary>
        public void LostFocus () 
		{
            try
            {
                this[FocusIndex].LostFocus();
            }
            catch { }
        }

        ///<summary>
        ///右へ
        ///</summary>
        public int Next () 
		{
			// Moving past the last element wraps to the first through the FocusIndex setter.
			FocusIndex++;
			return FocusIndex;
		}

		/// <summary>
		/// 左へ
		/// </summary>
		public int Prev () 
		{
			FocusIndex--;
            return FocusIndex;
		}

		/// <summary>
		/// 上へ
		/// </summary>
		public int Up () 
		{
            // Moves one row, because MaxRowSize elements make a row: from index 10 with eight per
            // row, Up gives 2 and Down gives 18.
            FocusIndex = FocusIndex - MaxRowSize;
            return FocusIndex;
		}

		/// <summary>
		/// 下へ
		/// </summary>
		public int Down () 
		{
            FocusIndex = FocusIndex + MaxRowSize;
            return FocusIndex;
		}

		/// <summary>
		/// 現在フォーカスを持っている色
		/// </summary>
		/// <returns></returns>
		public Color GetColor() 
		{
            return this[FocusIndex].ForeColor;
		}

		public void Locate (Control parent, int x, int y) 
		{
			int tate=0;
			int yoko=0;
			// Positions come from the element's own size plus the margins: with zero margins and
			// 18-pixel elements, element 9 sits at (18,18). After each placement the column
			// advances and wraps to 0 once MaxRowSize elements fill the row. Placing stops as soon
			// as MaxColSize rows are full, so any further elements get no position or parent.
			for (int i=0;i<Count;i++) 
			{
                this[i].Bounds = new Rectangle((rowMargin + this[i].Height) * yoko + x, (colMargin + this[i].Width) * tate + y, this[i].Width, this[i].Height);
                this[i].Parent = parent;

                yoko++;

                if ( (yoko+1) > MaxRowSize) 
				{
					yoko=0;
					tate++;
				}
                
				if ((tate+1) > MaxColSize) 
				{
					return;
				}
			}
		}
		#endregion
	}
}

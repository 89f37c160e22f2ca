/*
 * A small control that shows one palette color and paints itself through two arrays of drawers,
 * one for the focused state and one for the unfocused state. Each paint builds an off-screen
 * bitmap the size of the control, lets each drawer of the current set draw into it in order, then
 * copies the bitmap to the control in one step. PaletteControl sets Index and ParentControl when
 * the element is added and switches focus through the Focused property, whose setter repaints at
 * once. The explicit IPaletteElement members forward to the underlying Control properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SybeVo.Windows.Forms.Palette
{
    /// <summary>
    /// Summary description for PaletteElement.
    /// </summary>
    internal class PaletteElement : System.Windows.Forms.Control, IPaletteElement
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components=null;

        /// <summary>
        /// Paletteの中のコントロール番号
        /// </summary>
        public int index;
        /// <summary>
        /// 描画対象のコンテキスト
        /// </summary>
        private Graphics graphic;
        /// <summary>
        /// Elementをフィルするための色
        /// </summary>
        private Color foreColor;
        /// <summary>
        /// このエレメントを含む、パレット
        /// </summary>
        private IPaletteControl parentControl;

        /// <summary>
        /// コントロールがFocus失った時の描画関数
        /// </summary>
        private IPaletteElementDraw[] lostFocusDrawer;
        /// <summary>
        /// コントロールがFocus得た時の描画関数
        /// </summary>
        private IPaletteElementDraw[] gotFocusDrawer;
        /// <summary>
        /// コントロールがFocusを得たかどうか
        /// </summary>
        public bool focused;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components is null when the sized constructor was used, since that constructor
                // skips InitializeComponent; this check covers that case.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        protected override void OnPaint(PaintEventArgs pe)
        {
            Size = new System.Drawing.Size(Width, Height);
            // Every paint request is redrawn from the drawers for the current focus state, so the
            // image comes back after being covered and uncovered.
            Draw();
            base.OnPaint (pe);
        }

        public PaletteElement()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Does not call InitializeComponent, so components stays null; ForeColor here is this
        /// class's own property, which the drawers read.
        /// </summary>
        public PaletteElement(Size size, Color foreColor) 
        {
            Width = size.Width;
            Height = size.Height;
            ForeColor = foreColor;
        }				

        #region プロパティ
        public int Index 
        {
            get {
                return index;
            }

            set {
                index = value;
            }
        }

        public Graphics Graphic 
        {
            get {
                return graphic;
            }

            set {
                graphic = value;
            }
        }

        /// <summary>
        /// Hides Control.ForeColor with a plain field, so setting it neither repaints nor changes
        /// the base control's color.
        /// </summary>
        public Color ForeColor 
        {
            get {
                return foreColor;
            }

            set {
                foreColor=value;
            }
        }

        public IPaletteControl ParentControl 
        {
            get {
                return parentControl;
            }

            set {
                parentControl = value;
            }
        }

        public IPaletteElementDraw[] LostFocusDrawer
        {
            get {
                return lostFocusDrawer;
            }

            set {
                lostFocusDrawer = value;
            }
        }

        public IPaletteElementDraw[] GotFocusDrawer
        {
            get {
                return gotFocusDrawer;
            }

            set {
                gotFocusDrawer = value;
            }
        }

        public bool Focused
        {
            get { return focused; }
            // Repaints before storing the value, choosing its drawers from the argument rather
            // than from focused, so the new state shows at once.
            set 
            {
                if (value == true) 
                {
                    GotFocus();
                } 
                else 
                {
                    LostFocus();
                }
                focused = value;
            }
        }
        #endregion

        /// <summary>
        /// Exposes the base CreateGraphics; the caller must dispose the returned object, as
        /// GotFocus and LostFocus do.
        /// </summary>
        public new Graphics CreateGraphics() 
        {
            return base.CreateGraphics();
        }

        public void Draw() 
        {
            // Used by OnPaint to redraw whichever state is current.
            if (this.Focused == true) 
            {
                GotFocus();
            } else 
            {
                LostFocus();
            }
        }

        public void GotFocus()
        {

            // Drawing into a bitmap and copying it with one DrawImage keeps the layers from
            // appearing one by one. Throws if GotFocusDrawer is null. The bitmap and both Graphics
            // objects are released here, and Update then processes any pending paint.
            Bitmap buf = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(buf);
            //コントロールに描画
            for (int i = 0; i< GotFocusDrawer.Length; i++)
            {
                GotFocusDrawer[i].Draw(this, g);
            }
            Graphics dc = CreateGraphics();
            dc.DrawImage(buf, 0, 0);
            dc.Dispose();
            buf.Dispose();
            g.Dispose();
            Update(); 
        }

        public void LostFocus()
        {
            // Same steps as GotFocus, but with the unfocused drawers; LostFocusDrawer must not be
            // null.
            Bitmap buf = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(buf);
            //コントロールに描画
            for (int i = 0; i< LostFocusDrawer.Length; i++)
            {
                LostFocusDrawer[i].Draw(this, g);
            }
            Graphics dc = CreateGraphics();
            dc.DrawImage(buf, 0, 0);
            dc.Dispose();
            buf.Dispose();
            g.Dispose();
            Update(); 
        }
        #region IPaletteElement メンバ

        /// <summary>
        /// These members forward to the Control properties, so setting Bounds or Parent through
        /// IPaletteElement moves or re-parents the real control, as PaletteControl.Locate does.
        /// </summary>
        int IPaletteElement.Width
        {
            get 
            {
                return this.Width;
            }
            set 
            {
                this.Width = value;
            }
        }

        int IPaletteElement.Height
        {
            get 
            {
                return this.Height;
            }
            set 
            {
                this.Height = value;
            }
        }

        Rectangle IPaletteElement.Bounds 
        {
            get 
            {
                return this.Bounds;
            }
            set 
            {
                this.Bounds = value;
            }
        }

        Size IPaletteElement.Size
        {
            get 
            {
                return this.Size;
            }
            set 
            {
                this.Size = value;
            }
        }

        Point IPaletteElement.Location
        {
            get 
            {
                return this.Location;
            }
            set 
            {
                this.Location = value;
            }
        }

        System.Windows.Forms.Control IPaletteElement.Parent {
            get {
                return base.Parent;
            }
            set {
            base.Parent = value;
            }
        }

        #endregion

    }
}

/*
 * A draggable WinForms tile that shows a main label, keeps a second text as a hidden label and
 * tooltip, and offers a rotate toggle in its context menu. A press on either the tile or its main
 * label records the press point, resets the drag flag and rebuilds the context menu. A left-button
 * move past a small threshold then starts one drag of the whole tile, and a release clears the
 * flag. The constructor runs InitializeComponent before it touches the labels, then adds tooltips
 * and fits the font to the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelbeLix.Enums;

namespace PelbeLix
{
    public class CutsomCtrl : UserControl
    {
        bool _isDragging;
        /// <summary>
        /// _DDradius is compared with the squared distance, so 40 means about 6.3 pixels. A move of
        /// (5,5) gives 50 and starts a drag, while (4,4) gives 32 and does not. A value of 0 or
        /// less turns dragging off.
        /// </summary>
        int _mX, _mY, _DDradius = 40;
        string _menuItemLocale;

        public delegate bool ShouldShowSplashDelegate(bool? newStatus = null);
        private bool shouldShowSplash = false;

        private string _scndText;
        private FunctionType _functionType;
        private string groupId;
        private string screenName;
        private string screenNumber;

        private System.ComponentModel.IContainer components;
        private Label MainTexttxt;
        private Label ScndLbl;
        public Label MainTextlbl;

        public bool IsRotated { get; set; }
        public bool AllowDrag { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        protected override void OnClick(EventArgs e)
        {
            Focus();
            base.OnClick(e);
        }

        void Rotate_Click(object sender, EventArgs e)
        {
            var ctrl = sender as MenuItem;
            if (ctrl != null)
            {
                // The item's Checked held IsRotated when the menu was built, so this flips the
                // flag. The menu is cleared, and popupRotateMenu builds a fresh one on the next
                // press.
                IsRotated = !ctrl.Checked;
                this.ContextMenu = null;
                DisplaysDataconnector.ChangesMade();
            }
        }

        private void popupRotateMenu(System.Windows.Forms.MouseEventArgs e)
        {
            // Only wDisplay tiles get the rotate menu. Any other type clears the menu so an
            // earlier one cannot appear.
            if (functionType == FunctionType.wDisplay)
            {
                var menuItems = new MenuItem[]{
                    new MenuItem(_menuItemLocale, Rotate_Click){Checked=IsRotated},
                };

                var ctrlMenu = new ContextMenu(menuItems);
                if (this.ContextMenu != null)
                {
                    // The old menu is disposed before it is replaced, because a new one is built
                    // on every press.
                    this.ContextMenu.Dispose();
                }
                this.ContextMenu = ctrlMenu;
            }
            else
            {
                this.ContextMenu = null;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The menu is rebuilt on each press, so its check mark shows the current IsRotated.
            popupRotateMenu(e);
            Focus();
            base.OnMouseDown(e);
            _mX = e.X;
            _mY = e.Y;
            _isDragging = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!_isDragging)
            {
                if (e.Button == MouseButtons.Left && _DDradius > 0)
                {
                    if (AllowDrag)
                    {
                        var xDif = _mX - e.X;
                        var yDif = _mY - e.Y;
                        // Squares are compared, which avoids a square root. Coordinates come from
                        // the same control as the stored press point.
                        if ((xDif * xDif + yDif * yDif) > _DDradius)
                        {
                            // DoDragDrop passes the tile itself as the data and does not return
                            // until the drop ends. The flag then blocks any more drags during this
                            // press.
                            DoDragDrop(this, DragDropEffects.All);
                            _isDragging = true;
                            return;
                        }
                    }
                }
                // The MouseMove event is raised only while no drag has started in this press.
                base.OnMouseMove(e);
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            _isDragging = false;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// A non-null argument stores a new value, and null only reads it. Either way the current
        /// value is returned.
        /// </summary>
        public bool ShouldShowSplash(bool? newStatus = null)
        {
            if (newStatus != null)
            {
                this.shouldShowSplash = (bool)newStatus;
            }

            return this.shouldShowSplash;
        }

        public string ScndText { get { return _scndText; } set { this._scndText = value; } }
        public FunctionType functionType { get { return this._functionType; } set { this._functionType = value; } }
        public string GroupId { get { return groupId; } set { groupId = value; } }
        public string ScreenName { get { return screenName; } set { this.screenName = value; } }
        public string ScreenNumber { get { return screenNumber; } set { this.screenNumber = value; } }
        public string IdMappingValue { get; set; }

        public CutsomCtrl(string _winId, string _screenNum, string _scndTxt, FunctionType _fType, string menuItemLocal)
        {
            InitializeComponent();
            this.ScndLbl.Visible = false;
            this.MainTextlbl.Text = _winId;
            this.MainTextlbl.AllowDrop = true;
            this._menuItemLocale = menuItemLocal;

            this.MainTextlbl.MouseDown += MainTextlbl_MouseDown;
            this.MainTextlbl.MouseUp += MainTextlbl_MouseUp;
            this.MainTextlbl.MouseMove += MainTextlbl_MouseMove;
            this.ScndLbl.Text = _scndTxt;

            this.functionType = _fType;
            this.ScreenName = _scndTxt;
            this.ScreenNumber = _screenNum;
            AllowDrag = true;

            // The container owns the tooltip, so Dispose releases it.
            this.components = new System.ComponentModel.Container();
            var tip = new ToolTip(this.components);
            tip.Active = true;
            tip.ShowAlways = true;
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 1000;
            tip.ReshowDelay = 500;
            tip.SetToolTip(this, this.ScndLbl.Text);
            // The label covers part of the tile and receives its own hover, so it needs the
            // tooltip as well.
            tip.SetToolTip(this.MainTextlbl, this.ScndLbl.Text);
            this.MainTextlbl.TextChanged += MainTextlbl_TextChanged;

            UpdateFont();
        }

        public void UpdateFont()
        {
            // For "7" the label stays at x 20 with size 15. For "12" it starts at 20, and the
            // length over 1 shifts it to 15. For "123" it moves to 8 with size 12, and "12345"
            // goes on to 3. The new font keeps only the name, so style and character set are
            // reset.
            var isLong = this.MainTextlbl.Text.Length > 2;
            this.MainTextlbl.Left = isLong ? 8 : 20;
            this.MainTextlbl.Font = new System.Drawing.Font(this.MainTextlbl.Font.Name, isLong ? 12 : 15);
            if (this.MainTextlbl.Text.Length > (isLong ? 4 : 1)) this.MainTextlbl.Location = new System.Drawing.Point(this.MainTextlbl.Location.X - 5, this.MainTextlbl.Location.Y);
        }
        void MainTextlbl_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// This handler mirrors OnMouseMove for moves over the label. Its coordinates are
        /// label-relative, which matches the point stored by MainTextlbl_MouseDown.
        /// </summary>
        private void MainTextlbl_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_isDragging)
            {
                if (e.Button == MouseButtons.Left && _DDradius > 0)
                {
                    if (AllowDrag)
                    {
                        var xDif = _mX - e.X;
                        var yDif = _mY - e.Y;
                        if ((xDif * xDif + yDif * yDif) > _DDradius)
                        {
                            DoDragDrop(this, DragDropEffects.All);
                            _isDragging = true;
                            return;
                        }
                    }
                }
                base.OnMouseMove(e);
            }
        }
        private void MainTextlbl_MouseUp(object sender, MouseEventArgs e)
        {
            _isDragging = false;
        }

        /// <summary>
        /// This handler repeats OnMouseDown for the label but does not call base.OnMouseDown.
        /// </summary>
        private void MainTextlbl_MouseDown(object sender, MouseEventArgs e)
        {
            popupRotateMenu(e);
            Focus();
            _mX = e.X;
            _mY = e.Y;
            _isDragging = false;
        }

        private void CutsomCtrl_Resize(object sender, EventArgs e)
        {
        }

        private void CutsomCtrl_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the labels at fixed spots on a 60 by 60 light-blue surface. Only ScndLbl and
        /// MainTextlbl are added to Controls, and the constructor then sets MainTextlbl's text,
        /// font and position.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainTexttxt = new System.Windows.Forms.Label();
            this.MainTextlbl = new System.Windows.Forms.Label();
            this.ScndLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // MainTexttxt
            // 
            this.MainTexttxt.AutoSize = true;
            this.MainTexttxt.Location = new System.Drawing.Point(0, 0);
            this.MainTexttxt.Name = "MainTexttxt";
            this.MainTexttxt.Size = new System.Drawing.Size(100, 23);
            this.MainTexttxt.TabIndex = 0;
            this.MainTexttxt.Text = "label1";
            // 
            // MainTextlbl
            // 
            this.MainTextlbl.AutoSize = true;
            this.MainTextlbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.MainTextlbl.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.MainTextlbl.Location = new System.Drawing.Point(20, 17);
            this.MainTextlbl.Name = "MainTextlbl";
            this.MainTextlbl.Size = new System.Drawing.Size(0, 25);
            this.MainTextlbl.TabIndex = 0;
            this.MainTextlbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ScndLbl
            // 
            this.ScndLbl.AutoSize = true;
            this.ScndLbl.Location = new System.Drawing.Point(29, 41);
            this.ScndLbl.Name = "ScndLbl";
            this.ScndLbl.Size = new System.Drawing.Size(0, 13);
            this.ScndLbl.TabIndex = 1;
            // 
            // CutsomCtrl
            // 
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.Controls.Add(this.ScndLbl);
            this.Controls.Add(this.MainTextlbl);
            this.Name = "CutsomCtrl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(60, 60);
            this.Load += new System.EventHandler(this.CutsomCtrl_Load);
            this.Resize += new System.EventHandler(this.CutsomCtrl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PelbeLix
{
    /// <summary>
    /// A bordered control that shows a group's name and, beside it, how many screens the group
    /// holds. The name label must exist before any setter runs, so each constructor calls
    /// InitializeComponent before anything assigns GroupName, GroupNameText or ScreensCount.
    /// </summary>
    public class GroupLabel : UserControl
    {
        /// <summary>
        /// Raw group value as it was given, for example "0". The matching text on the label is kept
        /// separately in _groupNameText.
        /// </summary>
        private string groupName;
        private string _groupNameText;
        private int screensCount;
        private IContainer components;
        public Label lblGroupName;
        public Label lblScreenCount;

        public string LocalizedName
        {
            get;
            set;
        }

        public string GroupName
        {
            get
            {
                return groupName;
            }
            set
            {
                // The label text is converted and written first, and only then is the raw value
                // stored.
                this.GroupNameText = value;
                groupName = value;
            }
        }

        public string GroupNameText
        {
            get
            {
                return _groupNameText;
            }
            set
            {
                // ConvertGroupName uses LocalizedName, so LocalizedName has to be set before the
                // name is.
                this._groupNameText = ConvertGroupName(value);
                this.lblGroupName.Text = this._groupNameText;
                
            }
        }

        public int ScreensCount
        {
            get
            {
                return screensCount;
            }
            set
            {
                // Only the label shows the count. Nothing here counts screens;
                // TableCtrl.CountGroupScreens fills this in.
                this.lblScreenCount.Text = value.ToString();
                screensCount = value;
            }
        }

        public GroupLabel(string local="Group")
        {
            // LocalizedName is set before InitializeComponent so that any later name conversion
            // uses it.
            LocalizedName = local;
            InitializeComponent();
        }

        public GroupLabel(int _w, int _h, int _panelWidth, string local = "Group", int _maxZoom = 4)
        {
            LocalizedName = local;
            InitializeComponent();
            // Only this constructor creates wMatrix, from the sizes and zoom limit, and calls
            // ReCalc on it right away. The other constructor leaves wMatrix null.
            wMatrix = new WMatrix(_w, _h, _panelWidth, _maxZoom);
            wMatrix.ReCalc();

        }

        /// <summary>
        /// Turns an integer into a letter by adding 65 and casting to char. With LocalizedName
        /// "Group", "0" gives "Group A: " and "2" gives "Group C: ". Text that is not an integer
        /// gives an empty string, which clears the label.
        /// </summary>
        public string ConvertGroupName(string originalValue)
        {
            string onlyNumbers = string.Empty;
            int tmpValue = 0;
            if (int.TryParse(originalValue, out tmpValue))
            {
                onlyNumbers = string.Format("{0} {1}: ", LocalizedName, (char)(tmpValue + 65));
            }

            return onlyNumbers;
        }

        private void lblGroupName_Click(object sender, EventArgs e)
        {

        }

        public int WallDisplayHeight
        {
            get;
            set;
        }

        public int WallDisplayWidth
        {
            get;
            set;
        }

        public int WallDisplayCol
        {
            get;
            set;
        }
        public int WallDisplayRow
        {
            get;
            set;
        }

        public int BezelWidth
        {
            get;
            set;
        }

        public int BezelHeight
        {
            get;
            set;
        }

        public WMatrix wMatrix
        {
            get;
            set;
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
        /// Both labels size themselves to their text. The count label starts at x=45, to the right
        /// of the name label.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGroupName = new Label();
            this.lblScreenCount = new Label();
            this.SuspendLayout();
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new Point(0, 4);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new Size(0, 13);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Click += new EventHandler(this.lblGroupName_Click);
            // 
            // lblScreenCount
            // 
            this.lblScreenCount.AutoSize = true;
            this.lblScreenCount.Location = new Point(45, 4);
            this.lblScreenCount.Name = "lblScreenCount";
            this.lblScreenCount.Size = new Size(0, 13);
            this.lblScreenCount.TabIndex = 1;
            // 
            // GroupLabel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.lblScreenCount);
            this.Controls.Add(this.lblGroupName);
            this.Name = "GroupLabel";
            this.Size = new Size(63, 17);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// A base panel for screens, grouped into tabs. A 22-pixel top bar holds the group labels and
    /// the "+" button, a flow panel below it holds the screens, and a "Delete group" link sits
    /// underneath. The click handlers and the screen methods do nothing here and are virtual, so
    /// subclasses supply the behaviour.
    /// </summary>
    public class TableCtrl : UserControl
    {

        private bool _btnVisibile;
        private Enums.FunctionType functionType;
        private IContainer components;
        public FlowLayoutPanel Panel;
        public Panel panel1;
        public Label BtnAdd;
        public LinkLabel btnDelete;

        /// <summary>
        /// Hidden from designer serialization, so the designer never writes this collection into
        /// generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Collections.ObjectModel.ObservableCollection<CutsomCtrl> Screens
        {
            get;
            set;
        }

        /// <summary>
        /// Besides storing the flag, the setter shows or hides the delete link.
        /// </summary>
        public bool BtnVisibile
        {
            get
            {
                return _btnVisibile;
            }
            set
            {
                if (!value)
                    btnDelete.Visible = false;
                else
                    btnDelete.Visible = true;
                _btnVisibile = value;
            }
        }

        public Enums.FunctionType FunctionType
        {
            get
            {
                return functionType;
            }
            set
            {
                functionType = value;
            }
        }
        /// <summary>
        /// #DrawOnGroups
        /// </summary>
        /// <param name="_btnVisible"></param>
        /// <param name="screens"></param>
        /// <param name="flow"></param>
        public void Init(bool _btnVisible, System.Collections.ObjectModel.ObservableCollection<CutsomCtrl> screens, FlowDirection flow, Enums.FunctionType fType)
        {
            // This goes through the property so that the delete link's visibility follows the
            // flag.
            BtnVisibile = _btnVisible;
            Panel.FlowDirection = flow;
            // With a fixed size and wrapping turned on, screens fill rows, and the AutoScroll set
            // in InitializeComponent scrolls any overflow.
            Panel.AutoSize = false;
            Panel.WrapContents = true;
            FunctionType = fType;

            // The caller's collection is stored by reference and replaces any earlier one.
            // CountGroupScreens needs this to have run.
            Screens = screens;
        }


        public TableCtrl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// #DrawOnGroups
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void BtnAdd_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// #DrawOnGroups
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void btnDelete_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// #DrawOnGroups
        /// </summary>
        /// <param name="screen"></param>
        public virtual void AddScreen(CutsomCtrl screen, bool hasGroupNumber)
        {

        }

        public virtual void AddWScreen(CutsomCtrl screen, bool hasGroupNumber, int ex = 0, int ey = 0)//#DrawOnGroups
        {

        }
        /// <summary>
        /// #DrawOnGroups
        /// </summary>
        /// <param name="screen"></param>
        public virtual void RemoveScreen(CutsomCtrl screen)
        {

        }

        /// <summary>
        /// Lays the group labels out from the left of the top bar and puts the add button after
        /// the last one.
        /// </summary>
        protected void LayoutGroupLabels(IEnumerable<GroupLabel> groups)
        {
            // Labels are placed left to right with a 2-pixel gap. For two labels 63 pixels wide,
            // they go at 0 and 65, and the add button goes at 130.
            int left = 0;
            foreach (var group in groups)
            {
                group.Location = new Point(left, 0);
                left += group.Width + 2;
            }
            BtnAdd.Left = left;
        }

        /// <summary>
        /// Each group label shows how many screens carry its group name.
        /// </summary>
        protected void CountGroupScreens(IEnumerable<GroupLabel> groups)
        {
            foreach (var group in groups)
            {
                // Matches each screen's GroupId against the raw GroupName, not the converted text
                // shown on the label.
                group.ScreensCount = Screens.Count(s => s.GroupId == group.GroupName);
            }
        }

        /// <summary>
        /// Unmarks the previous current group and marks the new one pink with the Tag "Selected".
        /// </summary>
        protected static void MarkCurrentGroup(GroupLabel previous, GroupLabel current)
        {
            // Either argument may be null. Passing the same label for both leaves it marked,
            // because the marking comes after the clearing.
            if (previous != null)
            {
                previous.BackColor = SystemColors.ButtonHighlight;
                previous.Tag = null;
            }
            if (current != null)
            {
                current.BackColor = Color.Pink;
                // The "Selected" Tag is what lets other code tell which group is current.
                current.Tag = "Selected";
            }
        }

        /// <summary>
        /// The group label of a click on the label itself or on one of its texts.
        /// </summary>
        protected static GroupLabel ClickedGroup(object sender)
        {
            // The sender is either a GroupLabel or one of its two child labels, whose Parent is
            // the GroupLabel. Any other sender, or a parent that is not a GroupLabel, throws
            // InvalidCastException.
            var control = (Control)sender;
            return control as GroupLabel ?? (GroupLabel)control.Parent;
        }

        private void Panel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Panel_Resize(object sender, EventArgs e)
        {
        }

        private void Panel_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void BtnAdd_Paint(object sender, PaintEventArgs e)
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
        /// The flow panel starts at y=39, below the 22-pixel top bar, and accepts drops. The delete
        /// link is placed under the panel at (420, 244).
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel = new FlowLayoutPanel();
            this.btnDelete = new LinkLabel();
            this.panel1 = new Panel();
            this.BtnAdd = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.AllowDrop = true;
            this.Panel.AutoScroll = true;
            this.Panel.Location = new Point(0, 39);
            this.Panel.Name = "Panel";
            this.Panel.Size = new Size(520, 202);
            this.Panel.TabIndex = 2;
            this.Panel.Scroll += new ScrollEventHandler(this.Panel_Scroll);
            this.Panel.Paint += new PaintEventHandler(this.Panel_Paint);
            this.Panel.Resize += new EventHandler(this.Panel_Resize);
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = true;
            this.btnDelete.Location = new Point(420, 244);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(68, 13);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.TabStop = true;
            this.btnDelete.Text = "Delete group";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.BtnAdd);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(520, 22);
            this.panel1.TabIndex = 3;
            // 
            // BtnAdd
            // 
            this.BtnAdd.BorderStyle = BorderStyle.FixedSingle;
            this.BtnAdd.FlatStyle = FlatStyle.System;
            this.BtnAdd.Font = new Font("Microsoft Sans Serif", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(177)));
            this.BtnAdd.Location = new Point(0, 0);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new Size(20, 22);
            this.BtnAdd.TabIndex = 5;
            this.BtnAdd.Text = "+";
            this.BtnAdd.TextAlign = ContentAlignment.TopCenter;
            this.BtnAdd.Click += new EventHandler(this.BtnAdd_Click);
            // 
            // TableCtrl
            // 
            this.AllowDrop = true;
            this.BackColor = SystemColors.ButtonHighlight;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Panel);
            this.Name = "TableCtrl";
            this.Size = new Size(520, 263);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

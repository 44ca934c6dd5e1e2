/*
 * Lays out screens on video walls: each wall is a GroupLabel in the top bar that holds its grid
 * size, resolution per screen and bezel, and each screen is a CutsomCtrl whose GroupId names its
 * wall and whose Location is the top-left corner of its cell. AddWScreen turns a point into a
 * cell; selectGroup switches walls, sets screen visibility and loads the editors, whose changes
 * are written back to the current wall. The zoom bar rescales cell size, screen size and label
 * font together. Screens leaving a wall go to Form1's iDisplayCtrl with GroupId "0".
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PelbeLix.Enums;

namespace PelbeLix
{
    /// <summary>
    /// Holds the screens in video wall mode. Each wall is a GroupLabel in the top bar, wall "0" the
    /// template; the current wall's Col x Row grid is drawn in the panel, and its screens sit in
    /// its cells. Only the current wall's screens are visible.
    /// </summary>
    public class WDisplayCtrl : TableCtrl
    {
        /// <summary>
        /// Defaults for a new wall: 1920x1080 per screen in a 2x2 grid, the same values the editors
        /// start with in the designer.
        /// </summary>
        private const int defaultWidth = 1920;
        private const int defaultHeight = 1080;
        private const int defaultCols = 2;
        private const int defaultRows = 2;
        /// <summary>
        /// Set through HighLightPossibleDropZnes; Panel_Paint then fills the current wall's empty
        /// cells.
        /// </summary>
        private bool highlightDropZones;
        /// <summary>
        /// Guards editor_ValueChanged while SetCurrentGroupScreensVisibility writes the editors.
        /// </summary>
        private bool updatingEditors;
        /// <summary>
        /// Font size and place of each screen's label at the current zoom; AddWScreen applies them
        /// to new screens and TriggerZoomEvent recomputes them. 12 and (4, 17) are the 100 percent
        /// values its fallbacks scale from.
        /// </summary>
        private float labelFontSize = 12f;
        private Point labelLocation = new Point(4, 17);

        /// <summary>
        /// A plain panel: screens sit at absolute cell positions.
        /// </summary>
        public new Panel Panel;

        /// <summary>
        /// Walls in top-bar order; after a delete the first one here becomes current.
        /// </summary>
        public List<GroupLabel> Groups { get; private set; } = new List<GroupLabel>();

        /// <summary>
        /// Null once the last wall is deleted; the editors are then disabled, and AddScreen needs
        /// it set.
        /// </summary>
        public GroupLabel CurrentGroup { get; set; }

        /// <summary>
        /// The size of one cell, and of a screen in it, at the current zoom.
        /// </summary>
        public Size CurrentSize { get; set; }

        public int WallCount { get; set; }

        /// <summary>
        /// With MaxScreenHeight, the cell size at 100 percent when a zoom level has no screenRatio,
        /// and the size handed to new wall labels.
        /// </summary>
        public int MaxScreenwidth { get; set; }

        public int MaxScreenHeight { get; set; }

        /// <summary>
        /// Set when wall "0" is deleted, cleared when AddGroup adds a template again.
        /// </summary>
        public bool TemplateGroupwasDeleted { get; set; }

        /// <summary>
        /// Text handed to new wall labels; SetLocale replaces it.
        /// </summary>
        public string LocalizedGroupName { get; set; }

        public bool isScreenDragOn { get; set; }

        #region Zoom levels: 25, 50, 75 and 100 percent; empty values follow MaxScreenwidth and MaxScreenHeight

        /// <summary>
        /// Read by TriggerZoomEvent through zoomValue; a font size of 0 or less, or an empty point
        /// or size, falls back to the scaled defaults.
        /// </summary>
        public float labelFontSize25 { get; set; }
        public float labelFontSize50 { get; set; }
        public float labelFontSize75 { get; set; }
        public float labelFontSize100 { get; set; }
        public Point labelRatio25 { get; set; }
        public Point labelRatio50 { get; set; }
        public Point labelRatio75 { get; set; }
        public Point labelRatio100 { get; set; }
        public Size screenRatio25 { get; set; }
        public Size screenRatio50 { get; set; }
        public Size screenRatio75 { get; set; }
        public Size screenRatio100 { get; set; }

        #endregion

        public WDisplayCtrl()
        {
            InitializeComponent();
            // After this only Panel, built in InitializeComponent, is on the control, and it
            // accepts drops.
            Controls.Remove(base.Panel);
            Screens = new ObservableCollection<CutsomCtrl>();
            LocalizedGroupName = "Group";
            MaxScreenwidth = 60;
            MaxScreenHeight = 60;
            // AddWScreen and TriggerZoomEvent divide by this size; 60x60 is 100 percent of
            // MaxScreenwidth and MaxScreenHeight, matching the zoom bar's start value 4.
            CurrentSize = new Size(60, 60);
            // Starts with template wall "0" as the current wall, without marking the form changed.
            AddGroup(newWall("0"), true, false, false);
        }

        /// <summary>
        /// Puts a wall label in the top bar. The template wall "0" replaces the one there;
        /// changed marks the form changed, and refreshName writes the label's text anew from its
        /// group name.
        /// </summary>
        public void AddGroup(GroupLabel group, bool isTemplate, bool changed, bool refreshName)
        {
            if (isTemplate)
            {
                // Any wall already using the template's name is dropped first, leaving one label
                // per name; its screens stay in Screens.
                foreach (var template in Groups.Where(g => g.GroupName == group.GroupName).ToList())
                {
                    Groups.Remove(template);
                    panel1.Controls.Remove(template);
                }
                TemplateGroupwasDeleted = false;
            }

            Groups.Add(group);
            group.Name = "lbl" + group.GroupName;
            group.Click += groupLabel_Click;
            group.lblGroupName.Click += groupLabel_Click;
            group.lblScreenCount.Click += groupLabel_Click;
            if (refreshName)
            {
                group.GroupName = group.GroupName;
            }
            panel1.Controls.Add(group);
            LayoutGroupLabels(Groups);

            // A non-template wall becomes current only when no wall is current or the current one
            // has left Groups; BtnAdd_Click selects its new wall afterwards itself.
            if (isTemplate || CurrentGroup == null || !Groups.Contains(CurrentGroup))
            {
                selectGroup(group);
            }
            if (changed)
            {
                DisplaysDataconnector.ChangesMade();
            }
        }

        /// <summary>
        /// Places a screen in a cell of its wall (hasGroupNumber) or of the current wall. The
        /// point is in the panel, or on the screen when isScreenPoint, and falls into the nearest
        /// cell of the grid. Returns false, placing nothing, when checkFree and the cell is taken.
        /// While loading, the screen keeps its screen number.
        /// </summary>
        public bool AddWScreen(CutsomCtrl screen, bool hasGroupNumber, int ex, int ey, bool isScreenPoint, bool checkFree, bool isLoading)
        {
            // With hasGroupNumber the screen's own GroupId picks the wall; a GroupId matching no
            // wall returns false.
            var wall = hasGroupNumber ? Groups.FirstOrDefault(g => g.GroupName == screen.GroupId) : CurrentGroup;
            if (wall == null)
            {
                return false;
            }

            // Screen coordinates are converted to Panel client coordinates first.
            Point point = isScreenPoint ? Panel.PointToClient(new Point(ex, ey)) : new Point(ex, ey);
            // The point divided by the cell size gives the cell, clamped into the grid: with 60x60
            // cells and 2 columns, X = 130 gives floor(130 / 60) = 2, clamped to column 1; a
            // negative X gives column 0.
            int col = Math.Max(0, Math.Min(wall.WallDisplayCol - 1, (int)Math.Floor((double)point.X / CurrentSize.Width)));
            int row = Math.Max(0, Math.Min(wall.WallDisplayRow - 1, (int)Math.Floor((double)point.Y / CurrentSize.Height)));
            // Screens sit exactly on a cell's top-left corner, which the free check and
            // Panel_Paint compare against.
            var location = new Point(col * CurrentSize.Width, row * CurrentSize.Height);

            // A cell is taken when another screen of the same wall sits at the same location; the
            // screen itself is skipped, so dropping it back on its own cell succeeds.
            if (checkFree && Screens.Any(s => s != screen && s.GroupId == wall.GroupName && s.Location == location))
            {
                return false;
            }

            screen.GroupId = wall.GroupName;
            screen.functionType = FunctionType.wDisplay;
            if (!isLoading)
            {
                // The cell index in row-major order: in a 3-column wall, column 1 of row 2 gives 1
                // + 2 * 3 = 7.
                screen.ScreenNumber = (col + row * wall.WallDisplayCol).ToString();
            }
            // Added first: a flow panel it leaves would otherwise lay it out again.
            Panel.Controls.Add(screen);
            screen.Location = location;
            screen.Size = CurrentSize;
            // A new Font from the old font's name and the zoom's size; only the name carries over,
            // so the style is regular.
            screen.MainTextlbl.Font = new Font(screen.MainTextlbl.Font.Name, labelFontSize);
            screen.MainTextlbl.Location = labelLocation;
            // A screen moved within this panel is placed again without appearing twice in Screens.
            if (!Screens.Contains(screen))
            {
                Screens.Add(screen);
            }
            // A screen placed on a wall that is not current is hidden at once.
            screen.Visible = wall == CurrentGroup;
            CountGroupScreens(Groups);
            Panel.Invalidate();
            return true;
        }

        /// <summary>
        /// A screen given without a point takes the first free cell of the current wall.
        /// </summary>
        public override void AddScreen(CutsomCtrl screen, bool hasGroupNumber)
        {
            // Tries each cell in row-major order with checkFree and stops at the first that
            // accepts: at 60x60 a 2x2 wall tries (0,0), (60,0), (0,60), (60,60). When every cell
            // is taken, it returns without placing the screen.
            var wall = CurrentGroup;
            for (int cell = 0; cell < wall.WallDisplayCol * wall.WallDisplayRow; cell++)
            {
                if (AddWScreen(screen, false, (cell % wall.WallDisplayCol) * CurrentSize.Width, (cell / wall.WallDisplayCol) * CurrentSize.Height, false, true, false))
                {
                    return;
                }
            }
        }

        public override void RemoveScreen(CutsomCtrl screen)
        {
            Panel.Controls.Remove(screen);
            Screens.Remove(screen);
            // Visible is restored, so a screen hidden here as part of a non-current wall shows in
            // whichever panel takes it next.
            screen.Visible = true;
            CountGroupScreens(Groups);
            Panel.Invalidate();
        }

        public void HighLightPossibleDropZnes(bool highlight)
        {
            // Invalidate makes Panel_Paint redraw the grid with or without the green free cells.
            highlightDropZones = highlight;
            Panel.Invalidate();
        }

        /// <summary>
        /// Shows the current wall's screens, hides the others, and fills the editors with the
        /// current wall's values.
        /// </summary>
        public void SetCurrentGroupScreensVisibility()
        {
            foreach (var screen in Screens)
            {
                // With no current wall every screen is hidden.
                screen.Visible = CurrentGroup != null && screen.GroupId == CurrentGroup.GroupName;
            }

            // Each Value set below fires editor_ValueChanged, which would copy all six editors,
            // some still holding the previous wall's values, into this wall; the flag makes it
            // return early.
            updatingEditors = true;
            bool hasWall = CurrentGroup != null;
            // With no wall the editors are disabled and keep their last values.
            numRows.Enabled = numColumns.Enabled = numW.Enabled = numH.Enabled = numBezelW.Enabled = numBezelH.Enabled = hasWall;
            if (hasWall)
            {
                // clamp keeps each wall value inside its editor's designer range (rows and columns
                // 1 to 16, resolution 1 to 16384, bezel 0 to 1000), since an out-of-range Value
                // throws; the wall keeps its own value.
                numRows.Value = clamp(numRows, CurrentGroup.WallDisplayRow);
                numColumns.Value = clamp(numColumns, CurrentGroup.WallDisplayCol);
                numW.Value = clamp(numW, CurrentGroup.WallDisplayWidth);
                numH.Value = clamp(numH, CurrentGroup.WallDisplayHeight);
                numBezelW.Value = clamp(numBezelW, CurrentGroup.BezelWidth);
                numBezelH.Value = clamp(numBezelH, CurrentGroup.BezelHeight);
            }
            updatingEditors = false;
            Panel.Invalidate();
        }

        /// <summary>
        /// Sizes the screens to the current cell size and sets their label's font and place.
        /// </summary>
        public void SetAllScreensSize(bool onlyCurrentGroup, float fontSize, Point labelLocation)
        {
            // onlyCurrentGroup limits the change to the current wall's screens; with no current
            // wall it then changes none. Locations are left alone.
            foreach (var screen in Screens.Where(s => !onlyCurrentGroup || (CurrentGroup != null && s.GroupId == CurrentGroup.GroupName)))
            {
                screen.Size = CurrentSize;
                screen.MainTextlbl.Font = new Font(screen.MainTextlbl.Font.Name, fontSize);
                screen.MainTextlbl.Location = labelLocation;
            }
        }

        /// <summary>
        /// Applies the zoom level of the zoom bar (1 to 4: 25 to 100 percent): the cells and the
        /// screens in them take the level's size.
        /// </summary>
        public void TriggerZoomEvent()
        {
            // tbZoom runs from 1 to 4, so percent is 25, 50, 75 or 100.
            int percent = tbZoom.Value * 25;
            Size size = zoomValue(percent, screenRatio25, screenRatio50, screenRatio75, screenRatio100);
            if (size.IsEmpty)
            {
                // Fallback size: at 50 percent with 60x60 maximums, cells are 30x30.
                size = new Size(MaxScreenwidth * percent / 100, MaxScreenHeight * percent / 100);
            }
            labelFontSize = zoomValue(percent, labelFontSize25, labelFontSize50, labelFontSize75, labelFontSize100);
            if (labelFontSize <= 0)
            {
                // Scales 12 points by the percentage with a floor of 5: 25 percent gives max(5, 3)
                // = 5.
                labelFontSize = Math.Max(5f, 12f * percent / 100);
            }
            labelLocation = zoomValue(percent, labelRatio25, labelRatio50, labelRatio75, labelRatio100);
            if (labelLocation.IsEmpty)
            {
                // Integer division drops fractions: at 25 percent the label sits at (100 / 100,
                // 425 / 100) = (1, 4).
                labelLocation = new Point(4 * percent / 100, 17 * percent / 100);
            }

            // Every wall's screen keeps its cell: the old location divided by the old cell size,
            // exact since screens sit on cell corners, times the new size; from 60x60 to 30x30,
            // (60, 120) becomes (30, 60). This runs before CurrentSize is replaced.
            foreach (var screen in Screens)
            {
                screen.Location = new Point(screen.Location.X / CurrentSize.Width * size.Width, screen.Location.Y / CurrentSize.Height * size.Height);
            }
            CurrentSize = size;
            SetAllScreensSize(false, labelFontSize, labelLocation);
            Panel.Invalidate();
        }

        public void SetLocale(LocaleModel lc)
        {
            // Each text is replaced only when the locale gives a non-empty one; W and H label both
            // the resolution and the bezel editors.
            if (!string.IsNullOrEmpty(lc.Rows))
            {
                lblRows.Text = lc.Rows;
            }
            if (!string.IsNullOrEmpty(lc.Columns))
            {
                lblColumns.Text = lc.Columns;
            }
            if (!string.IsNullOrEmpty(lc.ResolutionPerScreen))
            {
                lblResolution.Text = lc.ResolutionPerScreen;
            }
            if (!string.IsNullOrEmpty(lc.W))
            {
                lblW.Text = lc.W;
                lblBezelW.Text = lc.W;
            }
            if (!string.IsNullOrEmpty(lc.H))
            {
                lblH.Text = lc.H;
                lblBezelH.Text = lc.H;
            }
            if (!string.IsNullOrEmpty(lc.BezelCorrection))
            {
                lblBezel.Text = lc.BezelCorrection;
            }
            if (!string.IsNullOrEmpty(lc.Reset))
            {
                lnkReset.Text = lc.Reset;
            }
            if (!string.IsNullOrEmpty(lc.Group))
            {
                LocalizedGroupName = lc.Group;
                foreach (var group in Groups)
                {
                    group.LocalizedName = lc.Group;
                    // The same self-assignment AddGroup does for refreshName, made after
                    // LocalizedName changes.
                    group.GroupName = group.GroupName;
                }
                LayoutGroupLabels(Groups);
            }
        }

        /// <summary>
        /// Adds a wall under the lowest free number and makes it the current wall.
        /// </summary>
        public override void BtnAdd_Click(object sender, EventArgs e)
        {
            // With walls "0", "1" and "3" this gives 2: the lowest unused number, so a deleted
            // wall's number is reused.
            int next = 0;
            while (Groups.Any(g => g.GroupName == next.ToString()))
            {
                next++;
            }
            AddGroup(newWall(next.ToString()), false, true, false);
            // The new wall is last in Groups; selecting it here makes it current even when another
            // wall already was.
            selectGroup(Groups.Last());
        }

        /// <summary>
        /// Sends the current wall's screens back to the extended panel and removes the wall.
        /// </summary>
        public override void btnDelete_Click(object sender, EventArgs e)
        {
            var wall = CurrentGroup;
            if (wall == null)
            {
                return;
            }

            // The screens leave while the wall is still in Groups, and get GroupId "0" rather than
            // the removed wall's name.
            resetWall(wall);
            Groups.Remove(wall);
            panel1.Controls.Remove(wall);
            // Deleting wall "0" leaves no template until AddGroup adds one with isTemplate.
            if (wall.GroupName == "0")
            {
                TemplateGroupwasDeleted = true;
            }
            // Cleared first, so MarkCurrentGroup is not handed the removed label as the previous
            // one; with no walls left selectGroup(null) disables the editors and hides every
            // screen.
            CurrentGroup = null;
            LayoutGroupLabels(Groups);
            selectGroup(Groups.FirstOrDefault());
            DisplaysDataconnector.ChangesMade();
        }

        private GroupLabel newWall(string name)
        {
            // The third argument is Panel.Width but at least MaxScreenwidth, so a panel 0 wide
            // gives 60.
            return new GroupLabel(MaxScreenwidth, MaxScreenHeight, Math.Max(Panel.Width, MaxScreenwidth), LocalizedGroupName, 4)
            {
                GroupName = name,
                WallDisplayWidth = defaultWidth,
                WallDisplayHeight = defaultHeight,
                WallDisplayCol = defaultCols,
                WallDisplayRow = defaultRows,
                ScreensCount = 0
            };
        }

        /// <summary>
        /// Sends the wall's screens back to the extended panel.
        /// </summary>
        private void resetWall(GroupLabel wall)
        {
            var form = Form1.Instance;
            // ToList copies the matches first, since RemoveScreen changes Screens inside the loop
            // and changing a collection while enumerating it throws.
            foreach (var screen in Screens.Where(s => s.GroupId == wall.GroupName).ToList())
            {
                RemoveScreen(screen);
                screen.GroupId = "0";
                // Rotation is cleared along with the wall membership.
                screen.IsRotated = false;
                form.iDisplayCtrl.AddScreen(screen, false);
            }
            // The video wall checkbox stays checked while any wall still holds a screen.
            form.cbWDisplay.Checked = Screens.Count > 0;
        }

        private void selectGroup(GroupLabel group)
        {
            // MarkCurrentGroup gets the old and new labels before CurrentGroup changes; the
            // visibility and editor refresh then reads the new one.
            MarkCurrentGroup(CurrentGroup, group);
            CurrentGroup = group;
            SetCurrentGroupScreensVisibility();
        }

        private static T zoomValue<T>(int percent, T value25, T value50, T value75, T value100)
        {
            // Any percent other than 25, 50 or 75 takes the 100 value.
            return percent == 25 ? value25 : percent == 50 ? value50 : percent == 75 ? value75 : value100;
        }

        private static decimal clamp(NumericUpDown editor, int value)
        {
            // The int converts to decimal, so 20 rows against a maximum of 16 gives 16.
            return Math.Max(editor.Minimum, Math.Min(editor.Maximum, value));
        }

        private void groupLabel_Click(object sender, EventArgs e)
        {
            selectGroup(ClickedGroup(sender));
        }

        private void editor_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while the editors are loaded from a wall, and when there is no wall to write
            // to.
            if (updatingEditors || CurrentGroup == null)
            {
                return;
            }

            // All six values are copied whichever editor changed; screens already placed are not
            // moved when the grid shrinks.
            CurrentGroup.WallDisplayRow = (int)numRows.Value;
            CurrentGroup.WallDisplayCol = (int)numColumns.Value;
            CurrentGroup.WallDisplayWidth = (int)numW.Value;
            CurrentGroup.WallDisplayHeight = (int)numH.Value;
            CurrentGroup.BezelWidth = (int)numBezelW.Value;
            CurrentGroup.BezelHeight = (int)numBezelH.Value;
            Panel.Invalidate();
            DisplaysDataconnector.ChangesMade();
        }

        private void lnkReset_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Empties the current wall back to the extended panel but keeps the wall and its
            // settings.
            if (CurrentGroup != null)
            {
                resetWall(CurrentGroup);
                DisplaysDataconnector.ChangesMade();
            }
        }

        private void tbZoom_Scroll(object sender, EventArgs e)
        {
            TriggerZoomEvent();
        }

        /// <summary>
        /// Draws the current wall's grid; while a screen is dragged its free cells are filled.
        /// </summary>
        private void Panel_Paint(object sender, PaintEventArgs e)
        {
            var wall = CurrentGroup;
            if (wall == null)
            {
                return;
            }

            for (int row = 0; row < wall.WallDisplayRow; row++)
            {
                for (int col = 0; col < wall.WallDisplayCol; col++)
                {
                    // Each cell is drawn one pixel smaller than CurrentSize so neighbouring
                    // outlines don't overlap: a 60x60 cell in column 1 covers x 60 to 119.
                    var cell = new Rectangle(col * CurrentSize.Width, row * CurrentSize.Height, CurrentSize.Width - 1, CurrentSize.Height - 1);
                    // A cell is free when no screen of this wall sits exactly on its corner, the
                    // same test AddWScreen's free check uses.
                    if (highlightDropZones && !Screens.Any(s => s.GroupId == wall.GroupName && s.Location == cell.Location))
                    {
                        e.Graphics.FillRectangle(Brushes.LightGreen, cell);
                    }
                    // Drawn after the fill, so the outline stays visible on green cells.
                    e.Graphics.DrawRectangle(Pens.LightGray, cell);
                }
            }
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The six number editors share editor_ValueChanged; the zoom bar starts at 4, which is 100
        /// percent.
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel = new System.Windows.Forms.Panel();
            this.lblRows = new System.Windows.Forms.Label();
            this.numRows = new System.Windows.Forms.NumericUpDown();
            this.lblColumns = new System.Windows.Forms.Label();
            this.numColumns = new System.Windows.Forms.NumericUpDown();
            this.tbZoom = new System.Windows.Forms.TrackBar();
            this.lblResolution = new System.Windows.Forms.Label();
            this.lblW = new System.Windows.Forms.Label();
            this.numW = new System.Windows.Forms.NumericUpDown();
            this.lblH = new System.Windows.Forms.Label();
            this.numH = new System.Windows.Forms.NumericUpDown();
            this.lblBezel = new System.Windows.Forms.Label();
            this.lblBezelW = new System.Windows.Forms.Label();
            this.numBezelW = new System.Windows.Forms.NumericUpDown();
            this.lblBezelH = new System.Windows.Forms.Label();
            this.numBezelH = new System.Windows.Forms.NumericUpDown();
            this.lnkReset = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBezelW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBezelH)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.AllowDrop = true;
            this.Panel.Location = new System.Drawing.Point(0, 24);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(515, 196);
            this.Panel.TabIndex = 2;
            this.Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // lblRows
            // 
            this.lblRows.AutoSize = true;
            this.lblRows.Location = new System.Drawing.Point(0, 227);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(34, 13);
            this.lblRows.TabIndex = 4;
            this.lblRows.Text = "Rows";
            // 
            // numRows
            // 
            this.numRows.Location = new System.Drawing.Point(60, 224);
            this.numRows.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRows.Name = "numRows";
            this.numRows.Size = new System.Drawing.Size(45, 20);
            this.numRows.TabIndex = 5;
            this.numRows.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numRows.ValueChanged += new System.EventHandler(this.editor_ValueChanged);
            // 
            // lblColumns
            // 
            this.lblColumns.AutoSize = true;
            this.lblColumns.Location = new System.Drawing.Point(115, 227);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(47, 13);
            this.lblColumns.TabIndex = 6;
            this.lblColumns.Text = "Columns";
            // 
            // numColumns
            // 
            this.numColumns.Location = new System.Drawing.Point(170, 224);
            this.numColumns.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numColumns.Name = "numColumns";
            this.numColumns.Size = new System.Drawing.Size(45, 20);
            this.numColumns.TabIndex = 7;
            this.numColumns.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numColumns.ValueChanged += new System.EventHandler(this.editor_ValueChanged);
            // 
            // tbZoom
            // 
            this.tbZoom.AutoSize = false;
            this.tbZoom.LargeChange = 1;
            this.tbZoom.Location = new System.Drawing.Point(230, 222);
            this.tbZoom.Maximum = 4;
            this.tbZoom.Minimum = 1;
            this.tbZoom.Name = "tbZoom";
            this.tbZoom.Size = new System.Drawing.Size(100, 24);
            this.tbZoom.TabIndex = 8;
            this.tbZoom.Value = 4;
            this.tbZoom.Scroll += new System.EventHandler(this.tbZoom_Scroll);
            // 
            // lblResolution
            // 
            this.lblResolution.AutoSize = true;
            this.lblResolution.Location = new System.Drawing.Point(0, 253);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(113, 13);
            this.lblResolution.TabIndex = 9;
            this.lblResolution.Text = "Resolution per screen";
            // 
            // lblW
            // 
            this.lblW.AutoSize = true;
            this.lblW.Location = new System.Drawing.Point(125, 253);
            this.lblW.Name = "lblW";
            this.lblW.Size = new System.Drawing.Size(18, 13);
            this.lblW.TabIndex = 10;
            this.lblW.Text = "W";
            // 
            // numW
            // 
            this.numW.Location = new System.Drawing.Point(145, 250);
            this.numW.Maximum = new decimal(new int[] { 16384, 0, 0, 0 });
            this.numW.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numW.Name = "numW";
            this.numW.Size = new System.Drawing.Size(60, 20);
            this.numW.TabIndex = 11;
            this.numW.Value = new decimal(new int[] { 1920, 0, 0, 0 });
            this.numW.ValueChanged += new System.EventHandler(this.editor_ValueChanged);
            // 
            // lblH
            // 
            this.lblH.AutoSize = true;
            this.lblH.Location = new System.Drawing.Point(210, 253);
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size(15, 13);
            this.lblH.TabIndex = 12;
            this.lblH.Text = "H";
            // 
            // numH
            // 
            this.numH.Location = new System.Drawing.Point(228, 250);
            this.numH.Maximum = new decimal(new int[] { 16384, 0, 0, 0 });
            this.numH.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numH.Name = "numH";
            this.numH.Size = new System.Drawing.Size(60, 20);
            this.numH.TabIndex = 13;
            this.numH.Value = new decimal(new int[] { 1080, 0, 0, 0 });
            this.numH.ValueChanged += new System.EventHandler(this.editor_ValueChanged);
            // 
            // lblBezel
            // 
            this.lblBezel.AutoSize = true;
            this.lblBezel.Location = new System.Drawing.Point(0, 279);
            this.lblBezel.Name = "lblBezel";
            this.lblBezel.Size = new System.Drawing.Size(87, 13);
            this.lblBezel.TabIndex = 14;
            this.lblBezel.Text = "Bezel correction";
            // 
            // lblBezelW
            // 
            this.lblBezelW.AutoSize = true;
            this.lblBezelW.Location = new System.Drawing.Point(125, 279);
            this.lblBezelW.Name = "lblBezelW";
            this.lblBezelW.Size = new System.Drawing.Size(18, 13);
            this.lblBezelW.TabIndex = 15;
            this.lblBezelW.Text = "W";
            // 
            // numBezelW
            // 
            this.numBezelW.Location = new System.Drawing.Point(145, 276);
            this.numBezelW.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numBezelW.Name = "numBezelW";
            this.numBezelW.Size = new System.Drawing.Size(60, 20);
            this.numBezelW.TabIndex = 16;
            this.numBezelW.ValueChanged += new System.EventHandler(this.editor_ValueChanged);
            // 
            // lblBezelH
            // 
            this.lblBezelH.AutoSize = true;
            this.lblBezelH.Location = new System.Drawing.Point(210, 279);
            this.lblBezelH.Name = "lblBezelH";
            this.lblBezelH.Size = new System.Drawing.Size(15, 13);
            this.lblBezelH.TabIndex = 17;
            this.lblBezelH.Text = "H";
            // 
            // numBezelH
            // 
            this.numBezelH.Location = new System.Drawing.Point(228, 276);
            this.numBezelH.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numBezelH.Name = "numBezelH";
            this.numBezelH.Size = new System.Drawing.Size(60, 20);
            this.numBezelH.TabIndex = 18;
            this.numBezelH.ValueChanged += new System.EventHandler(this.editor_ValueChanged);
            // 
            // lnkReset
            // 
            this.lnkReset.AutoSize = true;
            this.lnkReset.Location = new System.Drawing.Point(300, 279);
            this.lnkReset.Name = "lnkReset";
            this.lnkReset.Size = new System.Drawing.Size(35, 13);
            this.lnkReset.TabIndex = 19;
            this.lnkReset.TabStop = true;
            this.lnkReset.Text = "Reset";
            this.lnkReset.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkReset_LinkClicked);
            // 
            // WDisplayCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel);
            this.Controls.Add(this.lblRows);
            this.Controls.Add(this.numRows);
            this.Controls.Add(this.lblColumns);
            this.Controls.Add(this.numColumns);
            this.Controls.Add(this.tbZoom);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.lblW);
            this.Controls.Add(this.numW);
            this.Controls.Add(this.lblH);
            this.Controls.Add(this.numH);
            this.Controls.Add(this.lblBezel);
            this.Controls.Add(this.lblBezelW);
            this.Controls.Add(this.numBezelW);
            this.Controls.Add(this.lblBezelH);
            this.Controls.Add(this.numBezelH);
            this.Controls.Add(this.lnkReset);
            this.Name = "WDisplayCtrl";
            this.Size = new System.Drawing.Size(520, 320);
            ((System.ComponentModel.ISupportInitialize)(this.numRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBezelW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBezelH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private Label lblRows;
        private NumericUpDown numRows;
        private Label lblColumns;
        private NumericUpDown numColumns;
        /// <summary>
        /// Its Value of 1 to 4 is read by TriggerZoomEvent as steps of 25 percent.
        /// </summary>
        private TrackBar tbZoom;
        private Label lblResolution;
        private Label lblW;
        private NumericUpDown numW;
        private Label lblH;
        private NumericUpDown numH;
        private Label lblBezel;
        private Label lblBezelW;
        private NumericUpDown numBezelW;
        private Label lblBezelH;
        private NumericUpDown numBezelH;
        private LinkLabel lnkReset;
        #endregion
    }
}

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
    /// Holds the screens in mirror mode. Each mirror group is a GroupLabel in the top bar, group
    /// "0" from the start; a screen put into the panel joins the current group.
    /// </summary>
    public class MDisplayCtrl : TableCtrl
    {
        private List<GroupLabel> groups = new List<GroupLabel>();
        private GroupLabel currentGroup;

        public int ScreenCount { get; set; }

        public bool FeatureIsMdisplay { get; set; }

        public string LocalizedGroupName { get; set; } = "Group";

        /// <summary>
        /// The labels are found by their Name, "lbl" and the group name they hold now.
        /// </summary>
        public List<GroupLabel> Groups
        {
            get
            {
                foreach (var group in groups)
                {
                    group.Name = "lbl" + group.GroupName;
                }
                return groups;
            }
        }

        public MDisplayCtrl()
        {
            InitializeComponent();
            Screens = new ObservableCollection<CutsomCtrl>();
            panel1.ControlRemoved += panel1_ControlRemoved;
            AddLabel(new GroupLabel(LocalizedGroupName) { GroupName = "0", ScreensCount = 0 }, true, false);
        }

        /// <summary>
        /// Puts a group label in the top bar; isCurrent makes it the group new screens join, and
        /// changed marks the form changed.
        /// </summary>
        public void AddLabel(GroupLabel label, bool isCurrent, bool changed)
        {
            groups.Add(label);
            label.Name = "lbl" + label.GroupName;
            label.Click += groupLabel_Click;
            label.lblGroupName.Click += groupLabel_Click;
            label.lblScreenCount.Click += groupLabel_Click;
            panel1.Controls.Add(label);
            SetBtnAddLeft();

            if (isCurrent || currentGroup == null)
            {
                selectGroup(label);
            }
            if (changed)
            {
                DisplaysDataconnector.ChangesMade();
            }
        }

        /// <summary>
        /// Lays the group labels out again and puts the add button after the last one.
        /// </summary>
        public void SetBtnAddLeft()
        {
            LayoutGroupLabels(groups);
        }

        /// <summary>
        /// Removes every group but "0" that holds no screens.
        /// </summary>
        public void ClearEmptyGroups()
        {
            foreach (var group in groups.Where(g => g.GroupName != "0" && !Screens.Any(s => s.GroupId == g.GroupName)).ToList())
            {
                removeGroup(group);
            }
        }

        public void SetLocale(LocaleModel lc)
        {
            if (!string.IsNullOrEmpty(lc.Group))
            {
                LocalizedGroupName = lc.Group;
                foreach (var group in groups)
                {
                    group.LocalizedName = lc.Group;
                    group.GroupName = group.GroupName;
                }
                SetBtnAddLeft();
            }
        }

        public override void AddScreen(CutsomCtrl screen, bool hasGroupNumber)
        {
            if (!hasGroupNumber)
            {
                screen.GroupId = currentGroup.GroupName;
            }

            CutsomCtrl refrenceScreen = new CutsomCtrl("", "", "", FunctionType.mDisplay, null);
            screen.MainTextlbl.Location = refrenceScreen.MainTextlbl.Location;
            screen.MainTextlbl.Font = refrenceScreen.MainTextlbl.Font;
            screen.Size = refrenceScreen.Size;
            screen.functionType = FunctionType.mDisplay;
            screen.UpdateFont();
            Panel.Controls.Add(screen);
            Screens.Add(screen);
            CountGroupScreens(groups);
            Panel.Invalidate();
        }

        public override void RemoveScreen(CutsomCtrl screen)
        {
            Panel.Controls.Remove(screen);
            Screens.Remove(screen);
            CountGroupScreens(groups);
        }

        public override void BtnAdd_Click(object sender, EventArgs e)
        {
            int next = groups.Select(g => int.Parse(g.GroupName)).DefaultIfEmpty(-1).Max() + 1;
            AddLabel(new GroupLabel(LocalizedGroupName) { GroupName = next.ToString(), ScreensCount = 0 }, true, true);
        }

        /// <summary>
        /// Sends the current group's screens back to the extended panel and removes the group;
        /// group "0" stays, and becomes the current group again.
        /// </summary>
        public override void btnDelete_Click(object sender, EventArgs e)
        {
            var form = Form1.Instance;
            foreach (var screen in Screens.Where(s => s.GroupId == currentGroup.GroupName).ToList())
            {
                RemoveScreen(screen);
                screen.GroupId = "0";
                form.iDisplayCtrl.AddScreen(screen, false);
            }
            form.cbMDisplay.Checked = Screens.Count > 0;

            if (currentGroup.GroupName != "0")
            {
                removeGroup(currentGroup);
            }
            form.WasChanged = true;
        }

        private void removeGroup(GroupLabel group)
        {
            groups.Remove(group);
            panel1.Controls.Remove(group);
            SetBtnAddLeft();
        }

        /// <summary>
        /// When the current group's label is removed, here or by the profile load, group "0" or
        /// the first group left becomes current, so a new mirror screen joins a group that is shown.
        /// </summary>
        private void panel1_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control == currentGroup)
            {
                currentGroup = null;
                selectGroup(groups.FirstOrDefault(g => g.GroupName == "0") ?? groups.FirstOrDefault());
            }
        }

        private void selectGroup(GroupLabel group)
        {
            MarkCurrentGroup(currentGroup, group);
            currentGroup = group;
        }

        private void groupLabel_Click(object sender, EventArgs e)
        {
            selectGroup(ClickedGroup(sender));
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MDisplayCtrl
            // 
            this.Name = "MDisplayCtrl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}

/*
 * Drives the display configuration form Form1 across the X screens. The constructor reruns the
 * driver setup program, which clears DeviceMap and rewrites the display entries, then deletes the
 * mirror and wall keys. Each test therefore starts with every screen in the extended panel. Tests
 * move screens by calling the private drag handler, click buttons through their handlers, answer
 * dialogs with Dialogs.Answer, and wait on the message loop with Pump. After Apply they read the
 * driver's registry values back. iDisplayCtrl is the extended panel, mDisplayCtrl holds mirror
 * groups and wDisplayCtrl holds video walls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using PelbeLix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Form1 as Program starts it, on the three X heads, with the registry seeded by the driver's
    /// installer stand-in.
    /// </summary>
    public class PelbeLixTests : IDisposable
    {
        private const string wallRotated = "80002051";
        private Form1 form;

        public PelbeLixTests()
        {
            Assembly.Load("EldelinSetup").GetType("EldelinSetup.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            // The false argument lets DeleteSubKeyTree pass quietly when a key is already absent.
            var eldelin = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ELDELIN", true);
            eldelin.DeleteSubKeyTree("MDISPLAY", false);
            eldelin.DeleteSubKeyTree("WDISPLAY", false);
        }

        /// <summary>
        /// A form closed through OK is already disposed, so it is skipped here.
        /// </summary>
        public void Dispose()
        {
            if (form != null && !form.IsDisposed)
            {
                form.Dispose();
            }
        }

        private static RegistryKey DeviceMap
        {
            // Opened writable on each access, so tests can both seed and read values through it.
            get { return Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ELDELIN\iDisplay\DeviceMap", true); }
        }

        /// <summary>
        /// Seeds one wall per entry, each with the given column count, two rows, 1920 x 1080
        /// displays and no bezel, then sets WallCount to the number of walls.
        /// </summary>
        private static void SeedWalls(params int[] columns)
        {
            var walls = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ELDELIN\WDISPLAY");
            walls.SetValue("WallCount", columns.Length, RegistryValueKind.DWord);
            for (int i = 0; i < columns.Length; i++)
            {
                var wall = walls.CreateSubKey("Wall" + i);
                wall.SetValue("WallDisplayWidth", 1920, RegistryValueKind.DWord);
                wall.SetValue("WallDisplayHeight", 1080, RegistryValueKind.DWord);
                wall.SetValue("WallDisplayCol", columns[i], RegistryValueKind.DWord);
                wall.SetValue("WallDisplayRow", 2, RegistryValueKind.DWord);
                wall.SetValue("BezelWidth", 0, RegistryValueKind.DWord);
                wall.SetValue("BezelHeight", 0, RegistryValueKind.DWord);
            }
        }

        private Form1 Start(LocaleModel lc = null)
        {
            // Shows the form with the optional locale model and processes pending messages once,
            // so work queued during loading is done before the asserts.
            form = new Form1(lc);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        private T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static CutsomCtrl Screen(TableCtrl panel, string name)
        {
            return panel.Screens.Single(s => s.ScreenName == name);
        }

        /// <summary>
        /// Drops a screen on a panel at a point of the panel, as the mouse does.
        /// </summary>
        private void Drop(CutsomCtrl screen, Control panel, Point at)
        {
            // DragEventArgs carries screen coordinates, so the panel point is converted first, and
            // the screen travels inside a DataObject.
            var point = panel.PointToScreen(at);
            Call("DragDropManager", panel, new DragEventArgs(new DataObject(screen), 0, point.X, point.Y, DragDropEffects.All, DragDropEffects.Move));
        }

        private static void Pump(Func<bool> done)
        {
            // Runs the message loop in 50 ms steps until done is true or 15 seconds pass. It then
            // asserts done, so a timeout fails the test instead of leaving it hanging.
            var end = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        private void Apply()
        {
            // Waits by pumping messages until Base.ShowProgressForm turns false.
            Call("apply", false);
            Pump(() => !Base.ShowProgressForm);
        }

        /// <summary>
        /// Wall cells of 80 x 60, so a cell's column follows the width and its row the height.
        /// </summary>
        private void WideCells()
        {
            // The zoom event makes the 80 x 60 cells take effect; after it, a drop at (10, 70)
            // lands in column 0, row 1.
            form.wDisplayCtrl.screenRatio100 = new Size(80, 60);
            form.wDisplayCtrl.TriggerZoomEvent();
        }

        [Fact]
        public void StartReadsTheLayoutFromTheRegistry()
        {
            // Seeds two walls of 2 and 3 columns, a mirror ScreenCount of 2, and one DeviceMap
            // value per screen, which Start should read back as the asserts below expect.
            SeedWalls(2, 3);
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ELDELIN\MDISPLAY").SetValue("ScreenCount", 2, RegistryValueKind.DWord);
            DeviceMap.SetValue("Display 0", 1, RegistryValueKind.DWord);
            DeviceMap.SetValue("Display 1", 0x40000001, RegistryValueKind.DWord);
            DeviceMap.SetValue("Display 2", unchecked((int)0x80002051), RegistryValueKind.DWord);

            Start();

            // Display 0 is expected to show Windows id 1, Display 1 to sit in mirror group 1
            // (labelled B), and Display 2 to be rotated on wall B.
            var extended = Screen(form.iDisplayCtrl, "Display 0");
            Assert.Equal("1", extended.MainTextlbl.Text);
            Assert.Equal("1", extended.IdMappingValue);
            var mirrored = Screen(form.mDisplayCtrl, "Display 1");
            Assert.Equal("M-B1", mirrored.MainTextlbl.Text);
            Assert.Equal(new[] { "0", "1" }, form.mDisplayCtrl.Groups.Select(g => g.GroupName));
            Assert.Equal("Group B: ", form.mDisplayCtrl.Groups[1].lblGroupName.Text);
            Assert.Equal(2, form.mDisplayCtrl.ScreenCount);
            var wall = Screen(form.wDisplayCtrl, "Display 2");
            Assert.Equal("W-B6", wall.MainTextlbl.Text);
            Assert.True(wall.IsRotated);
            Assert.Equal("1", wall.GroupId);
            // With 60-pixel cells, (120, 60) is column 2, row 1 of the three-column wall B, which
            // is its sixth cell, hence W-B6.
            Assert.Equal(new Point(120, 60), wall.Location);
            Assert.False(wall.Visible);
            Assert.Equal(new[] { "0", "1" }, form.wDisplayCtrl.Groups.Select(g => g.GroupName));
            Assert.Equal(3, form.wDisplayCtrl.Groups[1].WallDisplayCol);
            Assert.True(form.cbMDisplay.Checked);
            Assert.True(form.cbWDisplay.Checked);
            // Reading the registry on start does not count as a change.
            Assert.False(form.WasChanged);
        }

        [Fact]
        public void ScreensAreDraggedBetweenPanelsAndReordered()
        {
            Start();
            var first = Screen(form.iDisplayCtrl, "Display 0");
            var third = Screen(form.iDisplayCtrl, "Display 2");

            // A drop inside the screen's own panel only reorders: the screen becomes the first
            // child and the form stays unchanged.
            Drop(third, form.iDisplayCtrl.Panel, new Point(5, 5));
            Assert.Equal(0, form.iDisplayCtrl.Panel.Controls.GetChildIndex(third));
            Assert.False(form.WasChanged);

            // Joining mirror group 0 checks the mirror box and marks the form as changed.
            Drop(first, form.mDisplayCtrl.Panel, new Point(300, 150));
            Assert.Same(form.mDisplayCtrl.Panel, first.Parent);
            Assert.Equal("0", first.GroupId);
            Assert.Equal(1, form.mDisplayCtrl.Groups[0].ScreensCount);
            Assert.True(form.cbMDisplay.Checked);
            Assert.True(form.WasChanged);

            Drop(third, form.wDisplayCtrl.Panel, new Point(70, 70));
            // (70, 70) snaps to the 60-pixel cell at (60, 60), which is column 1, row 1 of the
            // two-column wall, so its zero-based cell number is 1 * 2 + 1 = 3.
            Assert.Equal(new Point(60, 60), third.Location);
            Assert.Equal("3", third.ScreenNumber);
            Assert.True(form.cbWDisplay.Checked);

            // first comes from the mirror panel, so it goes to the origin cell rather than the
            // cell under (75, 65). The mirror panel is left empty, which clears its box.
            Drop(first, form.wDisplayCtrl.Panel, new Point(75, 65));
            Assert.Same(form.wDisplayCtrl.Panel, first.Parent);
            Assert.Equal(new Point(0, 0), first.Location);
            Assert.False(form.cbMDisplay.Checked);

            // From Mirror a screen goes to the origin cell; taken, the screen stays in its group.
            var second = Screen(form.iDisplayCtrl, "Display 1");
            // The origin is already taken by first, so second stays in mirror group 0 as that
            // group's only screen.
            Drop(second, form.mDisplayCtrl.Panel, new Point(300, 150));
            Drop(second, form.wDisplayCtrl.Panel, new Point(75, 65));
            Assert.Same(form.mDisplayCtrl.Panel, second.Parent);
            Assert.Equal(1, form.mDisplayCtrl.Groups[0].ScreensCount);

            // Back in the extended panel, the dropped screen becomes the last child, and wall A
            // keeps first as its only screen.
            Drop(third, form.iDisplayCtrl.Panel, new Point(250, 400));
            Assert.Same(form.iDisplayCtrl.Panel, third.Parent);
            Assert.Equal(1, form.wDisplayCtrl.Groups[0].ScreensCount);
            Assert.Equal(third, form.iDisplayCtrl.Panel.Controls[form.iDisplayCtrl.Panel.Controls.Count - 1]);
        }

        [Fact]
        public void MirrorGroupsAreAddedAndDeleted()
        {
            Start();
            // The new group becomes current, so the next drop joins group 1, which is labelled B
            // and tagged Selected.
            form.mDisplayCtrl.BtnAdd_Click(null, EventArgs.Empty);
            Drop(Screen(form.iDisplayCtrl, "Display 1"), form.mDisplayCtrl.Panel, new Point(300, 150));

            var added = form.mDisplayCtrl.Groups.Single(g => g.GroupName == "1");
            Assert.Equal("Group B: ", added.lblGroupName.Text);
            Assert.Equal(1, added.ScreensCount);
            Assert.Equal("Selected", added.Tag);

            // Deleting the current group returns its screen to the extended panel; with no mirror
            // screen left, the mirror box is cleared.
            form.mDisplayCtrl.btnDelete_Click(null, EventArgs.Empty);

            Assert.Equal(new[] { "0" }, form.mDisplayCtrl.Groups.Select(g => g.GroupName));
            Assert.Same(form.iDisplayCtrl.Panel, Screen(form.iDisplayCtrl, "Display 1").Parent);
            Assert.False(form.cbMDisplay.Checked);
        }

        [Fact]
        public void VideoWallsAreEdited()
        {
            Start();
            var walls = form.wDisplayCtrl;
            walls.BtnAdd_Click(null, EventArgs.Empty);
            Assert.Equal("1", walls.CurrentGroup.GroupName);
            // numColumns is private; setting its value changes the current wall's column count.
            var columns = (NumericUpDown)typeof(WDisplayCtrl).GetField("numColumns", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(walls);
            columns.Value = 3;
            Assert.Equal(3, walls.CurrentGroup.WallDisplayCol);

            var screen = Screen(form.iDisplayCtrl, "Display 0");
            Drop(screen, walls.Panel, new Point(130, 10));
            // With three columns, (130, 10) snaps to (120, 0), column 2 of row 0, so the
            // zero-based cell number is 2.
            Assert.Equal(new Point(120, 0), screen.Location);
            Assert.Equal("2", screen.ScreenNumber);
            var other = Screen(form.iDisplayCtrl, "Display 1");
            // AddWScreen refuses another screen at (125, 5), a point inside the cell that is
            // already taken.
            Assert.False(walls.AddWScreen(other, false, 125, 5, false, true, false));

            // Rotate_Click receives an unchecked menu item and turns rotation on.
            typeof(CutsomCtrl).GetMethod("Rotate_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { new MenuItem { Checked = false }, EventArgs.Empty });
            Assert.True(screen.IsRotated);

            var zoom = (TrackBar)typeof(WDisplayCtrl).GetField("tbZoom", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(walls);
            zoom.Value = 2;
            walls.TriggerZoomEvent();
            // Zoom value 2 gives 30 x 30 cells, half of 60, so the screen moves from (120, 0) to
            // (60, 0) while staying in the same cell.
            Assert.Equal(new Size(30, 30), walls.CurrentSize);
            Assert.Equal(new Point(60, 0), screen.Location);

            walls.CurrentGroup = walls.Groups[0];
            // With wall A current, wall B's screen is hidden.
            walls.SetCurrentGroupScreensVisibility();
            Assert.False(screen.Visible);
            walls.CurrentGroup = walls.Groups[1];
            // Reset sends the current wall's screens back to the extended panel.
            typeof(WDisplayCtrl).GetMethod("lnkReset_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(walls, new object[] { null, null });
            Assert.Same(form.iDisplayCtrl.Panel, screen.Parent);
            Assert.Equal(0, walls.CurrentGroup.ScreensCount);

            walls.btnDelete_Click(null, EventArgs.Empty);
            Assert.Equal(new[] { "0" }, walls.Groups.Select(g => g.GroupName));
            // Deleting the last remaining wall goes through and sets TemplateGroupwasDeleted.
            walls.btnDelete_Click(null, EventArgs.Empty);
            Assert.True(walls.TemplateGroupwasDeleted);
            Assert.True(form.WasChanged);
        }

        [Fact]
        public void ApplySavesTheCodesRestartsTheDriverAndRefreshesTheIds()
        {
            Start();
            WideCells();
            Drop(Screen(form.iDisplayCtrl, "Display 1"), form.mDisplayCtrl.Panel, new Point(300, 150));
            // Wall A stays empty; the screen goes to cell (0, 1) of wall B, whose last column is free.
            form.wDisplayCtrl.BtnAdd_Click(null, EventArgs.Empty);
            form.wDisplayCtrl.CurrentGroup.WallDisplayCol = 3;
            var wall = Screen(form.iDisplayCtrl, "Display 2");
            Drop(wall, form.wDisplayCtrl.Panel, new Point(10, 70));
            // Rotation is set directly on the control after the drop.
            wall.IsRotated = true;

            Apply();

            // The value 1 matches what starting the ddmgr service writes for a zero value on the
            // first screen, which is its place counted from 1.
            Assert.Equal(1, DeviceMap.GetValue("Display 0"));
            Assert.Equal(0x40000000, DeviceMap.GetValue("Display 1"));
            Assert.Equal(unchecked((int)0x80002030), DeviceMap.GetValue("Display 2"));
            var walls = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ELDELIN\WDISPLAY");
            // Only wall B, which holds a screen, is saved: WallCount is 1, and Wall0 carries wall
            // B's three columns.
            Assert.Equal(1, walls.GetValue("WallCount"));
            Assert.Equal(3, walls.OpenSubKey("Wall0").GetValue("WallDisplayCol"));
            Assert.Equal(1, Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ELDELIN\MDISPLAY").GetValue("ScreenCount"));
            Assert.Equal("1", Screen(form.iDisplayCtrl, "Display 0").MainTextlbl.Text);
            Assert.Equal("M-A1", Screen(form.mDisplayCtrl, "Display 1").MainTextlbl.Text);
            // Row 1, column 0 of three columns is the fourth cell, so the rotated screen reads
            // W-B4, while Display 1 in mirror group 0 reads M-A1.
            Assert.Equal("W-B4", wall.MainTextlbl.Text);
            Assert.False(form.WasChanged);
        }

        [Fact]
        public void ApplyRefreshesTheLabelsPastScreensMissingFromTheDeviceMap()
        {
            Start();
            Drop(Screen(form.iDisplayCtrl, "Display 1"), form.mDisplayCtrl.Panel, new Point(300, 150));

            // Runs finalizeApply alone with DeviceMap still empty: Display 0 gets no id, yet the
            // mirror screen's label is still refreshed.
            Call("finalizeApply", false);

            Assert.Null(Screen(form.iDisplayCtrl, "Display 0").IdMappingValue);
            Assert.Equal("M-A1", Screen(form.mDisplayCtrl, "Display 1").MainTextlbl.Text);
        }

        [Fact]
        public void DefaultWallIsWrittenUnderTheDriverKey()
        {
            // Create writes a default wall of two columns straight under the wall key.
            new wDisplay().Create();

            var walls = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ELDELIN\WDISPLAY");
            Assert.Equal(1, walls.GetValue("WallCount"));
            Assert.Equal(2, walls.GetValue("WallDisplayCol"));
        }

        [Fact]
        public void OkAppliesAndClosesCancelClosesWithoutSaving()
        {
            Start();
            Drop(Screen(form.iDisplayCtrl, "Display 1"), form.mDisplayCtrl.Panel, new Point(300, 150));
            // OK saves the layout and closes the form; a second form is started afterwards.
            Call("BtnOk_Click", null, EventArgs.Empty);
            Pump(() => form.IsDisposed || !form.Visible);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(0x40000000, DeviceMap.GetValue("Display 1"));

            Start();
            Drop(Screen(form.mDisplayCtrl, "Display 1"), form.iDisplayCtrl.Panel, new Point(250, 400));
            // Cancel, after the screen was moved back, writes nothing, so Display 1 keeps the
            // value that OK saved.
            Call("BtnCancel_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            Assert.Equal(0x40000000, DeviceMap.GetValue("Display 1"));
        }

        [Fact]
        public void StartWithoutTheDriverEndsAfterTheMessage()
        {
            // Without the Uninstall entry the driver check fails: Main shows one message, which is
            // answered OK, and returns.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\ELDELIN iDisplay");
            var main = typeof(Form1).Assembly.GetType("PelbeLix.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

            var shown = Dialogs.Answer(() => main.Invoke(null, null), "OK");

            Assert.Single(shown);
        }

        [Fact]
        public void IdentifyShowsTheWindowsIdOnEachExtendedScreen()
        {
            Start();

            // Before Apply the extended screens have no Windows id, so a message names them
            // instead of opening splashes.
            var shown = Dialogs.Answer(() => Call("BtnIdentifyscreens_Click", null, EventArgs.Empty), "OK");
            Assert.Single(shown);
            Assert.StartsWith("You should apply the new changes in IDisplay panel in order to retrieve the Windows ID for screens: Display 0", shown[0]);

            Apply();
            Call("BtnIdentifyscreens_Click", null, EventArgs.Empty);
            var splashes = Application.OpenForms.OfType<Splash>().ToArray();
            // After Apply there is one splash per screen covering that screen's bounds and showing
            // ids 1 to 3; a second click closes them all.
            Assert.Equal(System.Windows.Forms.Screen.AllScreens.Select(s => s.Bounds), splashes.Select(s => s.Bounds));
            Assert.Equal(new[] { "1", "2", "3" }, splashes.Select(s => s.Controls.OfType<Label>().First().Text));

            Call("BtnIdentifyscreens_Click", null, EventArgs.Empty);
            Pump(() => !Application.OpenForms.OfType<Splash>().Any());
        }

        [Fact]
        public void SetQualityIsSavedOnApply()
        {
            Start();
            var at = Point.Empty;
            // The quality form is answered by an action that records its location, sets 55 and
            // clicks Ok; the form must open at btnConfig's screen origin.
            Dialogs.Answer(() => Call("qmi_Click", null, EventArgs.Empty), new Action<Form>(quality =>
            {
                at = quality.Location;
                quality.Controls.OfType<NumericUpDown>().Single().Value = 55;
                quality.Controls.OfType<Button>().Single(b => b.Text == "Ok").PerformClick();
            }));
            Assert.Equal(Field<Button>("btnConfig").PointToScreen(Point.Empty), at);
            Assert.True(form.WasChanged);

            // The new quality value is written to the registry only by Apply.
            Apply();

            Assert.Equal(55, Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ELDELIN\iDisplay").GetValue("Quality"));
        }

        private MenuItem ProfileMenu(int index)
        {
            // Context menu items by position: 2 adds a profile, 3 holds one load item per profile,
            // and 4 holds one delete item per profile.
            return Field<Button>("btnConfig").ContextMenu.MenuItems[index];
        }

        [Fact]
        public void ProfilesAreAddedLoadedAndDeleted()
        {
            Start();
            WideCells();
            // Profiles left from earlier runs are deleted and the menu is rebuilt, so the profile
            // saved below is the only entry.
            foreach (var old in ProfileManager.Profiles)
            {
                ProfileManager.DeleteProfile(old.Guid);
            }
            Call("rebuildConfigContextMenu");
            Drop(Screen(form.iDisplayCtrl, "Display 1"), form.mDisplayCtrl.Panel, new Point(300, 150));
            Drop(Screen(form.iDisplayCtrl, "Display 2"), form.wDisplayCtrl.Panel, new Point(90, 70));

            // Adding a profile asks for a name, and this answer becomes the profile's name.
            Dialogs.Answer(() => ProfileMenu(2).PerformClick(), "Office");

            var profile = ProfileManager.Profiles.Single();
            Assert.Equal("Office", profile.Name);
            Assert.True(profile.IsValid);
            Assert.Equal("Office", ProfileMenu(3).MenuItems[0].Text);

            // The layout is undone and a new mirror group is made current before the profile is
            // loaded back.
            Drop(Screen(form.mDisplayCtrl, "Display 1"), form.iDisplayCtrl.Panel, new Point(250, 400));
            Drop(Screen(form.wDisplayCtrl, "Display 2"), form.iDisplayCtrl.Panel, new Point(250, 400));
            form.mDisplayCtrl.BtnAdd_Click(null, EventArgs.Empty);
            ProfileMenu(3).MenuItems[0].PerformClick();

            Assert.Equal("0", Screen(form.mDisplayCtrl, "Display 1").GroupId);
            // With 80 x 60 cells, (90, 70) snaps to (80, 60), and loading the profile restores
            // that spot.
            Assert.Equal(new Point(80, 60), Screen(form.wDisplayCtrl, "Display 2").Location);
            Assert.Equal("Display 0", form.iDisplayCtrl.Screens.Single().ScreenName);
            Assert.True(form.WasChanged);
            Assert.True(form.cbMDisplay.Checked && form.cbWDisplay.Checked);
            // The group made current before the load is gone; a new mirror screen joins a listed one.
            var joined = Screen(form.iDisplayCtrl, "Display 0");
            Drop(joined, form.mDisplayCtrl.Panel, new Point(300, 150));
            Assert.Contains(form.mDisplayCtrl.Groups, g => g.GroupName == joined.GroupId && g.ScreensCount == 2);

            // Deleting asks for confirmation and then reports success; once no profile is left,
            // the load menu is disabled.
            var shown = Dialogs.Answer(() => ProfileMenu(4).MenuItems[0].PerformClick(), "Yes", "OK");
            Assert.Equal(new[] { "Are you sure you want to delete 'Office'?", "Deleted successfully" }, shown);
            Assert.Empty(ProfileManager.Profiles);
            Assert.False(ProfileMenu(3).Enabled);
        }

        [Fact]
        public void ObsoleteProfileIsOfferedForDeletion()
        {
            Start();
            foreach (var old in ProfileManager.Profiles)
            {
                ProfileManager.DeleteProfile(old.Guid);
            }
            // A profile saved with version 0.9 of this product is not supported, so loading it
            // offers deletion instead.
            ProfileManager.SaveProfile(new Profile { Guid = Guid.NewGuid().ToString(), Name = "Old", Product = Application.ProductName, Version = "0.9", Groups = new List<ProfileGroupData>(), Screens = new List<ProfileScreenData>() });
            Call("rebuildConfigContextMenu");

            var shown = Dialogs.Answer(() => ProfileMenu(3).MenuItems[0].PerformClick(), "Yes", "OK");

            Assert.Equal(new[] { "Current version of the profile is not supported. Would you like to delete the profile?", "Deleted successfully" }, shown);
            Assert.Empty(ProfileManager.Profiles);
            // Nothing was loaded, so all three screens stay in the extended panel.
            Assert.Equal(3, form.iDisplayCtrl.Screens.Count);
        }

        [Fact]
        public void DeleteKeysMarkerResetsOldSettings()
        {
            // A wall and a DeviceMap value are seeded so the reset has something to clear.
            SeedWalls(2);
            DeviceMap.SetValue("Display 0", unchecked((int)0x80000010), RegistryValueKind.DWord);
            // The marker is an empty delete.keys file in this folder of the temp directory.
            string marker = Path.Combine(Path.GetTempPath(), "ZENLELINTempExportPath", "delete.keys");
            Directory.CreateDirectory(Path.GetDirectoryName(marker));
            File.WriteAllText(marker, "");

            // Starting with the marker present shows one confirmation. After OK, the marker, the
            // DeviceMap values and the walls are all gone, and every screen is extended.
            var shown = Dialogs.Answer(() => Start(), "OK");

            Assert.Equal(new[] { "It's required to clear all previous settings done in the Display configuration tool, please confirm." }, shown);
            Assert.False(File.Exists(marker));
            Assert.Empty(DeviceMap.GetValueNames());
            Assert.Empty(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ELDELIN\WDISPLAY").GetSubKeyNames());
            Assert.Equal(3, form.iDisplayCtrl.Screens.Count);
        }

        [Fact]
        public void TextsComeFromTheLocaleModel()
        {
            // Only some texts are set. Group prefixes the group letters, and texts left unset keep
            // their English defaults, as the last assert shows.
            Start(new LocaleModel { Title = "Anzeige", ExMode = "Erweitert", Apply = "Anwenden", Group = "Gruppe", Rows = "Zeilen", DeleteGroup = "Gruppe löschen" });

            Assert.Equal("Anzeige", form.Text);
            Assert.Equal("Erweitert", Field<Label>("lblExMode").Text);
            Assert.Equal("Anwenden", Field<Button>("BtnApply").Text);
            Assert.Equal("Gruppe löschen", form.mDisplayCtrl.btnDelete.Text);
            Assert.Equal("Gruppe A: ", form.wDisplayCtrl.Groups[0].lblGroupName.Text);
            Assert.Equal("Zeilen", ((Label)typeof(WDisplayCtrl).GetField("lblRows", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.wDisplayCtrl)).Text);
            Assert.Equal("Mirror Mode", Field<Label>("lblMirrorMode").Text);
        }
    }
}

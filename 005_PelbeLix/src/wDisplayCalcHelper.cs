/*
 * Turns the screens placed on a wall layout control into codes, one list per wall group that has
 * screens. Screens join a group by matching name, get a grid cell from their pixel position, and
 * each yields its name paired with a 32-bit value. Each screen's ScreenNumber is also set on the
 * control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows.Forms;

namespace PelbeLix
{
    public static class wDisplayCalcHelper
    {
        internal static List<List<KeyValuePair<string, uint>>> GetNamesForReg(ref WDisplayCtrl wdisplayCtrl, IEnumerable<GroupLabel> groups)
        {
            List<List<KeyValuePair<string, uint>>> result = new List<List<KeyValuePair<string, uint>>>();
            foreach (GroupLabel group in groups)
            {
                List<KeyValuePair<string, uint>> group_result = new List<KeyValuePair<string, uint>>();
                // Groups with no matching screens add no list, so later groups move down, both in
                // the result and in their group id.
                IEnumerable<CutsomCtrl> collecion = from x in wdisplayCtrl.Screens
                                                    where x.GroupId == @group.GroupName
                                                    select x;
                if (collecion.Any())
                {
                    uint maxRows = (UInt32)collecion.Max(p=>p.Location.Y) / (UInt32)wdisplayCtrl.CurrentSize.Height;
                    uint maxCols = (UInt32)@group.WallDisplayCol;
                    foreach (var collectionItem in collecion)
                    {
                        // The group id is the wall's place among the walls with screens, the N of
                        // the WallN subkey it is saved under; ToString("X1") below widens rather
                        // than truncates above 15.
                        uint groupId = (UInt32)result.Count;
                        // Cell indexes are position divided by cell size, truncated: Location.Y
                        // over height, Location.X over width.
                        UInt32 screentColNumber = (UInt32)collectionItem.Location.Y / (UInt32)wdisplayCtrl.CurrentSize.Height;
                        UInt32 screenRowNumber = (UInt32)collectionItem.Location.X / (UInt32)wdisplayCtrl.CurrentSize.Width;
                        // Cells are numbered row by row: with 2 columns, X index 1 and Y index 1
                        // give 1 + 1*2 = 3.
                        uint screenNumber = screenRowNumber + screentColNumber * maxCols;
                        collectionItem.ScreenNumber = screenNumber.ToString();
                        // Eight hex digits: "8000", then "2" if rotated else "0", two digits of
                        // screen number, one of group id; rotated screen 3 in group 0 gives
                        // "80002030".
                        string inputs = String.Join(String.Empty,
                          "8" ,
                          "0" ,
                          "0" ,
                          "0" ,
                          collectionItem.IsRotated ? "2" : "0",
                          screenNumber.ToString("X2")[0].ToString(),
                          screenNumber.ToString("X2")[1].ToString(),
                          groupId.ToString("X1")
                          );
                        string hex = inputs;
                        group_result.Add(new KeyValuePair<string, uint>(collectionItem.ScreenName, Convert.ToUInt32(hex, 16)));
                    }
                    result.Add(group_result);
                }
            }
            return result;
        }
    }
}

/*
 * Lists the monitors found by a new DisplayDevInformation and writes seven properties of each to
 * the console, one per line, with a blank line after each monitor.
 */
using System;

namespace DisplayDevInformationExample
{
    /// <summary>
    /// Prints each active monitor that DisplayDevInformation finds.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            // AllMonitors is read once from a fresh instance, and nothing is printed when it holds
            // no monitor.
            foreach (var monitor in new DisplayDevInformation.DisplayDevInformation().AllMonitors)
            {
                Console.WriteLine("Registry key:  " + monitor.Registry_Key);
                Console.WriteLine("Device name:   " + monitor.Device_Name);
                Console.WriteLine("Device string: " + monitor.Device_String);
                Console.WriteLine("Device id:     " + monitor.Device_ID);
                Console.WriteLine("Hardware id:   " + monitor.Hardware_ID);
                Console.WriteLine("Model name:    " + monitor.Monitor_Model_Name);
                Console.WriteLine("Serial:        " + monitor.Monitor_SerialNr);
                Console.WriteLine();
            }
        }
    }
}

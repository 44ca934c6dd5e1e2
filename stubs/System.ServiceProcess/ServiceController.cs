// Stand-in for Windows' service control manager and the ELDELIN driver's "ddmgr" service, which
// these machines lack. It keeps a status per service name for this process, and Start of "ddmgr"
// does what the driver does when it starts: every DeviceMap value 0 gets its display's source id
// (the display's place in Screen.AllScreens, from 1, as the user32 stand-in reports it).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4
    }

    public class ServiceController
    {
        private static readonly Dictionary<string, ServiceControllerStatus> statuses = new Dictionary<string, ServiceControllerStatus>();
        private readonly string serviceName;

        public ServiceController(string name)
        {
            serviceName = name;
        }

        public ServiceControllerStatus Status
        {
            get
            {
                lock (statuses)
                {
                    ServiceControllerStatus status;
                    return statuses.TryGetValue(serviceName, out status) ? status : ServiceControllerStatus.Running;
                }
            }
        }

        public void Stop()
        {
            SetStatus(ServiceControllerStatus.Stopped);
        }

        public void Start()
        {
            if (serviceName == "ddmgr")
            {
                AssignSourceIds();
            }
            SetStatus(ServiceControllerStatus.Running);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
        }

        private void SetStatus(ServiceControllerStatus status)
        {
            lock (statuses)
            {
                statuses[serviceName] = status;
            }
        }

        private static void AssignSourceIds()
        {
            // Left open: under Mono, closing a key drops what other open handles of it hold.
            RegistryKey deviceMap = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ELDELIN\iDisplay\DeviceMap", true);
            Screen[] screens = Screen.AllScreens;
            for (int i = 0; i < screens.Length; i++)
            {
                object value = deviceMap.GetValue(screens[i].DeviceName);
                if (value != null && Convert.ToInt64(value) == 0)
                {
                    deviceMap.SetValue(screens[i].DeviceName, i + 1, RegistryValueKind.DWord);
                }
            }
        }
    }
}

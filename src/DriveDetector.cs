using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace LaptopGuarder
{
    public class DriveDetectorEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Watches the window messages its form hands on and raises DeviceRemoved when Windows
    /// announces that a drive (a volume) has gone.
    /// </summary>
    public class DriveDetector
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_VOLUME = 0x00000002;

        public event EventHandler<DriveDetectorEventArgs> DeviceRemoved;

        [StructLayout(LayoutKind.Sequential)]
        internal struct DEV_BROADCAST_HDR
        {
            public int dbch_size;
            public int dbch_devicetype;
            public int dbch_reserved;
        }

        /// <summary>
        /// The form receives the device broadcasts and passes them to WndProc, so the detector
        /// keeps no reference to it.
        /// </summary>
        public DriveDetector(Control control)
        {
        }

        public void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE && m.WParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)
            {
                DEV_BROADCAST_HDR hdr = (DEV_BROADCAST_HDR)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_HDR));
                if (hdr.dbch_devicetype == DBT_DEVTYP_VOLUME && DeviceRemoved != null)
                    DeviceRemoved(this, new DriveDetectorEventArgs());
            }
        }
    }
}

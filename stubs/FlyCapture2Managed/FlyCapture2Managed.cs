/*
 * STAND-IN for the camera maker's managed bus library (FlyCapture2Managed), which drives real
 * cameras and can't be had here. It holds only the members UpdatorGUI3 calls. The bus is
 * simulated by a plain text camera set file named by the environment variable
 * UPDATOR_CAMERA_SET, one camera a line, fields split by '|':
 *   bus|serial|model|color or mono|firmware version|build time|MAC|IP (none: not set)
 * bus is USB2, USB3, IEEE1394, GigE or CameraLink (CameraLink cameras are not on this bus; the
 * updator library stand-in lists them). Blank lines and lines starting with '#' are skipped.
 * A camera's node number is its place among the bus (non-CameraLink) lines.
 */
namespace FlyCapture2Managed
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public enum ManagedCallbackType
    {
        BUS_RESET
    }

    public enum InterfaceType
    {
        IEEE1394,
        USB2,
        USB3,
        GigE,
        Unknown
    }

    public class FC2Exception : Exception
    {
        public FC2Exception(string message) : base(message)
        {
        }
    }

    public class ManagedPGRGuid
    {
        internal ManagedPGRGuid(uint serialNumber)
        {
            SerialNumber = serialNumber;
        }

        internal uint SerialNumber { get; }
    }

    public class CameraInfo
    {
        public string macAddress;
        public uint serialNumber;
        public uint nodeNumber;
        public string modelName;
        public bool isColorCamera;
        public string firmwareVersion;
        public string firmwareBuildTime;

        internal InterfaceType interfaceType;
        internal bool ipSet;
    }

    /// <summary>
    /// Reads and writes the simulated camera set file.
    /// </summary>
    internal static class CameraSet
    {
        internal static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UPDATOR_CAMERA_SET");
                if (string.IsNullOrEmpty(path))
                {
                    throw new FC2Exception("UPDATOR_CAMERA_SET names no camera set file.");
                }
                return path;
            }
        }

        internal static string[] ReadLines()
        {
            try
            {
                return File.ReadAllLines(FilePath);
            }
            catch (IOException ex)
            {
                throw new FC2Exception("Camera set can't be read: " + ex.Message);
            }
        }

        internal static bool IsCamera(string line)
        {
            return line.Trim().Length != 0 && !line.TrimStart().StartsWith("#");
        }

        /// <summary>
        /// The bus cameras of the set, in node order.
        /// </summary>
        internal static List<CameraInfo> ReadBusCameras()
        {
            var cameras = new List<CameraInfo>();
            foreach (string line in ReadLines().Where(IsCamera))
            {
                string[] fields = line.Split('|').Select(f => f.Trim()).ToArray();
                if (fields.Length < 8)
                {
                    throw new FC2Exception("Camera set line has too few fields: " + line);
                }
                if (fields[0].Equals("CameraLink", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                InterfaceType type;
                uint serial;
                if (!Enum.TryParse(fields[0], true, out type) || !uint.TryParse(fields[1], out serial))
                {
                    throw new FC2Exception("Camera set line can't be read: " + line);
                }
                cameras.Add(new CameraInfo
                {
                    interfaceType = type,
                    serialNumber = serial,
                    nodeNumber = (uint)cameras.Count,
                    modelName = fields[2],
                    isColorCamera = fields[3].Equals("color", StringComparison.OrdinalIgnoreCase),
                    firmwareVersion = fields[4],
                    firmwareBuildTime = fields[5],
                    macAddress = fields[6],
                    ipSet = fields[7].Length != 0 && !fields[7].Equals("none", StringComparison.OrdinalIgnoreCase)
                });
            }
            return cameras;
        }

        /// <summary>
        /// Gives the GigE camera of that serial number an IP address in the set file.
        /// </summary>
        internal static void SetIPAddress(uint serialNumber)
        {
            string[] lines = ReadLines();
            int gigECount = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                if (!IsCamera(lines[i]))
                {
                    continue;
                }
                string[] fields = lines[i].Split('|');
                if (fields.Length < 8 || !fields[0].Trim().Equals("GigE", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                gigECount++;
                uint serial;
                if (uint.TryParse(fields[1].Trim(), out serial) && serial == serialNumber)
                {
                    fields[7] = string.Format("169.254.{0}.{1}", 100 + gigECount / 250, 1 + gigECount % 250);
                    lines[i] = string.Join("|", fields);
                    File.WriteAllLines(FilePath, lines);
                    return;
                }
            }
            throw new FC2Exception(string.Format("No GigE camera with serial number {0}.", serialNumber));
        }
    }

    public class ManagedBusManager
    {
        public delegate void BusEventCallback(IntPtr ptr, uint serialNumber);

        private readonly Dictionary<IntPtr, KeyValuePair<BusEventCallback, IntPtr>> m_callbacks =
            new Dictionary<IntPtr, KeyValuePair<BusEventCallback, IntPtr>>();
        private int m_nextHandle = 1;
        private List<CameraInfo> m_connected;

        public ManagedBusManager()
        {
            Scan();
        }

        private void Scan()
        {
            m_connected = CameraSet.ReadBusCameras()
                .Where(c => c.interfaceType != InterfaceType.GigE || c.ipSet)
                .ToList();
        }

        public IntPtr RegisterCallback(BusEventCallback callback, ManagedCallbackType type, IntPtr data)
        {
            var handle = new IntPtr(m_nextHandle++);
            m_callbacks.Add(handle, new KeyValuePair<BusEventCallback, IntPtr>(callback, data));
            return handle;
        }

        /// <summary>
        /// Removes the callback; a handle already removed is let be, as Mono's Application.Exit
        /// raises FormClosing twice.
        /// </summary>
        public void UnregisterCallback(IntPtr handle)
        {
            m_callbacks.Remove(handle);
        }

        /// <summary>
        /// Re-reads the camera set, then reports the bus reset to each registered callback.
        /// </summary>
        public void RescanBus()
        {
            Scan();
            foreach (var callback in m_callbacks.Values.ToList())
            {
                callback.Key(callback.Value, 0);
            }
        }

        public uint GetNumOfCameras()
        {
            return (uint)m_connected.Count;
        }

        public ManagedPGRGuid GetCameraFromIndex(uint index)
        {
            return new ManagedPGRGuid(Find(index).serialNumber);
        }

        public InterfaceType GetInterfaceTypeFromGuid(ManagedPGRGuid guid)
        {
            return Find(guid).interfaceType;
        }

        public static CameraInfo[] DiscoverGigECameras()
        {
            return CameraSet.ReadBusCameras().Where(c => c.interfaceType == InterfaceType.GigE).ToArray();
        }

        public static void ForceAllIPAddressesAutomatically(uint serialNumber)
        {
            CameraSet.SetIPAddress(serialNumber);
        }

        private CameraInfo Find(uint index)
        {
            if (index >= m_connected.Count)
            {
                throw new FC2Exception(string.Format("No camera at index {0}.", index));
            }
            return m_connected[(int)index];
        }

        internal static CameraInfo Find(ManagedPGRGuid guid)
        {
            CameraInfo camera = CameraSet.ReadBusCameras().FirstOrDefault(
                c => c.serialNumber == guid.SerialNumber && (c.interfaceType != InterfaceType.GigE || c.ipSet));
            if (camera == null)
            {
                throw new FC2Exception(string.Format("Camera {0} is not on the bus.", guid.SerialNumber));
            }
            return camera;
        }
    }

    public class ManagedCamera : IDisposable
    {
        private CameraInfo m_camera;

        public void Connect(ManagedPGRGuid guid)
        {
            m_camera = ManagedBusManager.Find(guid);
        }

        public CameraInfo GetCameraInfo()
        {
            if (m_camera == null)
            {
                throw new FC2Exception("Camera is not connected.");
            }
            return m_camera;
        }

        public bool IsConnected()
        {
            return m_camera != null;
        }

        public void Disconnect()
        {
            m_camera = null;
        }

        public void Dispose()
        {
            Disconnect();
        }
    }

    public static class ManagedUtilities
    {
        /// <summary>
        /// Hands the address to the system's browser opener.
        /// </summary>
        public static void LaunchBrowser(string address)
        {
            System.Diagnostics.Process.Start("xdg-open", address);
        }
    }
}

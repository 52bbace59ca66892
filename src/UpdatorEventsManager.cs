/*
 * Passes the updator library's messages and progress on as events, and calls the native updator
 * library for the CameraLink cameras, the firmware update and the file encryption.
 */
namespace UpdatorGUI3
{
    using FlyCapture2Managed;
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Each call goes straight to the native updator library through NativeMethods; the CameraLink
    /// queries turn a negative native result into an FC2Exception, and native callbacks leave
    /// through the two events.
    /// </summary>
    internal class UpdatorEventsManager
    {
        /// <summary>
        /// DllImport resolves this name when a NativeMethods member is first called, not when this
        /// class is created, so a missing library only shows up at that first call.
        /// </summary>
        private const string LibraryName = "updator";
        /// <summary>
        /// Used both as the StringBuilder capacity and as the length argument, so the native side
        /// is told the same 256-character size the buffer really has.
        /// </summary>
        private const int TextLength = 256;

        /// <summary>
        /// The models of CameraLink cameras that the updator library knows.
        /// </summary>
        public enum CameraLinkModel
        {
            /// <summary>
            /// GetCameraLinkCameraModel casts the native model code straight to this enum: 0 gives
            /// GZL_CL_22C5 and 1 gives GZL_CL_41C6.
            /// </summary>
            GZL_CL_22C5,
            GZL_CL_41C6
        }

        /// <summary>
        /// Raised on whatever thread the native library calls back on, so a handler that touches
        /// controls has to marshal to the UI thread itself.
        /// </summary>
        public event UpdatorMessageEventHandler ReceiveUpdatorMessage;

        public event UpdatorProgressEventHandler ProgressChanged;

        // Held here so the collector can't take them while the native library holds them.
        private UpdatorMessageEventHandler m_messageCallback;
        private UpdatorProgressEventHandler m_progressCallback;

        /// <summary>
        /// Hands the callbacks to the native updator library.
        /// </summary>
        /// <exception cref="DllNotFoundException">The updator library file is not found.</exception>
        public void InitialLibrary()
        {
            m_messageCallback = OnMessage;
            m_progressCallback = OnProgress;
            // OnMessage and OnProgress read the events at each callback, so handlers may subscribe
            // before or after this call.
            NativeMethods.InitialLibrary(m_messageCallback, m_progressCallback);
        }

        public int GetNumOfCameraLinkCameras()
        {
            return NativeMethods.GetNumOfCameraLinkCameras();
        }

        public UInt32 GetCameraLinkCameraSerial(uint index)
        {
            UInt32 serial;
            Check(NativeMethods.GetCameraLinkCameraSerial(index, out serial), index);
            return serial;
        }

        public string GetCameraLinkFirmwareVersion(uint index)
        {
            // The marshaler passes the builder as a writable buffer of TextLength characters and
            // copies back what the native side wrote.
            var text = new StringBuilder(TextLength);
            Check(NativeMethods.GetCameraLinkFirmwareVersion(index, text, TextLength), index);
            return text.ToString();
        }

        public string GetCameraLinkFirmwareBuildTime(uint index)
        {
            var text = new StringBuilder(TextLength);
            Check(NativeMethods.GetCameraLinkFirmwareBuildTime(index, text, TextLength), index);
            return text.ToString();
        }

        public CameraLinkModel GetCameraLinkCameraModel(uint index)
        {
            // The one native result is both error code and model: for index 3 a result of -1
            // throws "No CameraLink camera at index 3.", while 1 comes back as GZL_CL_41C6.
            int model = NativeMethods.GetCameraLinkCameraModel(index);
            Check(model, index);
            return (CameraLinkModel)model;
        }

        /// <summary>
        /// Writes the firmware file to the camera that the arguments name.
        /// </summary>
        /// <returns>0 on success.</returns>
        public int StartUpdateFirmware(int argc, string[] argv, bool ladybug2Head)
        {
            // The flag goes over as the int 1 or 0 the native signature takes; argc is passed as
            // given, so the caller keeps it equal to the argv entries to be read.
            return NativeMethods.StartUpdateFirmware(argc, argv, ladybug2Head ? 1 : 0);
        }

        public void EncryptFile(string path)
        {
            NativeMethods.EncryptFile(path);
        }

        /// <summary>
        /// Zero and positive results pass; every negative result is reported as a missing camera at
        /// that index, whatever the native cause.
        /// </summary>
        private static void Check(int result, uint index)
        {
            if (result < 0)
            {
                throw new FC2Exception(string.Format("No CameraLink camera at index {0}.", index));
            }
        }

        private void OnMessage(string message)
        {
            // With no subscribers the null-conditional makes the callback a no-op.
            ReceiveUpdatorMessage?.Invoke(message);
        }

        private void OnProgress(string action, int globalPercent, int currentPercent)
        {
            ProgressChanged?.Invoke(action, globalPercent, currentPercent);
        }

        private static class NativeMethods
        {
            [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
            public static extern int InitialLibrary(
                UpdatorMessageEventHandler messageCallback,
                UpdatorProgressEventHandler progressCallback);

            [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetNumOfCameraLinkCameras();

            [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetCameraLinkCameraSerial(uint index, out UInt32 serial);

            [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetCameraLinkFirmwareVersion(uint index, StringBuilder text, int length);

            [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetCameraLinkFirmwareBuildTime(uint index, StringBuilder text, int length);

            [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
            public static extern int GetCameraLinkCameraModel(uint index);

            [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
            public static extern int StartUpdateFirmware(int argc, string[] argv, int ladybug2Head);

            [DllImport(LibraryName, CallingConvention = CallingConvention.Cdecl)]
            public static extern int EncryptFile(string path);
        }
    }
}

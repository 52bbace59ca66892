/*
 * Names each bus interface type for the camera list's Type column.
 */
namespace UpdatorGUI3
{
    using FlyCapture2Managed;

    internal static class InterfaceTranslator
    {
        /// <summary>
        /// Gets the text of the interface type. For GigE it is "GigE", which the window checks for Force IP.
        /// </summary>
        /// <param name="type">The interface type.</param>
        /// <returns>The interface name.</returns>
        public static string GetInterfaceString(InterfaceType type)
        {
            switch (type)
            {
                case InterfaceType.GigE:
                    return "GigE";
                case InterfaceType.USB2:
                    return "USB 2.0";
                case InterfaceType.USB3:
                    return "USB 3.0";
                case InterfaceType.IEEE1394:
                    return "IEEE-1394";
                default:
                    return "Unknown";
            }
        }
    }
}

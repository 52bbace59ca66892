namespace UpdatorGUI3.Tests
{
    using System.Linq;
    using Xunit;

    public class JobTests
    {
        [Fact]
        public void StartListsEveryCameraOfTheSet()
        {
            using (var driver = new WindowDriver())
            {
                Assert.Equal(new[]
                {
                    "0|Grasshopper3 GS3-U3-23S6C|USB 3.0|Color|15231001|2.7.3.0|2016-03-14 10:22:05",
                    "1|Blackfly BFLY-PGE-13E4M|GigE|Black and White|14120522|1.42.3.0|2015-11-02 08:15:40",
                    "2|Blackfly BFLY-PGE-50A2C|GigE|N/A|14120577|N/A|ForceIP required before updating is possible",
                    "0|Gazelle GZL-CL-22C5|CameraLink|Black and White|12030411|1.3.2.1|2013-05-20 12:00:00",
                    "1|Gazelle GZL-CL-41C6|CameraLink|Black and White|12030488|1.3.2.1|2013-05-20 12:00:00",
                }, driver.Rows);
                Assert.Equal("Camera List (5 cameras detected)", driver.Ui(() => driver.Get<System.Windows.Forms.Label>("m_cameraListLabel").Text));
            }
        }
    }
}

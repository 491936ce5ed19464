using System;
using System.IO;
using Xunit;

namespace CShapSample_VS2015.Tests
{
    /// <summary>Opens the hub through the mPOSSDK.dll stand-in with its settings, and closes it after each test.</summary>
    public abstract class HubTest : IDisposable
    {
        readonly string outputFile = Path.GetTempFileName();

        /// <summary>A file that the SDK can open as an image.</summary>
        protected readonly string ImageFile = Path.GetTempFileName();

        protected void Connect(string devices = "1:receipt,2:label", string status = null)
        {
            Environment.SetEnvironmentVariable("MPOSSDK_DEVICES", devices);
            Environment.SetEnvironmentVariable("MPOSSDK_STATUS", status);
            Environment.SetEnvironmentVariable("MPOSSDK_OUTPUT", outputFile);
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.BGateConnect("COM1", 3000));
        }

        /// <summary>The lines that the devices have written so far.</summary>
        protected string[] Output => File.ReadAllLines(outputFile);

        public void Dispose()
        {
            BGateLib.BGateDisconnect();
            File.Delete(outputFile);
            File.Delete(ImageFile);
        }
    }
}

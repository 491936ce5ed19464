using System.Windows.Forms;

namespace CShapSample_VS2015
{
    public partial class Form1 : Form
    {
        /// <summary>Called by the SDK when a device is attached to or removed from the hub</summary>
        public delegate void fnCallbackFuncPNP(byte byDeviceId, bool bAttached);

        /// <summary>Called by the SDK with an event of one device, an MPOS_* code</summary>
        public delegate void fnCallbackFunc(byte byDeviceId, int nEvent);

        /// <summary>Called by the SDK with a device's status, the MPOS_STS_* bit mask</summary>
        public delegate void fnCallbackStatusFunc(byte byDeviceId, int nStatus);
    }
}

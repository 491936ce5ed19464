using System;
using System.Linq;
using CShapSample_VS2015;

/// <summary>Opens the hub on the port given as the first argument, prints a receipt on the first device, reads its status and closes the hub.</summary>
static class Program
{
    static void Main(string[] args)
    {
        Console.WriteLine("BGateConnect: " + BGateLib.BGateConnect(args.Length > 0 ? args[0] : "", 3000));
        var devices = new byte[16];
        uint count = (uint)devices.Length;
        int result = BGateLib.SearchDevice(devices, ref count);
        Console.WriteLine("SearchDevice: " + result + ", devices: " + (result == BGateLib.MPOS_SUCCESS ? string.Join(" ", devices.Take((int)count)) : ""));
        if (result == BGateLib.MPOS_SUCCESS && count > 0)
        {
            byte id = devices[0];
            Console.WriteLine("PrintText: " + BGateLib.PrintText(id, "Hello from BGateLib", BGateLib.MPOS_ALIGNMENT_CENTER, BGateLib.MPOS_FONT_A, BGateLib.MPOS_TS_0WIDTH));
            Console.WriteLine("PrintQRCode: " + BGateLib.PrintQRCode(id, "https://example.com", BGateLib.MPOS_ALIGNMENT_CENTER, BGateLib.MPOS_BCS_QRCODE_MODEL2, 4));
            int status = 0;
            Console.WriteLine("RealTimeStatus: " + BGateLib.RealTimeStatus(id, ref status) + ", status " + status);
        }
        Console.WriteLine("BGateDisconnect: " + BGateLib.BGateDisconnect());
    }
}

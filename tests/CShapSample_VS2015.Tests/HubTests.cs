/*
 * Checks the hub calls that involve no single device: opening and closing the hub, finding devices
 * by search and by plug-and-play callback, the notice each registered device gets on close, and
 * the error codes for early or bad calls. Each test opens the hub through Connect, whose default
 * device list holds ids 1 and 2, and the base class closes the hub after the test.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace CShapSample_VS2015.Tests
{
    public class HubTests : HubTest
    {
        [Fact]
        public void OpensAndClosesTheHub()
        {
            // Choosing the command mode succeeds even though the hub is not open yet.
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SelectCommandMode(BGateLib._MPOS_COMMAND_MODE_BYPASS));
            Connect();
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.BGateDisconnect());
            uint count = 2;
            // Once the hub is closed, a search is refused with MPOS_NOT_OPENED rather than
            // returning an empty list.
            Assert.Equal(BGateLib.MPOS_NOT_OPENED, BGateLib.SearchDevice(new byte[2], ref count));
        }

        [Fact]
        public void FindsTheDevicesBySearchAndByPnp()
        {
            Connect();
            var list = new byte[4];
            uint count = (uint)list.Length;
            // count goes in as the buffer length and comes back as the number of ids written, here
            // 2 of the 4 slots.
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SearchDevice(list, ref count));
            Assert.Equal(new byte[] { 1, 2 }, list.Take((int)count));

            var seen = new List<string>();
            Form1.fnCallbackFuncPNP pnp = (id, attached) => seen.Add(id + (attached ? "+" : "-"));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SearchDevicePNP(true, pnp));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.BGateDisconnect());
            // The SDK calls this delegate during BGateDisconnect, so it must stay reachable until
            // that call has returned.
            System.GC.KeepAlive(pnp);
            // Attach reports arrive in device-list order, and detach reports arrive in the same
            // order when the hub closes.
            Assert.Equal(new[] { "1+", "2+", "1-", "2-" }, seen);
        }

        [Fact]
        public void NotifiesEachDeviceWhenTheHubCloses()
        {
            Connect();
            var events = new List<string>();
            Form1.fnCallbackFunc fn = (id, nEvent) => events.Add(id + ":" + nEvent);
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetNotificationFunc(1, fn));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetNotificationFunc(2, fn));
            BGateLib.BGateDisconnect();
            System.GC.KeepAlive(fn);
            // Each device with a registered function gets MPOS_NOT_CONNECTED on close, in device
            // order.
            Assert.Equal(new[] { "1:" + BGateLib.MPOS_NOT_CONNECTED, "2:" + BGateLib.MPOS_NOT_CONNECTED }, events);
        }

        [Fact]
        public void RefusesWhatTheHubCannotDo()
        {
            uint count = 1;
            Assert.Equal(BGateLib.MPOS_NOT_OPENED, BGateLib.SetNotificationFunc(1, null));
            Assert.Equal(BGateLib.MPOS_NOT_OPENED, BGateLib.BGateDisconnect());
            Assert.Equal(BGateLib.MPOS_BAD_ARGUMENT, BGateLib.SelectCommandMode(2));
            // An empty port name gives MPOS_PORTNAME_ERROR, so Connect's "COM1" is what lets the
            // other tests open the hub.
            Assert.Equal(BGateLib.MPOS_PORTNAME_ERROR, BGateLib.BGateConnect("", 3000));

            Connect();
            Assert.Equal(BGateLib.MPOS_WRONG_PRINTERID, BGateLib.SetNotificationFunc(3, null));
            // With room for 1 id but 2 devices present, the search fails and count is set to the 2
            // slots needed.
            Assert.Equal(BGateLib.MPOS_BAD_ARGUMENT, BGateLib.SearchDevice(new byte[1], ref count));
            Assert.Equal(2u, count);
        }
    }
}

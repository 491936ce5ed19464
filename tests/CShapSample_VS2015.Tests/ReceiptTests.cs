/*
 * Checks the receipt device, id 1, by comparing the lines written to the output file with the
 * expected commands. It also covers status by polling and by callback, page mode, the display, NV
 * images and direct I/O. Arguments appear in the output as numbers, and page-mode commands stay
 * held until FormFeed.
 */
using System.Linq;
using Xunit;

namespace CShapSample_VS2015.Tests
{
    public class ReceiptTests : HubTest
    {
        [Fact]
        public void PrintsAReceipt()
        {
            Connect();
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.PrintText(1, "Total 9.99", BGateLib.MPOS_ALIGNMENT_CENTER, BGateLib.MPOS_FONT_BOLD, BGateLib.MPOS_TS_1WIDTH));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.LineFeed(1, 2));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.Print1DBarcode(1, "012345678905", BGateLib.MPOS_BCS_UPCA, BGateLib.MPOS_ALIGNMENT_LEFT, 2, 80, BGateLib.MPOS_BC_TEXT_BELOW));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.PrintQRCode(1, "https://example.com", BGateLib.MPOS_ALIGNMENT_CENTER, BGateLib.MPOS_BCS_QRCODE_MODEL2, 4));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.PrintBitmap(1, ImageFile, BGateLib.MPOS_ALIGNMENT_CENTER, 200, 50));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.CutPaper(1));
            // The constants appear as numbers; for example, CENTER, BOLD and MPOS_TS_1WIDTH give
            // "1 4 16", and UPCA gives 101.
            Assert.Equal(new[] { "1 PrintText Total 9.99 1 4 16", "1 LineFeed 2", "1 Print1DBarcode 012345678905 101 0 2 80 2",
                "1 PrintQRCode https://example.com 1 49 4", "1 PrintBitmap " + ImageFile + " 1 200 50", "1 CutPaper" }, Output);
        }

        [Fact]
        public void ReportsTheStatusByPollAndByCallback()
        {
            // RealTimeStatus and the status-back callback both report this configured status.
            Connect(status: "3");
            int polled = 0, called = 0;
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.RealTimeStatus(1, ref polled));
            Form1.fnCallbackStatusFunc fn = (id, nStatus) => called = nStatus;
            // By the time status back is switched off, the callback has already run with the same
            // value that polling returned.
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.AutomateStatusBack(1, true, fn));
            // Switching off works only while status back is on; otherwise the result is
            // MPOS_NOT_ASBMODE.
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.AutomateStatusBack(1, false, null));
            System.GC.KeepAlive(fn);
            Assert.Equal(BGateLib.MPOS_STS_PAPEREMPTY | BGateLib.MPOS_STS_COVEROPEN, polled);
            Assert.Equal(polled, called);
        }

        [Fact]
        public void PrintsAPageOnFormFeedInPageMode()
        {
            Connect();
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetPageMode(1));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetPrintArea(1, 0, 0, 512, 400));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetPrintDirection(1, BGateLib.MPOS_PAGE_90_ROTATION));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetHorizontalPrintPosition(1, 10));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetVerticalPrintPosition(1, 20));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.PrintText(1, "page", 0, 0, 0));
            // In page mode, only SetPageMode is written right away; the layout and text that
            // follow are held back.
            Assert.Equal(new[] { "1 SetPageMode" }, Output);
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.FormFeed(1));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetStandardMode(1));
            // FormFeed writes the held commands in the order they were given, followed by its own
            // line. SetStandardMode is then written directly.
            Assert.Equal(new[] { "1 SetPageMode", "1 SetPrintArea 0 0 512 400", "1 SetPrintDirection 1", "1 SetHorizontalPrintPosition 10",
                "1 SetVerticalPrintPosition 20", "1 PrintText page 0 0 0", "1 FormFeed", "1 SetStandardMode" }, Output);
        }

        [Fact]
        public void ShowsTextAndAStoredImageOnTheDisplay()
        {
            Connect();
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DisplayText(1, "Welcome"));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.StoreImage(1, 7, 64, 32, ImageFile));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DisplayImage(1, 5, 6, 7));
            // ClearImage takes a first argument and then the image key, here 7, the key stored
            // above.
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.ClearImage(1, 0, 7));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.ClearScreen(1));
            Assert.Equal(new[] { "1 DisplayText Welcome", "1 StoreImage 7 64 32 " + ImageFile, "1 DisplayImage 5 6 7", "1 ClearImage 0 7", "1 ClearScreen" }, Output);
        }

        [Fact]
        public void KicksOutTheDrawer()
        {
            Connect();
            // The drawer kick is accepted on device 2, the label printer, too.
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.KickOutDrawer(2));
            Assert.Equal(new[] { "2 KickOutDrawer" }, Output);
        }

        [Fact]
        public void DefinesListsPrintsAndRemovesNvImages()
        {
            Connect();
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DefineNvImage(1, ImageFile, 200, 50, 3));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DefineNvImage(1, ImageFile, 200, 50, 9));
            // Keys are listed in the order they were defined.
            Assert.Equal(new byte[] { 3, 9 }, NvKeys());
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.PrintNvImage(1, 9));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.RemoveNvImage(1, 3));
            Assert.Equal(new byte[] { 9 }, NvKeys());
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.RemoveAllNvImage(1));
            // After RemoveAllNvImage, the key list comes back empty with a count of 0.
            Assert.Empty(NvKeys());
            Assert.Contains("1 PrintNvImage 9", Output);
        }

        /// <summary>
        /// Reads the defined NV keys of device 1 into an 8-byte buffer. The count goes in as its
        /// length and comes back as the number of keys; this call takes an int count, not a uint.
        /// </summary>
        byte[] NvKeys()
        {
            var keys = new byte[8];
            int count = keys.Length;
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.GetDefinedNvImageKeyCodes(1, keys, ref count));
            return keys.Take(count).ToArray();
        }

        [Fact]
        public void ExecutesDirectIOWithAResponse()
        {
            Connect(status: "4");
            var response = new byte[4];
            long size = response.Length;
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.ExecuteDirectIO(1, new byte[] { 0x10, 0x04, 0x01 }, 3, true, response, ref size));
            // The size goes in as the response buffer length and comes back as the 1 byte
            // received. That byte is the configured status.
            Assert.Equal(1, size);
            Assert.Equal(BGateLib.MPOS_STS_NEAREND, response[0]);
            // The sent bytes are written as hex digits, followed by their length and 1 for the
            // response flag.
            Assert.Equal(new[] { "1 ExecuteDirectIO 100401 3 1" }, Output);
        }

        [Fact]
        public void RefusesWhatTheDeviceCannotDo()
        {
            Connect();
            int status = 0;
            // In standard mode, each page-mode positioning call is refused with MPOS_NOT_PAGEMODE.
            Assert.Equal(BGateLib.MPOS_NOT_PAGEMODE, BGateLib.SetPrintArea(1, 0, 0, 512, 400));
            Assert.Equal(BGateLib.MPOS_NOT_PAGEMODE, BGateLib.SetPrintDirection(1, 0));
            Assert.Equal(BGateLib.MPOS_NOT_PAGEMODE, BGateLib.SetHorizontalPrintPosition(1, 0));
            Assert.Equal(BGateLib.MPOS_NOT_PAGEMODE, BGateLib.SetVerticalPrintPosition(1, 0));

            Assert.Equal(BGateLib.MPOS_NOT_ASBMODE, BGateLib.AutomateStatusBack(1, false, null));
            // Status back can be turned on without a callback.
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.AutomateStatusBack(1, true, null));
            // While status back is on, polling returns MPOS_STS_ASBMODE instead of a status.
            Assert.Equal(BGateLib.MPOS_STS_ASBMODE, BGateLib.RealTimeStatus(1, ref status));

            string missing = ImageFile + ".missing";
            Assert.Equal(BGateLib.MPOS_BITMAPLOAD_ERROR, BGateLib.PrintBitmap(1, missing, 0, 0, 0));
            Assert.Equal(BGateLib.MPOS_BITMAPLOAD_ERROR, BGateLib.StoreImage(1, 1, 8, 8, missing));
            Assert.Equal(BGateLib.MPOS_BITMAPLOAD_ERROR, BGateLib.DefineNvImage(1, missing, 0, 0, 1));
            // Key 1 was never stored, because the StoreImage above failed, so showing it is
            // refused with MPOS_BAD_ARGUMENT.
            Assert.Equal(BGateLib.MPOS_BAD_ARGUMENT, BGateLib.DisplayImage(1, 0, 0, 1));

            Assert.Equal(BGateLib.MPOS_BC_DATA_ERROR, BGateLib.Print1DBarcode(1, "", BGateLib.MPOS_BCS_CODE39, 0, 2, 80, 0));
            Assert.Equal(BGateLib.MPOS_BC_DATA_ERROR, BGateLib.PrintPDF417(1, "", 0, 2, 3));
            // A 2D symbology passed to the 1D barcode call is refused with MPOS_BC_NOT_SUPPORT.
            Assert.Equal(BGateLib.MPOS_BC_NOT_SUPPORT, BGateLib.Print1DBarcode(1, "123", BGateLib.MPOS_BCS_QRCODE_MODEL2, 0, 2, 80, 0));

            // Key 5 was never defined, so both printing and removing it return MPOS_NV_NOKEY.
            Assert.Equal(BGateLib.MPOS_NV_NOKEY, BGateLib.PrintNvImage(1, 5));
            Assert.Equal(BGateLib.MPOS_NV_NOKEY, BGateLib.RemoveNvImage(1, 5));
        }
    }
}

/*
 * Checks the label printer, which is device 2 in the default list, by comparing the lines it
 * writes to the output file. Setup calls write their line at once. Draw calls are held in a buffer
 * until PrintBuffer writes them, and BufferClear discards them. Refused calls leave the buffer
 * empty, so nothing is printed afterwards.
 */
using System.Linq;
using System.Text;
using Xunit;

namespace CShapSample_VS2015.Tests
{
    public class LabelTests : HubTest
    {
        [Fact]
        public void WritesTheSetUpValues()
        {
            Connect();
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.InitializePrinter(2));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetPrintingType(2, 1));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetMarginValue(2, 8, 16));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetBackFeedOption(2, 1, 5));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetLabelLengthAndGap(2, 400, 24, BGateLib._MPOS_LABEL_MEDIA_TYPE_B, 3));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetLabelWidth(2, 832));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetBufferMode(2, 1));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetSpeed(2, 4));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetDensity(2, 12));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetOrientation(2, 84));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetOffsetBetweenBlackMark(2, 7));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetCutterPosition(2, 9));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.SetAutoCutter(2, BGateLib._MPOS_LABEL_AUTO_CUTTER_DISABLE, 2));
            // Named constants appear as their numbers; for example, _MPOS_LABEL_MEDIA_TYPE_B is
            // written as 2 and _MPOS_LABEL_AUTO_CUTTER_DISABLE as 1.
            Assert.Equal(new[] { "2 InitializePrinter", "2 SetPrintingType 1", "2 SetMarginValue 8 16", "2 SetBackFeedOption 1 5",
                "2 SetLabelLengthAndGap 400 24 2 3", "2 SetLabelWidth 832", "2 SetBufferMode 1", "2 SetSpeed 4", "2 SetDensity 12",
                "2 SetOrientation 84", "2 SetOffsetBetweenBlackMark 7", "2 SetCutterPosition 9", "2 SetAutoCutter 1 2" }, Output);
        }

        [Fact]
        public void PrintsADrawnLabelTheNumberOfCopiesAsked()
        {
            Connect();
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DrawTextDeviceFont(2, 10, 20, BGateLib._MPOS_LABEL_DEVICE_FONT_10PT, 1, 1, 0, 0, 0, 0, 0, "Apples"));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DrawTextVectorFont(2, 10, 60, BGateLib._MPOS_LABEL_VECTOR_FONT_ASCII, 25, 25, 0, 0, 0, 0, 0, 0, 0, "1.99"));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DrawBarcodeType1D(2, 10, 100, BGateLib._MPOS_LABEL_1D_BARCODE_TYPE_CODE128, 2, 6, 50, 0, 1, 0, "A-123"));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DrawBarcodeQRCode(2, 300, 20, 2, 1, 4, 0, "QR data"));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DrawBarcodeDataMatrix(2, 300, 160, 0, 0, 0, "DM"));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DrawBlock(2, 0, 0, 400, 240, BGateLib._MPOS_LABEL_DRAW_BLOCK_OPTION_BOX, 3));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DrawCircle(2, 350, 200, BGateLib._MPOS_LABEL_DRAW_CIRCLE_SIZE_40X40, 1));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DrawCompressionImage(2, 0, 250, 1, ImageFile));
            // The draw calls have only filled the buffer, so nothing has been written yet.
            Assert.Empty(Output);

            // The last argument is the copy count, so the whole buffer is written twice.
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.PrintBuffer(2, 0, 2));
            var label = new[] { "2 DrawTextDeviceFont 10 20 50 1 1 0 0 0 0 0 Apples", "2 DrawTextVectorFont 10 60 0 25 25 0 0 0 0 0 0 0 1.99",
                "2 DrawBarcodeType1D 10 100 1 2 6 50 0 1 0 A-123", "2 DrawBarcodeQRCode 300 20 2 1 4 0 QR data",
                "2 DrawBarcodeDataMatrix 300 160 0 0 0 DM", "2 DrawBlock 0 0 400 240 4 3", "2 DrawCircle 350 200 1 1",
                "2 DrawCompressionImage 0 250 1 " + ImageFile };
            // Lines come out in drawing order, one full copy after the other, 16 lines in all.
            Assert.Equal(label.Concat(label), Output);
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.PrintBuffer(2, 0, 2));
            // A second print with the same arguments adds no lines, because printing empties the
            // buffer.
            Assert.Equal(label.Length * 2, Output.Length);

            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.DrawBarcodeMaxiCode(2, 0, 0, BGateLib._MPOS_LABEL_MEXICODE_MODE_2, "maxi"));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.BufferClear(2));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.PrintBuffer(2, 0, 1));
            // BufferClear writes its own line and drops the MaxiCode, so the following PrintBuffer
            // writes nothing.
            Assert.Equal("2 BufferClear", Output.Last());
        }

        [Fact]
        public void ReadsTheModelFirmwareAndStatus()
        {
            // CheckPrinterStatus reports from this configured status rather than from any output
            // line.
            Connect(status: "0x140");
            // The model name is the type given to device 2 in the device list.
            Assert.Equal("label", Read(BGateLib.GetModelName));
            string firmware = Read(BGateLib.GetFirmwareVersion);
            Assert.NotEmpty(firmware);
            var status = new byte[1];
            uint size = 1;
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.CheckPrinterStatus(2, status, ref size));
            Assert.Equal(BGateLib._MPOS_LABEL_STATUS_PRINTER_COVEROPEN, status[0]);
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.PrinterInformation(2));
            // PrinterInformation writes the same model name and firmware text that the query calls
            // return.
            Assert.Equal("2 PrinterInformation label " + firmware, Output.Last());
        }

        /// <summary>
        /// Matches the shape of GetModelName and GetFirmwareVersion, so Read can call either one.
        /// </summary>
        delegate int Query(byte byDevId, byte[] pbyRxBuffer, ref uint pdwRxSize);

        /// <summary>
        /// Queries device 2 with a 64-byte buffer. The size goes in as the buffer length and comes
        /// back as the byte count, and only those bytes are decoded as UTF-8.
        /// </summary>
        static string Read(Query query)
        {
            var buffer = new byte[64];
            uint size = (uint)buffer.Length;
            Assert.Equal(BGateLib.MPOS_SUCCESS, query(2, buffer, ref size));
            return Encoding.UTF8.GetString(buffer, 0, (int)size);
        }

        [Fact]
        public void RefusesWhatTheLabelPrinterCannotDo()
        {
            Connect();
            uint size = 3;
            Assert.Equal(BGateLib.MPOS_BAD_ARGUMENT, BGateLib.GetModelName(2, new byte[3], ref size));
            // "label" needs 5 bytes, so a 3-byte buffer is refused, and size is set to the 5 bytes
            // needed.
            Assert.Equal(5u, size);
            Assert.Equal(BGateLib.MPOS_BITMAPLOAD_ERROR, BGateLib.DrawCompressionImage(2, 0, 0, 0, ImageFile + ".missing"));
            // An empty data string is refused before any barcode type check takes place.
            Assert.Equal(BGateLib.MPOS_BC_DATA_ERROR, BGateLib.DrawBarcodeType1D(2, 0, 0, 0, 2, 6, 50, 0, 0, 0, ""));
            Assert.Equal(BGateLib.MPOS_WRONG_PRINTERID, BGateLib.DrawBlock(9, 0, 0, 1, 1, 0, 1));
            Assert.Equal(BGateLib.MPOS_SUCCESS, BGateLib.PrintBuffer(2, 0, 1));
            // None of the refused draw calls reached the buffer, so the print writes nothing.
            Assert.Empty(Output);
        }
    }
}

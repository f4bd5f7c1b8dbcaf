using System.Collections.Generic;
using System.Linq;
using System.Text;
using SmartApp.Logic.SmartBadge;
using SmartApp.Logic.SmartBadge.BtMessages;
using SmartApp.Utility;
using Xunit;

namespace SmartApp.Tests
{
    // BLECodec keeps its decoder state in static fields.
    [Collection("App")]
    public class BadgeCodecTests
    {
        // A frame as the badge sends it: start, payload length, payload, CRC16 high byte first, end.
        static byte[] Frame(params byte[] payload)
        {
            // The length is one byte, so a payload holds at most 255 bytes. The CRC covers the
            // start, length and payload bytes.
            var head = new byte[] { 0xAA, (byte)payload.Length }.Concat(payload).ToArray();
            return head.Concat(CRCController.GetCRC16(head)).Append((byte)0x16).ToArray();
        }

        // Feeds the frame in the 20-byte pieces BLEController writes, returning what each piece decodes to.
        static List<IMessageType> FeedInChunks(byte[] frame)
        {
            var results = new List<IMessageType>();
            // For example, a 49-byte frame is fed as pieces of 20, 20 and 9 bytes.
            for (int i = 0; i < frame.Length; i += 20)
            {
                results.Add(BLECodec.DecodeFrame(frame.Skip(i).Take(20).ToArray()));
            }
            return results;
        }

        [Fact]
        public void ARequestIsFramedWithStartLengthCrc16AndEnd()
        {
            // 0x29B1 is the CRC-16/CCITT-FALSE check value for "123456789" (polynomial 0x1021,
            // initial value 0xFFFF).
            Assert.Equal(0x29B1, CRCController.getCRC16(Encoding.ASCII.GetBytes("123456789")));

            var request = new RequestMessage(RequestMessageBase.MessageCommand.SetUserName, RequestMessageBase.AlertPattern.P3,
                RequestMessageBase.Intensity.high, true, new InfoField("Al"));
            var frame = BLECodec.EncodeFrame(request).ToArray();

            var payload = new byte[] { 0x02, 0x10, request.Id, 0xA2, 0x13, 0x04, 0xFF, (byte)'A', (byte)'l', 0x00, 0xFF };
            Assert.Equal(Frame(payload), frame);
            // The last three bytes are the CRC, high byte first, then the end byte.
            var crc = CRCController.getCRC16(frame.Take(frame.Length - 3).ToArray());
            Assert.Equal(new byte[] { (byte)(crc >> 8), (byte)crc, 0x16 }, frame.Skip(frame.Length - 3));
        }

        [Fact]
        public void ChunkedFramesDecodeOnceCompleteSkippingBytesBeforeTheStart()
        {
            var indication = Frame(0x02, 0x21, 0x07, 0x20, 0x03, 0x00, 0x00, 0x00, 0xFF);
            // The leading bytes before 0xAA are skipped. Five bytes are not a whole frame, so this
            // returns null and the decoder keeps them for the next call.
            Assert.Null(BLECodec.DecodeFrame(new byte[] { 0x00, 0x16, 0x42 }.Concat(indication.Take(5)).ToArray()));
            var ind = Assert.IsType<IndicationMessage>(BLECodec.DecodeFrame(indication.Skip(5).ToArray()));
            Assert.Equal(7, ind.Id);
            Assert.Equal(IndicationMessageBase.MessageCommand.ManualEmergencyAlarm, ind.Command);
            Assert.True(ind.BadgeStatus.LowBattery && ind.BadgeStatus.InAlarm);
            Assert.False(ind.BadgeStatus.InStorageRack || ind.BadgeStatus.InChargeRack);

            var text = Encoding.UTF8.GetBytes("Alice Example, Night Shift, Ward 4");
            // The payload is 9 + 34 + 1 = 44 bytes, so the frame is 49 bytes: 20, 20 and 9 in
            // chunks.
            var confirmation = Frame(new byte[] { 0x82, 0x20, 0x09, 0x00, 0x88, 0x00, 0x00, 0x01, 0xA2 }.Concat(text).Append((byte)0xFF).ToArray());
            var results = FeedInChunks(confirmation);
            Assert.Equal(3, results.Count);
            // Only the piece that completes the frame yields a message.
            Assert.All(results.Take(2), Assert.Null);
            var cfm = Assert.IsType<ConfirmationMessage>(results[2]);
            Assert.Equal(9, cfm.Id);
            Assert.True(cfm.Succes);
            Assert.Equal(RequestMessageBase.MessageCommand.SetUserName, cfm.Command);
            Assert.True(cfm.BadgeStatus.InStorageRack && cfm.BadgeStatus.InChargeRack);
            Assert.False(cfm.BadgeStatus.LowBattery || cfm.BadgeStatus.InAlarm);
        }

        [Fact]
        public void AFrameWithAWrongCrcOrEndByteYieldsNothing()
        {
            var good = Frame(0x02, 0x21, 0x03, 0x35, 0x00, 0x00, 0x00, 0x00, 0xFF);
            var badCrc = good.ToArray();
            // This flips the low CRC byte; the last byte stays the end marker.
            badCrc[badCrc.Length - 2] ^= 0xFF;
            var badEnd = good.ToArray();
            // 0x17 replaces the expected end byte 0x16.
            badEnd[badEnd.Length - 1] = 0x17;

            // Each bad frame is dropped whole: the good frame right after it decodes.
            foreach (var bad in new[] { badCrc, badEnd })
            {
                Assert.Null(BLECodec.DecodeFrame(bad));
                // A good frame right after a bad one shows that nothing of the bad frame stays in
                // the decoder.
                Assert.IsType<IndicationMessage>(BLECodec.DecodeFrame(good));
            }
        }
    }
}

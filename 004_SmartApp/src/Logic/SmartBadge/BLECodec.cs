/*
 * Converts between byte frames exchanged over BLE and message objects. DecodeFrame gathers
 * incoming chunks in static state (frameState, frameLength, frameBuffer), so one frame can span
 * several calls and every caller shares the same decoder. Once the buffered frame's length, end
 * byte and CRC16 check out, DecodeFrame passes the buffer to DecodeMessage, which strips the
 * framing and builds an indication or confirmation message. EncodeFrame works the other way for
 * response and request messages, wrapping the payload as start byte, length byte, payload, CRC16
 * and end byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SmartApp.Utility;
using SmartApp.Logic.SmartBadge.BtMessages;


namespace SmartApp.Logic.SmartBadge
{
    public class BLECodec
    {
        /// <summary>
        /// Decoder steps: scan a chunk for the start byte, append bytes until the announced frame
        /// length is buffered, then hand the checked frame to DecodeMessage.
        /// </summary>
        enum HandleFrameState
        {
            WaitForStart,
            ReceiveData,
            ProcessData
        };

        // Frame components
        // => BLE index + data + CRC16
        const Byte FRAME_MIN_SIZE = 5;

        // => BLE index
        const Byte FRAME_START_BYTE = 0xAA;
        const Byte FRAME_START_POS = 0;

        /// <summary>
        /// The length byte counts payload bytes only, so a full frame is that value plus
        /// FRAME_MIN_SIZE; for example, 5 payload bytes make a 10-byte frame.
        /// </summary>
        const Byte FRAME_LENGTH_POS = 1;

        // => BLE index components
        const Byte FRAME_END_BYTE = 0x16;

        // BD commands
        const Byte FRAME_CMD_BLE_INDEX = 0;
        /// <summary>
        /// First payload byte: EncodeFrame writes 0x02 for requests and 0x82 for responses, and
        /// DecodeMessage expects 0x02 on indications and 0x82 on confirmations.
        /// </summary>
        const Byte FRAME_CMD_BLE_REQUEST = 0x02;
        const Byte FRAME_CMD_BLE_RESPONSE = 0x82;

        // SB Indication message components
        // => BLE index + data + BLE end + CRC16
        const int SB_INDICATION_MIN_LENGTH = 9;

        // => data
        // Message command
        const Byte SB_INDICATION_MESSAGE = 0x21;


        // SB indication data bytes: [IND CMD STATUS1 STATUS2 STATUS3]
        const Byte SB_IND_INDEX = 1;
        /// <summary>
        /// Offsets into the payload left after DecodeMessage strips the framing; index 0 holds the
        /// request or response marker.
        /// </summary>
        const Byte SB_IND_MSG_ID_INDEX = 2;
        const Byte SB_IND_MSG_CMD_INDEX = 3;
        const Byte SB_IND_STATUS1_INDEX = 4;
        const Byte SB_IND_STATUS2_INDEX = 5;
        const Byte SB_IND_STATUS3_INDEX = 6;

        // SB Confirmation message components
        // => BLE index + data + BLE end + CRC16
        const int SB_CONFIRMATION_MIN_LENGTH = 10;
        // => data
        // Message command
        const Byte SB_CONFIRMATION_MESSAGE = 0x20;

        // SB confirmation data bytes: [CFM CMD Info-field Status1 Status2 Status3]
        const Byte SB_CFM_INDEX = 1;
        /// <summary>
        /// Confirmation payload offsets, read the same way as the indication offsets above.
        /// </summary>
        const Byte SB_CFM_MSG_ID_INDEX = 2;
        /// <summary>
        /// Used by the confirmation branch, where a value of 0x00 at this offset means success.
        /// </summary>
        const Byte SB_IND_ERROR_INDEX = 3;
        const Byte SB_CFM_STATUS1_INDEX = 4;
        const Byte SB_CFM_STATUS2_INDEX = 5;
        const Byte SB_CFM_STATUS3_INDEX = 6;
        const Byte SB_CFM_INFO_TYPE = 7;
        const Byte SB_CFM_MSG_CMD_INDEX = 8;
        const Byte SB_CFM_INFOFIELD = 9;
        const Byte SB_CFM_INFOFIELD_TERMINATOR = 0xFF;

        // Badge directory commands
        const Byte BD_RESPONSE_CMD = 0x11;

        /// <summary>
        /// Result byte that EncodeFrame writes from ResponseMessage.Succes.
        /// </summary>
        const Byte BD_RSP_SUCCES_VALUE = 0x00;
        const Byte BD_RSP_ERROR_VALUE = 0x01;

        /// <summary>
        /// Absence byte, which EncodeFrame writes for both message types.
        /// </summary>
        const Byte BD_RSP_ABSENT_VALUE = 0x04;
        const Byte BD_RSP_NOT_ABSENT_VALUE = 0x00;


        const Byte BD_REQUEST_CMD = 0x10;

        /// <summary>
        /// EncodeFrame writes the 0xFF terminator before the request's info field bytes and this
        /// options byte after them.
        /// </summary>
        const Byte BD_REQ_MESSAGE_OPTIONS = 0xFF;

        const Byte BD_REQ_INFOFIELD_TERMINATOR = 0xFF;


        /// <summary>
        /// Kept across DecodeFrame calls, so a partial frame survives until its next chunk arrives.
        /// </summary>
        static HandleFrameState frameState = HandleFrameState.WaitForStart;
        /// <summary>
        /// Expected size of the whole frame, framing included; it starts at zero, so the first call
        /// finds the buffer full and scans for a start byte.
        /// </summary>
        static int frameLength = 0;
        /// <summary>
        /// Bytes gathered for the current frame; DecodeMessage trims this list in place.
        /// </summary>
        static List<byte> frameBuffer = new List<byte>();

        /// <summary>
        /// Feeds one received chunk into the decoder and returns a message once a complete, valid
        /// frame is buffered; otherwise, including for null data, it returns null.
        /// </summary>
        public static IMessageType DecodeFrame(Byte[] data)
        {
            // startIndex stays 0 for continuation chunks, so they are appended whole. A buffer
            // already holding frameLength bytes (a finished or rejected frame) sends the decoder
            // back to scanning.
            int startIndex = 0;

            if (data != null)
            {
                // Check buffer size
                //  ... reset if requires
                if (frameBuffer.Count >= frameLength)
                    frameState = HandleFrameState.WaitForStart;

                // Find start byte
                if (frameState == HandleFrameState.WaitForStart)
                {
                    // Only the first 0xAA in the chunk counts, and bytes before it are dropped.
                    // With no start byte, or no length byte after it, the state stays WaitForStart
                    // and null is returned.
                    startIndex = Array.IndexOf(data, FRAME_START_BYTE);

                    // Valid start byte found, followed by its length byte
                    if ((startIndex >= 0) && (startIndex + FRAME_LENGTH_POS < data.Length))
                    {
                        // A new frame discards whatever an earlier incomplete or rejected frame
                        // left behind.
                        frameBuffer.Clear();
                        frameLength = data[startIndex + FRAME_LENGTH_POS] + FRAME_MIN_SIZE;

                        frameState = HandleFrameState.ReceiveData;
                    }
                }

                // Copy the message to buffer
                if (frameState == HandleFrameState.ReceiveData)
                {
                    int dataCopyLength = data.Length - startIndex;
                    byte[] dataCopy = new byte[dataCopyLength];

                    Array.Copy(data, startIndex, dataCopy, 0, dataCopyLength);

                    foreach (var item in dataCopy)
                        frameBuffer.Add(item);

                    // Check size of buffer
                    if (frameBuffer.Count >= frameLength)
                    {
                        // Check endbyte
                        if (frameBuffer[frameLength - 1] == FRAME_END_BYTE)
                        {
                            // Also check CRC continues
                            ushort frameCRC = (ushort)(frameBuffer[frameLength - 2] | (frameBuffer[frameLength - 3] << 8));
                            // The CRC sits high byte first at frameLength-3 and frameLength-2 and
                            // covers everything before it, start and length bytes included. For a
                            // 10-byte frame, the CRC covers indices 0–6, sits at 7–8, and the end
                            // byte is at 9. On a mismatch the state stays ReceiveData until the
                            // next size check resets it.
                            ushort calculated_CRC = CRCController.getCRC16(frameBuffer.GetRange(0, frameLength - 3).ToArray());

                            // The CRC is correct, start processing!!
                            if (frameCRC == calculated_CRC)
                            {
                                frameState = HandleFrameState.ProcessData;
                            }
                        }
                    }
                }

                // Process the frame
                if (frameState == HandleFrameState.ProcessData)
                {
                    // Reset for next
                    frameState = HandleFrameState.WaitForStart;

                    // Process frame
                    return DecodeMessage(frameBuffer);
                }
            }
            // Nothing to decode
            return null;
        }

        /// <summary>
        /// Removes the two leading framing bytes and the three trailing ones (CRC and end byte),
        /// then reads the payload at fixed offsets. Only a request-marked indication or a
        /// response-marked confirmation of enough length yields a message; anything else yields
        /// null.
        /// </summary>
        private static IMessageType DecodeMessage(List<byte> data)
        {
            if (data.Count < FRAME_MIN_SIZE)
                return null;

            // Trim front & end
            data.RemoveRange(data.Count - 3, 3);
            data.RemoveRange(0, 2);


            // Indication
            if ((data.Count >= SB_INDICATION_MIN_LENGTH) && (data[0] == FRAME_CMD_BLE_REQUEST) && (data[1] == SB_INDICATION_MESSAGE))
            {
                byte id = data[SB_IND_MSG_ID_INDEX];
                // The byte is cast straight to the enum, and C# does not check that the value
                // names a defined member.
                IndicationMessageBase.MessageCommand command = (IndicationMessageBase.MessageCommand)data[SB_IND_MSG_CMD_INDEX];
                BadgeStatus badgeStatus = new BadgeStatus(data[SB_IND_STATUS1_INDEX], data[SB_IND_STATUS2_INDEX], data[SB_IND_STATUS3_INDEX]);

                return new IndicationMessage(id, command, badgeStatus);
            }
            // Confirmation
            else if ((data.Count >= SB_CONFIRMATION_MIN_LENGTH) && (data[0] == FRAME_CMD_BLE_RESPONSE) && (data[1] == SB_CONFIRMATION_MESSAGE))
            {
                byte id = data[SB_CFM_MSG_ID_INDEX];
                // Only an error byte of exactly 0x00 counts as success.
                bool succes = (data[SB_IND_ERROR_INDEX] == 0x00);
                RequestMessageBase.MessageCommand command = (RequestMessageBase.MessageCommand)data[SB_CFM_MSG_CMD_INDEX];
                BadgeStatus badgeStatus = new BadgeStatus(data[SB_CFM_STATUS1_INDEX], data[SB_CFM_STATUS2_INDEX], data[SB_CFM_STATUS3_INDEX]);

                return new ConfirmationMessage(id, succes, command, badgeStatus);
            }

            return null;
        }

        /// <summary>
        /// Builds the complete byte frame for a ResponseMessage or RequestMessage.
        /// </summary>
        public static List<byte> EncodeFrame(IMessageType message)
        {
            if (message.Type == MESSAGE_TYPE.ResponseMessage)
            {
                ResponseMessage msg = message as ResponseMessage;
                List<byte> frame = new List<byte>();
                
                frame.Add(FRAME_CMD_BLE_RESPONSE);
                frame.Add(BD_RESPONSE_CMD);
                frame.Add((byte)msg.Id);
                frame.Add(msg.Succes ? BD_RSP_SUCCES_VALUE : BD_RSP_ERROR_VALUE);
                frame.Add(msg.Absent ? BD_RSP_ABSENT_VALUE : BD_RSP_NOT_ABSENT_VALUE);

                // The length byte is the payload size, 5 here, counted before the start and length
                // bytes are inserted; with the CRC and end byte the frame totals 10 bytes.
                Byte frameLength = (byte)frame.Count();
                // Start and length go in before the CRC is computed, so the CRC covers them, as
                // DecodeFrame expects.
                frame.Insert(0, FRAME_START_BYTE);
                frame.Insert(1, frameLength);

                // Add CRC
                foreach (var item in CRCController.GetCRC16(frame.ToArray()))
                {
                    frame.Add(item);
                }

                // End byte
                frame.Add(FRAME_END_BYTE);
                
                return frame;
            }
            else if (message.Type == MESSAGE_TYPE.RequestMessage)
            {
                // A request's length depends on its info field, so it is counted only after all
                // payload bytes are added. For example, a pattern value of 3 with non-normal
                // intensity is sent as 3 | 16 = 19.
                RequestMessage msg = message as RequestMessage;
                List<byte> frame = new List<byte>();

                frame.Add(FRAME_CMD_BLE_REQUEST);
                frame.Add(BD_REQUEST_CMD);

                // ID
                frame.Add(msg.Id);

                // MessageCommand type
                frame.Add((byte)msg.Command);

                // Pattern, with the brightness flag (16) set unless the intensity is normal
                frame.Add((byte)((int)msg.Pattern | (msg.LedIntensity == RequestMessageBase.Intensity.normal ? 0 : 16)));

                // Absent
                frame.Add(msg.Absent ? BD_RSP_ABSENT_VALUE : BD_RSP_NOT_ABSENT_VALUE);


                // Info field terminator
                frame.Add(BD_REQ_INFOFIELD_TERMINATOR);

                // Infofield
                frame.AddRange(msg.InfoField.GetBytes());

                // Options
                frame.Add(BD_REQ_MESSAGE_OPTIONS);


                // The (byte) cast keeps only the low 8 bits, so the payload must stay within 255
                // bytes for the decoder to read the right length.
                Byte frameLength = (byte)frame.Count();
                frame.Insert(0, FRAME_START_BYTE);
                frame.Insert(1, frameLength);

                // Add CRC
                foreach (var item in CRCController.GetCRC16(frame.ToArray()))
                {
                    frame.Add(item);
                }

                // End byte
                frame.Add(FRAME_END_BYTE);

                return frame;
            }

            // Any other message type produces no frame.
            return null;
        }


    }
}

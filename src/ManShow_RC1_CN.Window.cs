/*
 * Drives a serial-linked multi-channel device from a WinForms window. Checksummed byte packets are
 * built from the channel and velocity bytes in Parameter and written through the shared SerialPort
 * com. Single commands are confirmed by a follow-up HPID query and a 7-byte reply. Each packet
 * built here starts with two 0xFF bytes and an address byte of (ID << 1) + BIT_WRITE, then a
 * length byte counting every byte after it including the checksum, and ends with 255 minus the sum
 * of bytes from index 2 onward, modulo 256. A port must be picked, with a valid baud rate, before
 * anything can be sent; refreshing the port list or losing the device closes the port and disables
 * the command controls. Channel text boxes, their scroll bars and Parameter stay in step through
 * TextChanged, which validates the text and sends a bulk packet unless IsLoad is counting down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvoVel
{
    public partial class ManShow_RC1_CN : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the same 54-byte packet as SendDataBulk without sending it and returns it as one
        /// text line. The line holds the header fields, the 24 Text_PCH and 24 Text_SCH box texts,
        /// the packet's checksum, a semicolon and the Text_Delay text. Only the address and
        /// checksum come from the packet; the channel fields are read from the text boxes, while
        /// the checksum was summed over the Parameter bytes.
        /// </summary>
        private string AddMotion()
        {
            string ACTIONTEXT = "";
            // Layout: bytes 0-1 header, 2 address, 3 length (50, covering bytes 4 to 53), 4
            // OFFSET_POS, 5-28 Channel1 to Channel24, 29-52 Velocity1 to Velocity24, 53 checksum.
            byte[] data = new byte[54];
            data[0] = 0xFF;
            data[1] = 0xFF;
            // Convert.ToUInt16 throws FormatException on a non-numeric ID. An ID of 128 or more
            // shifts to 256 or above, so Convert.ToByte throws OverflowException. Example: ID 5
            // gives 10 + BIT_WRITE.
            data[2] = System.Convert.ToByte((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
            data[3] = 50;
            data[4] = OFFSET_POS;
            data[5] = Parameter.Channel1;
            data[6] = Parameter.Channel2;
            data[7] = Parameter.Channel3;
            data[8] = Parameter.Channel4;
            data[9] = Parameter.Channel5;
            data[10] = Parameter.Channel6;
            data[11] = Parameter.Channel7;
            data[12] = Parameter.Channel8;
            data[13] = Parameter.Channel9;
            data[14] = Parameter.Channel10;
            data[15] = Parameter.Channel11;
            data[16] = Parameter.Channel12;
            data[17] = Parameter.Channel13;
            data[18] = Parameter.Channel14;
            data[19] = Parameter.Channel15;
            data[20] = Parameter.Channel16;
            data[21] = Parameter.Channel17;
            data[22] = Parameter.Channel18;
            data[23] = Parameter.Channel19;
            data[24] = Parameter.Channel20;
            data[25] = Parameter.Channel21;
            data[26] = Parameter.Channel22;
            data[27] = Parameter.Channel23;
            data[28] = Parameter.Channel24;
            data[29] = Parameter.Velocity1;
            data[30] = Parameter.Velocity2;
            data[31] = Parameter.Velocity3;
            data[32] = Parameter.Velocity4;
            data[33] = Parameter.Velocity5;
            data[34] = Parameter.Velocity6;
            data[35] = Parameter.Velocity7;
            data[36] = Parameter.Velocity8;
            data[37] = Parameter.Velocity9;
            data[38] = Parameter.Velocity10;
            data[39] = Parameter.Velocity11;
            data[40] = Parameter.Velocity12;
            data[41] = Parameter.Velocity13;
            data[42] = Parameter.Velocity14;
            data[43] = Parameter.Velocity15;
            data[44] = Parameter.Velocity16;
            data[45] = Parameter.Velocity17;
            data[46] = Parameter.Velocity18;
            data[47] = Parameter.Velocity19;
            data[48] = Parameter.Velocity20;
            data[49] = Parameter.Velocity21;
            data[50] = Parameter.Velocity22;
            data[51] = Parameter.Velocity23;
            data[52] = Parameter.Velocity24;
            data[53] = 0;
            // Sums bytes 2 through 52 (51 bytes), reducing modulo 256 at each step so the running
            // total always fits a byte. For example, a running total of 250 plus a byte of 10
            // gives 260 % 256 = 4.
            for (byte i = 2; i < 53; i++)
            {
                data[53] = System.Convert.ToByte((System.Convert.ToUInt16(data[53]) + System.Convert.ToUInt16(data[i])) % 256);
            }
            // Stores the complement of the sum, so the receiver can add bytes 2 to 52 and the
            // checksum and expect 255 modulo 256. A sum of 4 stores 251.
            data[53] = System.Convert.ToByte(255 - data[53]);
            ACTIONTEXT += "255,";
            ACTIONTEXT += "255,";
            // PadLeft(3, ' ') right-aligns each number in three columns, so 7 becomes "  7" and
            // 150 stays "150". A text longer than three characters is not cut.
            ACTIONTEXT += data[2].ToString().PadLeft(3, ' ') + ",";
            ACTIONTEXT += " 50,";
            // The fifth field is written as the literal 13, not read from OFFSET_POS as in the
            // packet.
            ACTIONTEXT += " 13,";
            ACTIONTEXT += Text_PCH1.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH2.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH3.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH4.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH5.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH6.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH7.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH8.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH9.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH10.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH11.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH12.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH13.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH14.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH15.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH16.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH17.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH18.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH19.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH20.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH21.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH22.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH23.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_PCH24.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH1.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH2.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH3.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH4.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH5.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH6.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH7.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH8.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH9.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH10.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH11.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH12.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH13.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH14.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH15.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH16.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH17.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH18.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH19.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH20.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH21.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH22.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH23.Text.PadLeft(3, ' ') + ",";
            ACTIONTEXT += Text_SCH24.Text.PadLeft(3, ' ') + ",";
            // The checksum ends the comma list with a semicolon, which separates the packet fields
            // from the delay text appended after it.
            ACTIONTEXT += data[53].ToString().PadLeft(3, ' ') + ";";
            ACTIONTEXT += Text_Delay.Text;
            return ACTIONTEXT;
        }
        /// <summary>
        /// Sends the 54-byte bulk packet, laid out as in AddMotion, only when
        /// Text_TransmitMode.Text is exactly "0". In any other mode the method returns without
        /// writing anything.
        /// </summary>
        private void SendDataBulk()
        {
            byte[] data = new byte[54];
            byte i;
            if (Text_TransmitMode.Text == "0")
            {
                data[0] = 0xFF;
                data[1] = 0xFF;
                data[2] = System.Convert.ToByte((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                data[3] = 50;
                data[4] = OFFSET_POS;
                data[5] = Parameter.Channel1;
                data[6] = Parameter.Channel2;
                data[7] = Parameter.Channel3;
                data[8] = Parameter.Channel4;
                data[9] = Parameter.Channel5;
                data[10] = Parameter.Channel6;
                data[11] = Parameter.Channel7;
                data[12] = Parameter.Channel8;
                data[13] = Parameter.Channel9;
                data[14] = Parameter.Channel10;
                data[15] = Parameter.Channel11;
                data[16] = Parameter.Channel12;
                data[17] = Parameter.Channel13;
                data[18] = Parameter.Channel14;
                data[19] = Parameter.Channel15;
                data[20] = Parameter.Channel16;
                data[21] = Parameter.Channel17;
                data[22] = Parameter.Channel18;
                data[23] = Parameter.Channel19;
                data[24] = Parameter.Channel20;
                data[25] = Parameter.Channel21;
                data[26] = Parameter.Channel22;
                data[27] = Parameter.Channel23;
                data[28] = Parameter.Channel24;
                data[29] = Parameter.Velocity1;
                data[30] = Parameter.Velocity2;
                data[31] = Parameter.Velocity3;
                data[32] = Parameter.Velocity4;
                data[33] = Parameter.Velocity5;
                data[34] = Parameter.Velocity6;
                data[35] = Parameter.Velocity7;
                data[36] = Parameter.Velocity8;
                data[37] = Parameter.Velocity9;
                data[38] = Parameter.Velocity10;
                data[39] = Parameter.Velocity11;
                data[40] = Parameter.Velocity12;
                data[41] = Parameter.Velocity13;
                data[42] = Parameter.Velocity14;
                data[43] = Parameter.Velocity15;
                data[44] = Parameter.Velocity16;
                data[45] = Parameter.Velocity17;
                data[46] = Parameter.Velocity18;
                data[47] = Parameter.Velocity19;
                data[48] = Parameter.Velocity20;
                data[49] = Parameter.Velocity21;
                data[50] = Parameter.Velocity22;
                data[51] = Parameter.Velocity23;
                data[52] = Parameter.Velocity24;
                data[53] = 0;
                for (i = 2; i < 53; i++)
                {
                    data[53] = System.Convert.ToByte((System.Convert.ToUInt16(data[53]) + System.Convert.ToUInt16(data[i])) % 256);
                }
                data[53] = System.Convert.ToByte(255 - data[53]);

                // Spins until the driver's output buffer is empty, so bytes from an earlier call
                // are out before this packet is queued. The loop has no timeout and holds the UI
                // thread while it waits.
                while (com.BytesToWrite != 0)
                {
                }
                // The same 54 bytes are written three times back to back, with no wait between the
                // writes.
                com.Write(data, 0, 54);

                com.Write(data, 0, 54);
                com.Write(data, 0, 54);
            }
        }
        /// <summary>
        /// Sends a 59-byte packet only when Text_TransmitMode.Text is "20". It carries 8 in byte 4,
        /// then the PWM cycle byte, then PWM min and max as low-byte/high-byte pairs, then the 24
        /// channels and 24 velocities. The length byte 55 covers bytes 4 to 58.
        /// </summary>
        private void SendDataControl()
        {
            byte[] data = new byte[59];
            byte i;
            if (Text_TransmitMode.Text == "20")
            {
                data[0] = 0xFF;
                data[1] = 0xFF;
                data[2] = System.Convert.ToByte((System.Convert.ToUInt16(Text_ID.Text) << 1) + BIT_WRITE);
                data[3] = 55;
                data[4] = 8;
                // Text_PWM_Cycle must parse to 0..255, or Convert.ToByte throws.
                data[5] = System.Convert.ToByte(Text_PWM_Cycle.Text);
                // A 16-bit value is split low byte first. Example: 1500 gives 1500 % 256 = 220 and
                // 1500 / 256 = 5, and 5 * 256 + 220 = 1500. Text outside 0..65535 makes
                // Convert.ToUInt16 throw.
                data[6] = System.Convert.ToByte(System.Convert.ToUInt16(Text_PWM_Min.Text) % 256);
                data[7] = System.Convert.ToByte(System.Convert.ToUInt16(Text_PWM_Min.Text) / 256);
                data[8] = System.Convert.ToByte(System.Convert.ToUInt16(Text_PWM_Max.Text) % 256);
                data[9] = System.Convert.ToByte(System.Convert.ToUInt16(Text_PWM_Max.Text) / 256);
                data[10] = Parameter.Channel1;
                data[11] = Parameter.Channel2;
                data[12] = Parameter.Channel3;
                data[13] = Parameter.Channel4;
                data[14] = Parameter.Channel5;
                data[15] = Parameter.Channel6;
                data[16] = Parameter.Channel7;
                data[17] = Parameter.Channel8;
                data[18] = Parameter.Channel9;
                data[19] = Parameter.Channel10;
                data[20] = Parameter.Channel11;
                data[21] = Parameter.Channel12;
                data[22] = Parameter.Channel13;
                data[23] = Parameter.Channel14;
                data[24] = Parameter.Channel15;
                data[25] = Parameter.Channel16;
                data[26] = Parameter.Channel17;
                data[27] = Parameter.Channel18;
                data[28] = Parameter.Channel19;
                data[29] = Parameter.Channel20;
                data[30] = Parameter.Channel21;
                data[31] = Parameter.Channel22;
                data[32] = Parameter.Channel23;
                data[33] = Parameter.Channel24;
                data[34] = Parameter.Velocity1;
                data[35] = Parameter.Velocity2;
                data[36] = Parameter.Velocity3;
                data[37] = Parameter.Velocity4;
                data[38] = Parameter.Velocity5;
                data[39] = Parameter.Velocity6;
                data[40] = Parameter.Velocity7;
                data[41] = Parameter.Velocity8;
                data[42] = Parameter.Velocity9;
                data[43] = Parameter.Velocity10;
                data[44] = Parameter.Velocity11;
                data[45] = Parameter.Velocity12;
                data[46] = Parameter.Velocity13;
                data[47] = Parameter.Velocity14;
                data[48] = Parameter.Velocity15;
                data[49] = Parameter.Velocity16;
                data[50] = Parameter.Velocity17;
                data[51] = Parameter.Velocity18;
                data[52] = Parameter.Velocity19;
                data[53] = Parameter.Velocity20;
                data[54] = Parameter.Velocity21;
                data[55] = Parameter.Velocity22;
                data[56] = Parameter.Velocity23;
                data[57] = Parameter.Velocity24;
                data[58] = 0;
                // The checksum covers bytes 2 through 57, the same rule as the bulk packet with
                // the longer body.
                for (i = 2; i < 58; i++)
                {
                    data[58] = System.Convert.ToByte((System.Convert.ToUInt16(data[58]) + System.Convert.ToUInt16(data[i])) % 256);
                }
                data[58] = System.Convert.ToByte(255 - data[58]);
                while (com.BytesToWrite != 0)
                {
                }
                com.Write(data, 0, 59);
            }
        }
        /// <summary>
        /// Sends a 6-byte command packet with length 2 and the command byte. For most commands it
        /// then sends an HPID query to the same address and checks the 7-byte reply. It returns 0
        /// on success and 0xFF on any failure. The array has 7 bytes but only 6 are written; the
        /// seventh slot is used when reading the reply.
        /// </summary>
        private byte CommandSendCommon(byte addr, byte cmd)
        {
            byte[] data = new byte[7];
            data[0] = (0xFF);
            data[1] = (0xFF);
            data[2] = System.Convert.ToByte(((addr) << 1) + BIT_WRITE);
            data[3] = (2);
            data[4] = (cmd);
            // Example checksum: if bytes 2 to 4 add up to 300, then 300 % 256 = 44 and the stored
            // byte is 255 - 44 = 211.
            data[5] = System.Convert.ToByte(255 - (System.Convert.ToUInt16(data[2]) + System.Convert.ToUInt16(data[3]) + System.Convert.ToUInt16(data[4])) % 256);
            // The command's checksum is kept because a valid reply must carry it back in its byte
            // 5.
            byte ChkSum = data[5];
            com.Write(data, 0, 6);//发送设定指令数据包
            // For SPID_FC, SPID_EE and SPID_RS no reply is read, and 0 is returned right after the
            // write whatever happened on the line.
            if (cmd != SPID_FC && cmd != SPID_EE && cmd != SPID_RS)//进行返回包数据接收
            {
                if (cmd == SPID_BB)
                {
                    // SPID_BB gets a fixed 500 ms pause before the query; the other commands are
                    // queried at once.
                    System.Threading.Thread.Sleep(500);
                }
                data[0] = (0xFF);
                data[1] = (0xFF);
                data[2] = System.Convert.ToByte(((addr) << 1) + BIT_WRITE);
                data[3] = (2);
                data[4] = (HPID);
                data[5] = System.Convert.ToByte(255 - (System.Convert.ToUInt16(data[2]) + System.Convert.ToUInt16(data[3]) + System.Convert.ToUInt16(data[4])) % 256);
                // Stale input is dropped before the query goes out, so only bytes arriving after
                // it count toward the expected 7.
                com.DiscardInBuffer();
                com.Write(data, 0, 6);
                // Waits one ReadDelay, then polls until the received count stays the same over a
                // further ReadDelay. Counts of 4, then 7, then 7 end the loop with 7. If nothing
                // has arrived by the first check, 0 equals 0 and the loop ends at once.
                System.Threading.Thread.Sleep(ReadDelay);
                int BytesToRead = 0;
                while (BytesToRead != com.BytesToRead)
                {
                    BytesToRead = com.BytesToRead;
                    System.Threading.Thread.Sleep(ReadDelay);
                }
                // Only a reply of exactly 7 bytes is parsed. A short, long or empty reply is
                // discarded and reported as 0xFF.
                if (BytesToRead == 7)
                {
                    data[0] = System.Convert.ToByte(com.ReadByte());
                    data[1] = System.Convert.ToByte(com.ReadByte());
                    data[2] = System.Convert.ToByte(com.ReadByte());
                    data[3] = System.Convert.ToByte(com.ReadByte());
                    data[4] = System.Convert.ToByte(com.ReadByte());
                    data[5] = System.Convert.ToByte(com.ReadByte());
                    data[6] = System.Convert.ToByte(com.ReadByte());
                    com.DiscardInBuffer();
                    // The reply passes only if its own checksum over bytes 2 to 5 is valid and
                    // byte 5 equals the checksum of the command just sent. A reply that is well
                    // formed but echoes another value still returns 0xFF.
                    if (data[6] == System.Convert.ToByte(255 - System.Convert.ToByte((System.Convert.ToUInt16(data[2]) + System.Convert.ToUInt16(data[3]) + System.Convert.ToUInt16(data[4]) + System.Convert.ToUInt16(data[5])) % 256)))
                    {
                        if (data[5] == ChkSum)
                        {
                            return (0);
                        }
                    }
                    return (0xFF);
                }
                else
                {
                    com.DiscardInBuffer();
                    return (0xFF);
                }
            }
            else
            {
                return (0);
            }
        }
        /// <summary>
        /// Sends a 7-byte packet with length 3, a fixed byte 6 and the command byte. It then always
        /// runs the same HPID query and 7-byte reply check as CommandSendCommon, with the same 0 or
        /// 0xFF result.
        /// </summary>
        private byte CommandSendPrivate(byte addr, byte cmd)
        {
            byte[] data = new byte[7];
            data[0] = (0xFF);
            data[1] = (0xFF);
            data[2] = System.Convert.ToByte(((addr) << 1) + BIT_WRITE);
            data[3] = (3);
            data[4] = (6);
            data[5] = (cmd);
            data[6] = System.Convert.ToByte(255 - (System.Convert.ToUInt16(data[2]) + System.Convert.ToUInt16(data[3]) + System.Convert.ToUInt16(data[4]) + System.Convert.ToUInt16(data[5])) % 256);
            byte ChkSum = data[6];
            com.Write(data, 0, 7);
            data[0] = (0xFF);
            data[1] = (0xFF);
            data[2] = System.Convert.ToByte(((addr) << 1) + BIT_WRITE);
            data[3] = (2);
            data[4] = (HPID);
            data[5] = System.Convert.ToByte(255 - (System.Convert.ToUInt16(data[2]) + System.Convert.ToUInt16(data[3]) + System.Convert.ToUInt16(data[4])) % 256);
            com.DiscardInBuffer();
            com.Write(data, 0, 6);
            System.Threading.Thread.Sleep(ReadDelay);
            int BytesToRead = 0;
            while (BytesToRead != com.BytesToRead)
            {
                BytesToRead = com.BytesToRead;
                System.Threading.Thread.Sleep(ReadDelay);
            }
            if (BytesToRead == 7)
            {
                data[0] = System.Convert.ToByte(com.ReadByte());
                data[1] = System.Convert.ToByte(com.ReadByte());
                data[2] = System.Convert.ToByte(com.ReadByte());
                data[3] = System.Convert.ToByte(com.ReadByte());
                data[4] = System.Convert.ToByte(com.ReadByte());
                data[5] = System.Convert.ToByte(com.ReadByte());
                data[6] = System.Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();
                if (data[6] == System.Convert.ToByte(255 - System.Convert.ToByte((System.Convert.ToUInt16(data[2]) + System.Convert.ToUInt16(data[3]) + System.Convert.ToUInt16(data[4]) + System.Convert.ToUInt16(data[5])) % 256)))
                {
                    if (data[5] == ChkSum)
                    {
                        return (0);
                    }
                }
                return (0xFF);
            }
            else
            {
                com.DiscardInBuffer();
                return (0xFF);
            }
        }
        /// <summary>
        /// Sends a 7-byte packet with a fixed byte 7 and the number from Text_ID, then confirms it
        /// with the HPID query and reply check used by the other senders. The address byte here is
        /// BIT_WRITE alone, the value the other builders give for address 0, for both the command
        /// and the query.
        /// </summary>
        private byte CommandSendSetID()
        {
            byte[] data = new byte[7];
            data[0] = (0xFF);
            data[1] = (0xFF);
            data[2] = (BIT_WRITE);
            data[3] = (3);
            data[4] = (7);
            // Text_ID must parse to 0..255 here, or Convert.ToByte throws before anything is sent.
            data[5] = System.Convert.ToByte(Text_ID.Text);
            data[6] = System.Convert.ToByte(255 - (System.Convert.ToUInt16(data[2]) + System.Convert.ToUInt16(data[3]) + System.Convert.ToUInt16(data[4]) + System.Convert.ToUInt16(data[5])) % 256);
            byte ChkSum = data[6];
            com.Write(data, 0, 7);
            data[0] = (0xFF);
            data[1] = (0xFF);
            data[2] = (BIT_WRITE);
            data[3] = (2);
            data[4] = (HPID);
            data[5] = System.Convert.ToByte(255 - (System.Convert.ToUInt16(data[2]) + System.Convert.ToUInt16(data[3]) + System.Convert.ToUInt16(data[4])) % 256);
            com.DiscardInBuffer();
            com.Write(data, 0, 6);
            System.Threading.Thread.Sleep(ReadDelay);
            int BytesToRead = 0;
            while (BytesToRead != com.BytesToRead)
            {
                BytesToRead = com.BytesToRead;
                System.Threading.Thread.Sleep(ReadDelay);
            }
            if (BytesToRead == 7)
            {
                data[0] = System.Convert.ToByte(com.ReadByte());
                data[1] = System.Convert.ToByte(com.ReadByte());
                data[2] = System.Convert.ToByte(com.ReadByte());
                data[3] = System.Convert.ToByte(com.ReadByte());
                data[4] = System.Convert.ToByte(com.ReadByte());
                data[5] = System.Convert.ToByte(com.ReadByte());
                data[6] = System.Convert.ToByte(com.ReadByte());
                com.DiscardInBuffer();
                if (data[6] == System.Convert.ToByte(255 - System.Convert.ToByte((System.Convert.ToUInt16(data[2]) + System.Convert.ToUInt16(data[3]) + System.Convert.ToUInt16(data[4]) + System.Convert.ToUInt16(data[5])) % 256)))
                {
                    if (data[5] == ChkSum)
                    {
                        return (0);
                    }
                }
                return (0xFF);
            }
            else
            {
                com.DiscardInBuffer();
                return (0xFF);
            }
        }
        /// <summary>
        /// Takes the base window parameters and ORs in one extra style bit, so every style the base
        /// class set is kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams params_Renamed = base.CreateParams;
                params_Renamed.Style |= 0x00020000; // minimizing mode turn on
                return params_Renamed;
            }
        }
        /// <summary>
        /// Two messages are handled here. A system close command ends the whole application instead
        /// of only this form. A device-removal notice resets the port UI when the port is no longer
        /// open.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (
                m.Msg == 0x0112 // WM_SysCommand
                && (int)m.WParam == 0xF060 // Exit Command
                )
            {
                // This message is not passed to base.WndProc, so the default close handling never
                // runs for it.
                Application.Exit();
            }
            else
            {
                if (
                    m.Msg == 0x0219 // WM_DEVICECHANGE
                    && m.WParam.ToInt32() == 0x8004 // DBT_DEVICEREMOVECOMPLETE
                    )
                {
                    // The reset runs only if com already reports closed after a device went away.
                    // A removal that leaves the port open changes nothing.
                    if (com.IsOpen == false)
                    {
                        SerialPort.Text = "";
                        SerialPort.Items.Clear();
                        com.Close();
                        com.Dispose();
                        Button_Connect.Enabled = false;
                        Button_Factory.Enabled = false;
                        Button_EEPSAV.Enabled = false;
                        Button_Action.Enabled = false;
                        Button_ServoCDN.Enabled = false;
                        Button_Send.Enabled = false;
                        Button_SetID.Enabled = false;
                        Button_Play.Enabled = false;
                        HSB_BaudMode.Enabled = false;
                        HSB_TransmitMode.Enabled = false;
                        HSB_WriteMode.Enabled = false;
                        HSB_SoftStart.Enabled = false;
                        Text_PWM_Cycle.Enabled = false;
                        Text_PWM_Min.Enabled = false;
                        Text_PWM_Max.Enabled = false;
                        Messages.Focus();
                        Messages.Text = "请确认通讯线缆是否可靠连接";
                    }
                }
                // The device-change message and every other message still reach the base handler
                // after any reset above.
                base.WndProc(ref m);
            }
        }
        /// <summary>
        /// SlipSound and WarnSound come from embedded resources. ButtonSound loads button.wav from
        /// the startup folder, so the click handlers check that file exists before playing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Media.SoundPlayer SlipSound = new System.Media.SoundPlayer(ZenvoVel.Properties.Resources.SlipSound);
        private System.Media.SoundPlayer WarnSound = new System.Media.SoundPlayer(ZenvoVel.Properties.Resources.WarnSound);
        private System.Media.SoundPlayer ButtonSound = new System.Media.SoundPlayer(System.Windows.Forms.Application.StartupPath + "/button.wav");
        /// <summary>
        /// Accepts digits only. A sign or a decimal part is refused, as the later conversions to
        /// Int16 or Byte could not parse it.
        /// </summary>
        private System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^\d+$");
        /// <summary>
        /// The single serial port that every send and receive method in this form shares. It is
        /// reconfigured and reopened each time a port is picked from the list.
        /// </summary>
        private System.IO.Ports.SerialPort com = new System.IO.Ports.SerialPort();
        /// <summary>
        /// Set to 1 after a successful open and back to 0 when SerialPort_SelectedIndexChanged
        /// closes a port it had opened.
        /// </summary>
        private byte FlagIsComOpen = 0;
        /// <summary>
        /// Holds the channel and velocity bytes the packet builders read. TextChanged handlers such
        /// as Text_PCH1_TextChanged write the Channel fields.
        /// </summary>
        private ParameterType_SoftServoB24CH Parameter;
        /// <summary>
        /// Counts TextChanged events that should update Parameter without sending. While it is
        /// nonzero, Text_PCH1_TextChanged decrements it instead of calling SendDataBulk.
        /// </summary>
        private byte IsLoad = 0;
        public ManShow_RC1_CN()
        {
            InitializeComponent();
            // The height is set after InitializeComponent, so it overrides whatever height the
            // designer set.
            this.Height = 594;
        }
        /// <summary>
        /// Switching AutoSize off is what lets the fixed 18-pixel heights take effect on these text
        /// boxes. Text_Index and Text_Delay are hidden, and the port list is filled with the port
        /// names present at load time.
        /// </summary>
        private void ManShow_RC1_Load(object sender, System.EventArgs e)
        {
            Text_BaudRate.AutoSize = false;
            Text_BaudRate.Height = 18;
            Text_ID.AutoSize = false;
            Text_ID.Height = 18;
            Text_PWM_Cycle.AutoSize = false;
            Text_PWM_Cycle.Height = 18;
            Text_PWM_Min.AutoSize = false;
            Text_PWM_Min.Height = 18;
            Text_PWM_Max.AutoSize = false;
            Text_PWM_Max.Height = 18;
            Text_Index.Visible = false;
            Text_Delay.AutoSize = false;
            Text_Delay.Height = 18;
            Text_Delay.Visible = false;
            SerialPort.Items.Clear();
            string[] PortNames = System.IO.Ports.SerialPort.GetPortNames();
            for (int i = 0; i < PortNames.Length; i++)
            {
                string port = PortNames[i];
                SerialPort.Items.Add(port);
            }
        }
        /// <summary>
        /// Clicking the list closes any open port and reloads the names. It also disables every
        /// command control, Button_Connect included, so a port must be picked again before anything
        /// can be sent.
        /// </summary>
        private void SerialPort_Click(object sender, System.EventArgs e)
        {
            if (com.IsOpen)
            {
                com.DiscardInBuffer();
                com.Close();
            }
            SerialPort.Items.Clear();
            string[] PortNames = System.IO.Ports.SerialPort.GetPortNames();
            for (int i = 0; i < PortNames.Length; i++)
            {
                string port = PortNames[i];
                SerialPort.Items.Add(port);
            }
            Button_Connect.Enabled = false;
            Button_Factory.Enabled = false;
            Button_EEPSAV.Enabled = false;
            Button_Action.Enabled = false;
            Button_ServoCDN.Enabled = false;
            Button_Send.Enabled = false;
            Button_SetID.Enabled = false;
            Button_Play.Enabled = false;
            HSB_BaudMode.Enabled = false;
            HSB_TransmitMode.Enabled = false;
            HSB_WriteMode.Enabled = false;
            HSB_SoftStart.Enabled = false;
            Text_PWM_Cycle.Enabled = false;
            Text_PWM_Min.Enabled = false;
            Text_PWM_Max.Enabled = false;
        }
        /// <summary>
        /// Opens the picked port at the baud rate typed in Text_BaudRate, as 8 data bits, no parity
        /// and one stop bit with 4096-byte buffers. Nothing happens if no port is picked or the
        /// rate is outside BaudRateMin..BaudRateMax. Non-numeric rate text makes Convert.ToInt32
        /// throw.
        /// </summary>
        private void SerialPort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (SerialPort.Text != string.Empty)
            {
                if (
                    System.Convert.ToInt32(Text_BaudRate.Text) >= BaudRateMin
                    && System.Convert.ToInt32(Text_BaudRate.Text) <= BaudRateMax
                    )
                {
                    if (com.IsOpen)
                    {
                        com.DiscardInBuffer();
                        com.Close();
                        FlagIsComOpen = 0;
                    }
                    com.PortName = SerialPort.Text;
                    com.BaudRate = System.Convert.ToInt32(Text_BaudRate.Text);
                    com.DataBits = 8;
                    com.Parity = System.IO.Ports.Parity.None;
                    com.StopBits = System.IO.Ports.StopBits.One;
                    com.ReadBufferSize = 4096;
                    com.WriteBufferSize = 4096;
                    try
                    {
                        com.Open();
                        // Spins until IsOpen is true, with no timeout.
                        while (!com.IsOpen)
                        {
                            //检查状态
                        }
                        com.DiscardInBuffer();
                        FlagIsComOpen = 1; // 置端口已打开标志位
                        Button_Connect.Enabled = true;
                    }
                    catch
                    {
                        Messages.Text = "串行端口“";
                        Messages.Text += SerialPort.Text;
                        Messages.Text += "”已被占用";
                        // Clearing the selection after a failed open shows that the port was not
                        // taken.
                        SerialPort.SelectedIndex = -1;
                    }
                    // The delays scale inversely with the baud rate, using integer division, plus
                    // a fixed 100 ms. At 9600 baud, 460800 / 9600 = 48 gives 148 ms; at 115200
                    // baud, 460800 / 115200 = 4 gives 104 ms. This runs even when the open failed,
                    // using the rate already assigned to com.
                    ReadDelay = (int)(9600 * 48 / com.BaudRate) + 100;
                    WriteDelay = (int)(9600 * 48 / com.BaudRate) + 100;
                    // After any pick, only Button_Connect can be enabled, and only by a successful
                    // open above. The other controls stay off until later code enables them.
                    Button_Factory.Enabled = false;
                    Button_EEPSAV.Enabled = false;
                    Button_Action.Enabled = false;
                    Button_ServoCDN.Enabled = false;
                    Button_Send.Enabled = false;
                    Button_SetID.Enabled = false;
                    Button_Play.Enabled = false;
                    HSB_BaudMode.Enabled = false;
                    HSB_TransmitMode.Enabled = false;
                    HSB_WriteMode.Enabled = false;
                    HSB_SoftStart.Enabled = false;
                    Text_PWM_Cycle.Enabled = false;
                    Text_PWM_Min.Enabled = false;
                    Text_PWM_Max.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Records where in the window the left button went down, as a negative offset that also
        /// includes the frame border and caption height. MouseMove adds this offset to the screen
        /// cursor position, so the clicked point stays under the cursor while the window is
        /// dragged.
        /// </summary>
        private void ManShow_RC1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                int yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }
        /// <summary>
        /// Moves the window only between a left-button MouseDown and the matching MouseUp.
        /// </summary>
        private void ManShow_RC1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }
        private void ManShow_RC1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }
        private void Button_Minimize_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "/button.wav"))
            {
                ButtonSound.Play();
            }
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }
        /// <summary>
        /// SoundPlayer.Play returns at once and plays in the background, so the 500 ms sleep gives
        /// the click sound time to play before the application exits.
        /// </summary>
        private void Button_Close_Click(object sender, System.EventArgs e)
        {
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "/button.wav"))
            {
                ButtonSound.Play();
                System.Threading.Thread.Sleep(500);
            }
            com.Close();
            Close();
            Dispose();
            Application.Exit();
        }
        /// <summary>
        /// Shows a new HomeForm first, then closes and disposes the port and this form. Only this
        /// window goes away, not the application.
        /// </summary>
        private void Button_Return_Click(object sender, System.EventArgs e)
        {
            HomeForm HomeForm = new HomeForm();
            HomeForm.Show();
            com.Close();
            com.Dispose();
            Close();
            Dispose();
        }
        /// <summary>
        /// Hovering focuses the channel's scroll bar and turns its backing panel white. MouseLeave
        /// moves focus to Banner and restores the green colour.
        /// </summary>
        private void VSB_PCH1_MouseEnter(object sender, System.EventArgs e)
        {
            VSB_PCH1.Focus();
            Back_PCH1.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH1_MouseLeave(object sender, System.EventArgs e)
        {
            Banner.Focus();
            Back_PCH1.BackColor = Color.FromArgb(85, 107, 47);
        }
        /// <summary>
        /// Writing the scroll value into Text_PCH1 raises Text_PCH1_TextChanged, which checks the
        /// value, stores it in Parameter and sends a bulk packet.
        /// </summary>
        private void VSB_PCH1_Scroll(object sender, ScrollEventArgs e)
        {
            Text_PCH1.ForeColor = Color.FromArgb(85, 107, 47);
            Text_PCH1.Text = System.Convert.ToString(VSB_PCH1.Value);
        }
        /// <summary>
        /// The text is set to StopValue first, and its TextChanged runs and may move the slider.
        /// Only then is the slider set to MidValue, so MidValue is where it ends up.
        /// </summary>
        private void Index_PCH1_Click(object sender, EventArgs e)
        {
            Text_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
            Text_PCH1.Text = System.Convert.ToString(StopValue);
            VSB_PCH1.Value = (int)MidValue;
        }
        /// <summary>
        /// Keeps Text_PCH1, VSB_PCH1 and Parameter.Channel1 in step and sends the new bulk packet.
        /// Text that is not all digits, does not fit a short, or is outside PosMin..PosMax is
        /// replaced by MidValue. Writing Text here raises this handler again, and that nested call
        /// runs to the end, including its send, before this call continues.
        /// </summary>
        private void Text_PCH1_TextChanged(object sender, System.EventArgs e)
        {
            if (!regex.IsMatch(Text_PCH1.Text) || !short.TryParse(Text_PCH1.Text, out _))
            {
                Text_PCH1.Text = System.Convert.ToString(MidValue);
            }
            else
            {
                if (System.Convert.ToInt16(Text_PCH1.Text) < PosMin
                    || System.Convert.ToInt16(Text_PCH1.Text) > PosMax
                    )
                {
                    Text_PCH1.Text = System.Convert.ToString(MidValue);
                }
                else
                {
                    VSB_PCH1.Value = System.Convert.ToInt16(Text_PCH1.Text);
                }
            }
            // The "0" prefix keeps Convert.ToInt16 from failing on empty text: "150" becomes
            // "0150", which parses as 150. Reaching PosMax turns the text red and returns the
            // slider to MidValue; any other value shows green.
            if (System.Convert.ToInt16("0" + Text_PCH1.Text) == PosMax)
            {
                Text_PCH1.ForeColor = Color.FromArgb(230, 0, 0);
                VSB_PCH1.Value = (int)MidValue;
            }
            else
            {
                Text_PCH1.ForeColor = Color.FromArgb(85, 107, 47);
            }
            // Convert.ToByte throws if the accepted text is above 255, so PosMin..PosMax must fit
            // a byte.
            Parameter.Channel1 = System.Convert.ToByte(Text_PCH1.Text);
            // A nonzero IsLoad swallows this one send and counts down by one; only once it reaches
            // 0 do edits reach the port.
            if (IsLoad != 0)
            {
                IsLoad--;
            }
            else
            {
                SendDataBulk();
            }
        }
        /// <summary>
        /// Same hover behaviour as channel 1, applied to the channel 2 scroll bar and backing
        /// panel.
        /// </summary>
        private void VSB_PCH2_MouseEnter(object sender, System.EventArgs e)
        {
            VSB_PCH2.Focus();
            Back_PCH2.BackColor = Color.FromArgb(255, 255, 255);
        }
        private void VSB_PCH2_MouseLeave(object sender, System.EventArgs e)
        {
            Banner.Focus();
            Back_PCH2.BackColor = Color.FromArgb(85, 107, 47);
        }
    }
}

/*
 * Talks to a USB wand by sending one command byte, optionally followed by parameter bytes, over a
 * bulk transfer, then reading back a reply whose length is looked up for that command. Execute is
 * the single path for every request: it builds the packet, writes it, and reads exactly
 * getResponseSize bytes, returning null when the write or read fails. The getters and setters wrap
 * Execute and decode replies with BitConverter in the host's byte order. UpdateState polls a
 * 123-byte state record and decodes it field by field into the public fields, which callers read
 * after a successful poll.
 */
namespace RENTELIO.CI110.Wand
{
    using System;
    using System.Linq;
    using System.Text;
    using RENTELIO.Common.USBStack;

    public class Device : USBDevice
    {
        /// <summary>
        /// Each value is sent as the first byte of a packet. The calibration codes 128 to 131 are
        /// 0x80 to 0x83, so they run on without a gap into the hex-numbered codes that start at
        /// 0x84.
        /// </summary>
        public enum ProtocolCommand : byte
        {
            HostProcessedButton = 15,

            // Calibration commands
            SavePARZero         = 128,
            SavePARSpan         = 129,
            StartCalibratingCompass = 130,
            DoneCalibratingCompass  = 131,

            SendState           = 255,

            UpdateSerialNumber  = 0x84,
            Reboot              = 0x85,
            SetMaximumPAR       = 0x86,
            SaveSettings        = 0x87,
            GetSettings         = 0x88,
            GetMaximumPAR       = 0x89,

            SetCameraOffsetX = 0x90,
            SetCameraOffsetY = 0x91,
            SetCameraResolution = 0x92,
            SetCameraLensType   = 0x93,
            GetCameraOffsetX    = 0x94,
            GetCameraOffsetY    = 0x95,
            GetCameraResolution = 0x96,
            GetCameraLensType   = 0x97,

            LoadDeployMode      = 0x98,
            GetVersion          = 0x99,
        }

        /// <summary>
        /// Of these fields, UpdateState writes all but Version, and it writes them only after a
        /// nonzero state reply.
        /// </summary>
        public bool TriggerState         = false;
        public float Longitude           = 0.0f;
        public float Latitude            = 0.0f;
        public float Altitude            = 0.0f;
        public int   Satellites          = 0;
        public bool  GPSFix              = false;
        public int   Bearing             = 0;
        /// <summary>
        /// Both arrays hold 24 entries, matching the two 24-step loops in UpdateState: the first
        /// holds scaled readings, the second the unscaled 16-bit values.
        /// </summary>
        public float[] PARSensors        = new float[24];
        public float[] PARSensorsRaw     = new float[24];
        public ushort SnapshotNumber     = 0;
        public Version Version           = new Version(0,0,0,0);

        public Device(string aVendorID, string aProductID) : base(aVendorID, aProductID)
        {

        }

        /// <summary>
        /// Gives the exact number of reply bytes to read after a command, and Execute sizes its
        /// buffer from it. For example, GetVersion gives 8 bytes, which is four 16-bit fields.
        /// SendState gives 123, which is the sum of the field widths decoded in UpdateState.
        /// </summary>
        public short getResponseSize(ProtocolCommand aCommand)
        {
            short lRetVal = 0;

            switch (aCommand)
            {
                // pars are ushort (16 bit ushorts)          
                case ProtocolCommand.GetMaximumPAR:   lRetVal = 2; break;

                // camera settings are int16
                case ProtocolCommand.GetCameraOffsetX:    lRetVal = 2; break;
                case ProtocolCommand.GetCameraOffsetY:    lRetVal = 2; break;

                case ProtocolCommand.GetCameraResolution:    lRetVal = 1; break;
                case ProtocolCommand.GetCameraLensType:    lRetVal = 1; break;

                case ProtocolCommand.StartCalibratingCompass:    lRetVal = 2; break;
                case ProtocolCommand.DoneCalibratingCompass:    lRetVal = 2; break;

                case ProtocolCommand.GetSettings:       lRetVal = 255; break;

                case ProtocolCommand.SendState: lRetVal = 123; break;

                case ProtocolCommand.UpdateSerialNumber: lRetVal = 0; break;
                case ProtocolCommand.GetVersion: lRetVal = 4 * 2; break;
                default: lRetVal = 0; break;
            }

            return (lRetVal);
        }

        private byte[] Execute(ProtocolCommand aCommand)
        {
            return Execute(aCommand, null);
        }
        /// <summary>
        /// Sends the packet, then reads the reply. A failed write returns null whatever the reply
        /// size, and a write with no expected reply returns an empty array. Callers that test only
        /// for null therefore succeed as soon as the write succeeds.
        /// </summary>
        private byte[] Execute(ProtocolCommand aCommand, byte[] aParameters)
        {
            byte[] lCommand = null;
            if (aParameters != null)
            {
                // Parameters are shifted up by one byte so that index 0 is free for the command
                // code. For example, SetCameraOffsetX with -2 on a little-endian host sends 0x90,
                // 0xFE, 0xFF.
                lCommand = new byte[(1+aParameters.Length)];
                Array.Copy(aParameters, 0, lCommand, 1, aParameters.Length);
            }
            else
            {
                lCommand = new byte[1];
            }

            lCommand[0] = (byte)aCommand;
           
            bool lSuccessfulWrite = SendBulk(lCommand);

            // The reply length comes only from getResponseSize. When it is 0, nothing is read and
            // an empty array is returned, so any command that expects data needs an entry there.
            // A failed write or a short read returns null, never a buffer of zeros.
            byte[] lBuffer = new byte[getResponseSize(aCommand)];

            if (lSuccessfulWrite && lBuffer.Length > 0 && !ReadBulk(ref lBuffer))
            {
               lBuffer = null;
            }

            return (lSuccessfulWrite ? lBuffer : null);
        }

        public bool UpdateSerialNumber(string aSerialNumber)
        {
            bool lRetVal = false;
            // The serial number goes out as its raw UTF-8 bytes right after the command byte, with
            // no length prefix or terminator. For example, "AB" is sent as 0x84, 0x41, 0x42.
            Execute(ProtocolCommand.UpdateSerialNumber, Encoding.UTF8.GetBytes(aSerialNumber));

            return (lRetVal);
        }

        public bool UpdateCameraOffsetX(short aOffsetX)
        {
            bool lRetVal = false;
            // The short is sent as two bytes. SetCameraOffsetX has no reply size, so the result
            // reflects only whether the write succeeded.
            lRetVal = (Execute(ProtocolCommand.SetCameraOffsetX, BitConverter.GetBytes(aOffsetX)) != null);

            return (lRetVal);
        }

        public bool UpdateCameraOffsetY(short aOffsetY)
        {
            bool lRetVal = false;
            lRetVal = (Execute(ProtocolCommand.SetCameraOffsetY, BitConverter.GetBytes(aOffsetY)) != null);

            return (lRetVal);
        }

        public bool LoadDeployMode()
        {
            // No reply is read for LoadDeployMode, so true means only that the command byte was
            // written.
            return (Execute(ProtocolCommand.LoadDeployMode) != null);
        }

        public bool UpdateCameraLensType(byte aLensType)
        {
            bool lRetVal = false;
            Execute(ProtocolCommand.SetCameraLensType, new byte[]{ aLensType });

            return (lRetVal);
        }

        public bool UpdateCameraResolution(byte aResolution)
        {
            bool lRetVal = false;
            Execute(ProtocolCommand.SetCameraResolution, new byte[]{ aResolution });

            return (lRetVal);
        }

        public bool GetCameraResolution(out byte aResolution)
        {
            bool lRetVal = false;
            byte[] lBuffer = Execute(ProtocolCommand.GetCameraResolution);

            lRetVal = (lBuffer != null);
            // The reply is one byte; when no reply arrives, the out value is 0.
            aResolution = lRetVal ? lBuffer[0] : (byte)0;
            return (lRetVal);
        }

        public bool GetCameraLensType(out byte aLensType)
        {
            bool lRetVal = false;
            byte[] lBuffer = Execute(ProtocolCommand.GetCameraLensType);

            lRetVal = (lBuffer != null);
            aLensType = lRetVal ? lBuffer[0] : (byte)0;

            return (lRetVal);
        }

        public bool GetPARMax(out ushort aPARMax)
        {
            bool lRetVal = false;

            byte[] lBuffer = Execute(ProtocolCommand.GetMaximumPAR);

            lRetVal = (lBuffer != null);
            // The same command serves GetMaximumPAR, but here any reply, including 0, counts as
            // success.
            aPARMax = lRetVal ? BitConverter.ToUInt16(lBuffer, 0) : (ushort)0;

            return (lRetVal);
        }

        public bool StartCalibratingCompass()
        {
            bool lRetVal = false;
            byte[] lBuffer = Execute(ProtocolCommand.StartCalibratingCompass);

            // The device confirms the compass command by echoing 12345. Any other value, or no
            // reply, returns false.
            lRetVal = (lBuffer != null && BitConverter.ToUInt16(lBuffer, 0) == 12345);    // checking bytes are the confirmation
            return (lRetVal);
        }
      
        public bool StopCalibratingCompass()
        {
            bool lRetVal = false;
            byte[] lBuffer = Execute(ProtocolCommand.DoneCalibratingCompass);

            // StopCalibratingCompass uses the same 12345 echo check as StartCalibratingCompass.
            lRetVal = (lBuffer != null && BitConverter.ToUInt16(lBuffer, 0) == 12345);    // checking bytes are the confirmation
            return (lRetVal);
        }

        public bool GetVersion(out Version aVersion)
        {
            bool lRetVal = false;
            byte[] lBuffer = Execute(ProtocolCommand.GetVersion);

            // Without a reply the version is 0.0.0.0, the version of no wand.
            if (lBuffer == null)
            {
                aVersion = new Version(0, 0, 0, 0);
                return (lRetVal);
            }

            // Each 16-bit field is read as signed and then cast back, so the bit pattern is kept.
            // For example, the bytes 0xFF 0xFF give -1, which becomes 65535.
            ushort lMajor = (ushort)BitConverter.ToInt16(lBuffer, 0 * 2);
            ushort lMinor = (ushort)BitConverter.ToInt16(lBuffer, 1 * 2);
            ushort lBuild = (ushort)BitConverter.ToInt16(lBuffer, 2 * 2);
            ushort lRevision = (ushort)BitConverter.ToInt16(lBuffer, 3 * 2);

            aVersion= new Version(lMajor, lMinor, lBuild, lRevision);
            lRetVal = true;

            return (lRetVal);
        }

        public bool GetCameraOffsetX(out short aOffsetX)
        {
            bool lRetVal = false;
            byte[] lBuffer = Execute(ProtocolCommand.GetCameraOffsetX);

            lRetVal = (lBuffer != null);
            aOffsetX = lRetVal ? BitConverter.ToInt16(lBuffer, 0) : (short)0;
                                                         
            return (lRetVal);
        }

        public bool GetCameraOffsetY(out short aOffsetY)
        {
            bool lRetVal = false;
            byte[] lBuffer = Execute(ProtocolCommand.GetCameraOffsetY);

            lRetVal = (lBuffer != null);
            aOffsetY = lRetVal ? BitConverter.ToInt16(lBuffer, 0) : (short)0;

            return (lRetVal);
        }

        public bool Reboot()
        {
            bool lRetVal = false;


            Execute(ProtocolCommand.Reboot);
           

            

            return lRetVal;
        }

        public bool SetPARMax(ushort aMaxPAR)
        {
            bool lRetVal = false;

            // The ushort goes out as two bytes in host order, right after the command byte.
            Execute(ProtocolCommand.SetMaximumPAR, BitConverter.GetBytes(aMaxPAR));

            return lRetVal;
        }

        public bool SetSpanPAR()
        {
            bool lRetVal = false;
            
            Execute(ProtocolCommand.SavePARSpan);

            return (lRetVal);
        }

        public bool SetZeroPAR()
        {
            bool lRetVal = false;

            Execute(ProtocolCommand.SavePARZero);

            return (lRetVal);
        }


        
        public bool ResetTrigger()
        {
            bool lRetVal = false;

            // Sending HostProcessedButton tells the device the host has handled the button press.
            // No reply is read.
            Execute(ProtocolCommand.HostProcessedButton);

            return (lRetVal);
        }

        public bool GetMaximumPAR(out ushort aPAR)
        {
            bool lRetVal = false;
            byte[] lBuffer = Execute(ProtocolCommand.GetMaximumPAR);

            aPAR = (lBuffer != null) ? BitConverter.ToUInt16(lBuffer, 0) : (ushort)0;

            // A maximum of 0, or no reply, is reported as failure.
            lRetVal = (aPAR > 0);

            return (lRetVal);
        }

        public bool UpdateState()
        {
            bool lRetVal = false;

            byte[] lBuffer = Execute(ProtocolCommand.SendState);

            // No reply or an all-zero reply is treated as no state. It returns false and leaves
            // every public field at its previous value.
            if (lBuffer == null || lBuffer.All(x => x == 0))
            {
                return lRetVal;
            }

            int lOffset = 0;

            // Byte 0 is the trigger flag. Only 0xFF counts as set, and any other value clears
            // TriggerState.
            TriggerState = (lBuffer[lOffset] == 0xFF);
            ++lOffset;

            int lBearing = BitConverter.ToUInt16(lBuffer, lOffset);
            lOffset += 2;
            // The raw bearing is shifted down by 540 and folded into range. For example, a raw 600
            // becomes 60. A raw 100 becomes -440, then 440 after negation, then 80 after the
            // second modulo. A raw 1000 becomes 460, then 100. A result of exactly 360 is kept as
            // 360.
            lBearing = (lBearing - 180) - 360;


            if (lBearing > 360)
            {
                lBearing = lBearing % 360;
            }
            else if (lBearing < 0)
            {
                lBearing = lBearing * -1;
            }

            if (lBearing > 360)
            {
                lBearing = lBearing % 360;
            }

            Bearing = lBearing;

            // Longitude is read from bytes 3 to 6 and Latitude from bytes 7 to 10, each as a
            // 4-byte float.
            Longitude = BitConverter.ToSingle(lBuffer, lOffset);
            lOffset += 4;

            Latitude = BitConverter.ToSingle(lBuffer, lOffset);
            lOffset += 4;

            // Altitude is a signed 32-bit integer in hundredths, divided by 100 after decoding, so
            // 12345 decodes to 123.45.
            Altitude = (float)BitConverter.ToInt32(lBuffer, lOffset) / 100; // fix-point to float
            lOffset += 4;

            // Satellites is taken from byte 15, and the GPS fix from byte 16, where only 0xFF
            // counts as a fix.
            Satellites = lBuffer[lOffset];
            ++lOffset;

            GPSFix = lBuffer[lOffset] == 0xFF;
            ++lOffset;

            // Bytes 17 to 24 are an 8-byte value read into a local; the offset moves past them to
            // the PAR block at byte 25.
            long lTime = BitConverter.ToInt64(lBuffer, lOffset);
            lOffset += 8;


            // The scaled readings are read from bytes 25 to 72, two bytes each, and divided by 10,
            // so a raw 1234 becomes 123.4.
            for (int i = 0; i < 24; ++i)
            {
                PARSensors[i] = (float)BitConverter.ToUInt16(lBuffer, lOffset) / 10; // because it only support 10bit, alternatively it could be 1024
                lOffset += 2;
            }

            // The unscaled readings are read from bytes 73 to 120 and stored as they are.
            for (int i = 0; i < 24; ++i)
            {
                PARSensorsRaw[i] = BitConverter.ToUInt16(lBuffer, lOffset);
                lOffset += 2;
            }



            // The snapshot counter fills the last two bytes, 121 and 122, which brings the total
            // to the 123 that getResponseSize gives for SendState.
            SnapshotNumber = BitConverter.ToUInt16(lBuffer, lOffset);
            lOffset += 2;


            lRetVal = true;
            return lRetVal;
        }
    }
}

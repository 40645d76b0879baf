using System;
using System.Collections.Generic;
using System.Linq;
using RENTELIO.CI110.Wand;
using Xunit;

namespace RENTELIO.CI110.Tests
{
    /// <summary>
    /// 003's Device over the real 002 USB code, talking to the wand stand-in.
    /// </summary>
    public class WandDeviceTests : IDisposable
    {
        /// <summary>
        /// The default wand state, one key per line, with no trigger presses, a GPS fix and a
        /// single PAR value; tests swap single entries with Replace, so the replaced text must
        /// match this string exactly.
        /// </summary>
        private const string State = "serial=CI110-4711\nfirmware=2.3.4.5\npresses=0\nbearing=90\nlongitude=-122.5\nlatitude=45.25\naltitude=123.45\nsatellites=7\nfix=1\npar=100\n";
        private Device mDevice;

        /// <summary>
        /// The program's own wand, if a test started it, stops polling while these tests talk to
        /// the wand stand-in.
        /// </summary>
        public WandDeviceTests()
        {
            RENTELIO.CI110.App.Devices.WandMonitor.UpdateState = false;
        }

        /// <summary>
        /// Attach comes first so the Device finds the wand as soon as it is built; keeping it in
        /// mDevice lets Dispose release it.
        /// </summary>
        private Device Open(string aState)
        {
            WandStandIn.Attach(aState);
            mDevice = new Device("DEAD", "0110");
            return mDevice;
        }

        public void Dispose()
        {
            if (mDevice != null)
            {
                mDevice.Dispose();
            }
            WandStandIn.Detach();
            RENTELIO.CI110.App.Devices.WandMonitor.UpdateState = true;
        }

        [Fact]
        public void PlugAndUnplugReachStatusChanged()
        {
            // Detaching before the Device exists makes it start unattached, so both transitions
            // are seen.
            WandStandIn.Detach();
            mDevice = new Device("DEAD", "0110");
            List<bool> lEvents = new List<bool>();
            // Each status change is recorded under a lock; after an attach and a detach the list
            // must hold exactly true, then false.
            mDevice.StatusChanged += a => { lock (lEvents) lEvents.Add(a); };
            Assert.False(mDevice.Attached);

            WandStandIn.Attach(State);
            Assert.True(WandStandIn.WaitFor(() => mDevice.Attached));
            Assert.Equal("CI110-4711", mDevice.SerialNumber);
            Assert.True(mDevice.UpdateState());

            WandStandIn.Detach();
            Assert.True(WandStandIn.WaitFor(() => !mDevice.Attached));
            Assert.Equal(new[] { true, false }, lEvents);
            Assert.False(mDevice.UpdateState());
        }

        [Fact]
        public void UpdateStateDecodesTheStatePacket()
        {
            // The PAR readings are i × 10.5 for i from 1 to 24, formatted with the invariant
            // culture so the decimal point is a dot: 10.5, 21, and so on up to 252.
            Device lDevice = Open(State.Replace("par=100", "par=" + string.Join(",", Enumerable.Range(1, 24).Select(i => (i * 10.5).ToString(System.Globalization.CultureInfo.InvariantCulture)))));
            Assert.True(lDevice.Attached);

            Assert.True(lDevice.UpdateState());
            Assert.Equal(90, lDevice.Bearing);
            Assert.Equal(-122.5f, lDevice.Longitude);
            Assert.Equal(45.25f, lDevice.Latitude);
            Assert.Equal(123.45f, lDevice.Altitude, 2);
            Assert.Equal(7, lDevice.Satellites);
            Assert.True(lDevice.GPSFix);
            Assert.False(lDevice.TriggerState);
            // PARSensors keeps the fraction, while the raw values are whole: 10.5 reads back raw
            // as 11, and 252 as 252.
            Assert.Equal(10.5f, lDevice.PARSensors[0], 1);
            Assert.Equal(252f, lDevice.PARSensors[23], 1);
            Assert.Equal(11f, lDevice.PARSensorsRaw[0]);
            Assert.Equal(252f, lDevice.PARSensorsRaw[23]);
        }

        [Fact]
        public void AltitudeIsDecodedFromHundredthsAlsoBelowSeaLevel()
        {
            // A negative altitude checks that the decoding keeps the sign; the comparison allows
            // two decimals.
            Device lDevice = Open(State.Replace("altitude=123.45", "altitude=-27.5"));

            Assert.True(lDevice.UpdateState());
            Assert.Equal(-27.5f, lDevice.Altitude, 2);
        }

        [Fact]
        public void ShortReadsAndFailedWritesAreReportedAsFailures()
        {
            Device lDevice = Open(State);

            // GetMaximumPAR is answered with 2 bytes, so a read of 8 falls short, and the next
            // read finds nothing at all.
            byte[] lReply = new byte[8];
            Assert.True(lDevice.SendBulk(new byte[] { (byte)Device.ProtocolCommand.GetMaximumPAR }));
            Assert.False(lDevice.ReadBulk(ref lReply));
            Assert.False(lDevice.ReadBulk(ref lReply));

            short lOffset;
            // After the failed reads, the device still answers a normal write and read.
            Assert.True(lDevice.UpdateCameraOffsetX(12));
            Assert.True(lDevice.GetCameraOffsetX(out lOffset));
            Assert.Equal(12, lOffset);

            // With the state file removed, the same write and read must both return false.
            WandStandIn.Detach();
            Assert.False(lDevice.UpdateCameraOffsetX(12));
            Assert.False(lDevice.GetCameraOffsetX(out lOffset));
        }

        [Fact]
        public void CommandsAreAnsweredAndWrittenValuesReadBack()
        {
            Device lDevice = Open(State);

            Version lVersion;
            lDevice.GetVersion(out lVersion);
            Assert.Equal(new Version(2, 3, 4, 5), lVersion);

            short lOffset;
            // A negative offset checks that the signed short survives the round trip.
            lDevice.UpdateCameraOffsetX(-37);
            lDevice.GetCameraOffsetX(out lOffset);
            Assert.Equal(-37, lOffset);

            ushort lMaxPAR;
            // 17320 is written and read back as an unsigned short.
            lDevice.SetPARMax(17320);
            Assert.True(lDevice.GetMaximumPAR(out lMaxPAR));
            Assert.Equal(17320, lMaxPAR);

            Assert.True(lDevice.StartCalibratingCompass());
            Assert.True(lDevice.StopCalibratingCompass());
        }

        [Fact]
        public void ResetTriggerClearsAPress()
        {
            Device lDevice = Open(State);
            lDevice.UpdateState();
            Assert.False(lDevice.TriggerState);

            // Rewriting the file while the device stays open simulates a trigger press between two
            // polls.
            WandStandIn.Attach(State.Replace("presses=0", "presses=1"));
            lDevice.UpdateState();
            Assert.True(lDevice.TriggerState);
            Assert.Equal(1, lDevice.SnapshotNumber);

            // ResetTrigger clears the press even though the file still says presses=1.
            lDevice.ResetTrigger();
            lDevice.UpdateState();
            Assert.False(lDevice.TriggerState);
        }
    }
}

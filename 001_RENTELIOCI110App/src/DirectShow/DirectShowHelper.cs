/*
 * Wraps one shared DirectShow capture graph, held in the static DirectShowSampleGrabber, behind
 * static methods the rest of the program calls. InitCamera picks the first video input whose name
 * matches one of three substrings and builds the graph. Release disposes the graph, so InitCamera
 * must run before the other members and again after any Release. The ChangeProperty overloads turn
 * camera settings from Program.CurrentMeasurement, given as fractions of 0 to 1, into device
 * values, and UpdateAllProperties applies them while the graph is paused. getImage asks the
 * grabber for one frame, copies it into a bitmap and draws it, flipped on both axes, into a reused
 * 640×480 LastSavedBitmap, while the Enabled flag also switches the wand monitor.
 */
using System;
using System.Windows.Forms;
using DirectShowLib;
using System.Runtime.InteropServices;
using RENTELIO.CI110.App.Utils;
using System.Drawing;
using System.Threading;
using System.Drawing.Imaging;
using RENTELIO.CI110.App.Devices;

namespace RENTELIO.CI110.App.DirectShow
{
    public class DirectShowHelper
    {
        public delegate void FrameChangedEvent(Bitmap aFrame);

        public bool Paused = true;

        /// <summary>
        /// The one graph every static member works on. It is null until InitCamera finds a device,
        /// and null again after Release. Most members dereference it without a null check; Pause,
        /// Stop, Run and the property methods catch the resulting exception and only log it.
        /// </summary>
        public static VideoSampleGrabber DirectShowSampleGrabber = null;
        /// <summary>
        /// Backing value of Enabled; it is written through the property so that the wand monitor
        /// follows it.
        /// </summary>
        private static bool mEnabled = false;
        /// <summary>
        /// Last pointer returned by the grabber's GetImagePointer; IntPtr.Zero means the last grab
        /// failed or no grab has happened yet.
        /// </summary>
        private static IntPtr m_VideoPtr = IntPtr.Zero;
        public static Bitmap LastSavedBitmap = null; //used if new image not available
        /// <summary>
        /// Scratch bitmap, created and disposed within each successful getImage call.
        /// </summary>
        private static Bitmap cameraImageBuffer=null;

        /// <summary>
        /// Number of consecutive getImage calls that got no frame; a successful grab sets it back
        /// to 0.
        /// </summary>
        public static int ErrorCount=0;
        public static ManualResetEvent doneAbortingFrameGrabber = new ManualResetEvent(false);
        public static bool ignoreForASecond = false;

        /// <summary>
        /// Unlike Pause, Stop and Run, this method and HideVideoWindow have no try block. A null
        /// grabber, or a failing HRESULT turned into an exception by DsError, therefore reaches the
        /// caller.
        /// </summary>
        public static void ShowVideoWindow()
        {
            IVideoWindow videowin = DirectShowSampleGrabber.m_VideoGraph as IVideoWindow;

            int hr = videowin.put_Visible(OABool.True);
            DsError.ThrowExceptionForHR(hr);

            videowin = null;
        }

        public static void HideVideoWindow()
        {
            IVideoWindow videowin = DirectShowSampleGrabber.m_VideoGraph as IVideoWindow;

            int hr = videowin.put_Visible(OABool.False);
            DsError.ThrowExceptionForHR(hr);

            videowin = null;
        }

        /// <summary>
        /// ColorEnable is written first and a failure there is ignored. The other settings are
        /// applied with the graph paused, and Run is called at the end whatever state the graph was
        /// in before.
        /// </summary>
        public static void UpdateAllProperties()
        {
            //https://msdn.microsoft.com/en-us/library/windows/desktop/dd317570(v=vs.85).aspx
            try
            {
                if (Program.CurrentMeasurement.CameraSettings.ColorEnabled)
                {
                    DirectShowSampleGrabber.m_VideoEnhancements.Set(VideoProcAmpProperty.ColorEnable, 1, VideoProcAmpFlags.Manual);
                }
                else
                {
                    DirectShowSampleGrabber.m_VideoEnhancements.Set(VideoProcAmpProperty.ColorEnable, 0, VideoProcAmpFlags.Manual);
                }
            }
            catch (Exception)
            {
                //https://social.msdn.microsoft.com/Forums/en-US/3098e92c-2791-4fe4-9ce9-177c39583fc2/supporting-colorenable-in-directshow?forum=windowsdirectshowdevelopment
                //Photogenic cameras do not support this setting according to microsoft
            }

            IMediaControl mediaCtrl = DirectShowSampleGrabber.m_VideoGraph as IMediaControl;
            mediaCtrl.Pause();

            ChangeProperty(CameraControlProperty.Exposure, Program.CurrentMeasurement.CameraSettings.Exposure);
            ChangeProperty(VideoProcAmpProperty.Sharpness, Program.CurrentMeasurement.CameraSettings.Sharpness);
            ChangeProperty(VideoProcAmpProperty.Saturation, Program.CurrentMeasurement.CameraSettings.Saturation);
            ChangeProperty(VideoProcAmpProperty.Gain, Program.CurrentMeasurement.CameraSettings.Gain);
            ChangeProperty(VideoProcAmpProperty.Contrast, Program.CurrentMeasurement.CameraSettings.Contrast);
            ChangeProperty(VideoProcAmpProperty.Brightness, Program.CurrentMeasurement.CameraSettings.Brightness);
            ChangeProperty(VideoProcAmpProperty.Hue, Program.CurrentMeasurement.CameraSettings.Hue);
            // A fraction of 1 makes ChangeProperty compute plMax, the top of the device's range,
            // for backlight compensation.
            ChangeProperty(VideoProcAmpProperty.BacklightCompensation, 1);

            mediaCtrl.Run();
        }

        public static void Pause()
        {
            // Any failure, including a null grabber, is only written to the console.
            try
            {
                IMediaControl mediaCtrl = DirectShowSampleGrabber.m_VideoGraph as IMediaControl;
                mediaCtrl.Pause();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public static void Stop()
        {
            try
            {
                IMediaControl mediaCtrl = DirectShowSampleGrabber.m_VideoGraph as IMediaControl;
                mediaCtrl.Stop();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public static void Run()
        {
            try
            {
                IMediaControl mediaCtrl = DirectShowSampleGrabber.m_VideoGraph as IMediaControl;

                // Enabled is set before Run, so the wand monitor is switched on even if Run then
                // throws.
                Enabled = true;
                mediaCtrl.Run();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }


        /// <summary>
        /// Reads the range and the current value through m_CameraControl. It returns 0 when the
        /// grabber has no m_VideoControl or when a call throws.
        /// </summary>
        public static float GetProperty(CameraControlProperty aProperty)
        {

            float ret = 0;
            try
            {
                if (DirectShowSampleGrabber.m_VideoControl != null)
                {
                    int plMin;
                    int plMax;
                    int plSteppingDelta;
                    int plDefault;
                    CameraControlFlags pControlFlag;
                    int hr = DirectShowSampleGrabber.m_CameraControl.GetRange(aProperty, out plMin, out plMax, out plSteppingDelta, out plDefault, out pControlFlag);
                    int plValue;
                    hr = DirectShowSampleGrabber.m_CameraControl.Get(aProperty, out plValue, out pControlFlag);
                    // The setting as a fraction of the range, the form ChangeProperty takes. For
                    // example, min -11, max -2 and a setting of -6 give 5 / 9 = 0.56.
                    ret = (float)(plValue - plMin) / (plMax - plMin);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Maps a fraction of the device range to an IAMVideoProcAmp value and writes it. Fractions
        /// above 1 are clamped to 1; fractions below 0 are passed on unchanged.
        /// </summary>
        public static void ChangeProperty(VideoProcAmpProperty aProperty, float aPercentage)
        {
            try
            {
                if (DirectShowSampleGrabber.m_VideoControl != null)
                {
                    if (aPercentage > 1)
                    {
                        aPercentage = 1;
                    }
                    int plMin;
                    int plMax;
                    int plSteppingDelta;
                    int plDefault;
                    VideoProcAmpFlags pControlFlag;
                    int hr = DirectShowSampleGrabber.m_VideoEnhancements.GetRange(aProperty, out plMin, out plMax, out plSteppingDelta, out plDefault, out pControlFlag);
                    int value = 0;
                    // For a range that starts below zero the span is |max| + |min|: min −64, max
                    // 64 and 0.5 give 128 × 0.5 − 64 = 0. Otherwise the span is max − min: min 0,
                    // max 255 and 0.5 give 127.5, truncated to 127.
                    if (plMin < 0)
                    {
                        value = (int)((Math.Abs(plMax) + Math.Abs(plMin)) * aPercentage + plMin);
                    }
                    else
                    {
                        value = (int)((Math.Abs(plMax) - Math.Abs(plMin)) * aPercentage + plMin);
                    }

                    //hack to prevent camera crash
                    if (aProperty == VideoProcAmpProperty.BacklightCompensation)
                    {
                        // Brightness is written with VideoProcAmpFlags.None, the six other listed
                        // properties with Manual, and any property not listed with Auto.
                        DirectShowSampleGrabber.m_VideoEnhancements.Set(aProperty, value, VideoProcAmpFlags.Manual);
                    }
                    else if (aProperty == VideoProcAmpProperty.Sharpness)
                    {
                        DirectShowSampleGrabber.m_VideoEnhancements.Set(aProperty, value, VideoProcAmpFlags.Manual);
                    }
                    else if (aProperty == VideoProcAmpProperty.Saturation)
                    {
                        DirectShowSampleGrabber.m_VideoEnhancements.Set(aProperty, value, VideoProcAmpFlags.Manual);
                    }
                    else if (aProperty == VideoProcAmpProperty.Hue)
                    {
                        DirectShowSampleGrabber.m_VideoEnhancements.Set(aProperty, value, VideoProcAmpFlags.Manual);
                    }
                    else if (aProperty == VideoProcAmpProperty.Gain)
                    {
                        DirectShowSampleGrabber.m_VideoEnhancements.Set(aProperty, value, VideoProcAmpFlags.Manual);
                    }
                    else if (aProperty == VideoProcAmpProperty.Contrast)
                    {
                        DirectShowSampleGrabber.m_VideoEnhancements.Set(aProperty, value, VideoProcAmpFlags.Manual);
                    }
                    else if (aProperty == VideoProcAmpProperty.Brightness)
                    {
                        DirectShowSampleGrabber.m_VideoEnhancements.Set(aProperty, value, VideoProcAmpFlags.None);
                    }
                    else
                    {
                        DirectShowSampleGrabber.m_VideoEnhancements.Set(aProperty, value, VideoProcAmpFlags.Auto);
                    }

                }
            }
            catch (Exception e)
            {
                LogUtil.Write(LogUtil.RecordType.Error, "ChangeProperty", e.ToString());
            }
        }
        public static int GetPropertyValue(CameraControlProperty aProperty)
        {
            int value = 0;
            try
            {
                if (DirectShowSampleGrabber.m_VideoControl != null)
                {
                    CameraControlFlags pControlFlag;
                    DirectShowSampleGrabber.m_CameraControl.Get(aProperty, out value, out pControlFlag);        
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return value;
        }

        public static void ChangeProperty(CameraControlProperty aProperty, float aPercentage)
        {
            try
            {
                // Only Exposure is acted on; for any other CameraControlProperty the range is read
                // and nothing is written.
                if (DirectShowSampleGrabber.m_VideoControl != null)
                {
                    if (aPercentage > 1)
                    {
                        aPercentage = 1;
                    }
                    int plMin;
                    int plMax;
                    int plSteppingDelta;
                    int plDefault;
                    CameraControlFlags pControlFlag;
                    int hr = DirectShowSampleGrabber.m_CameraControl.GetRange(aProperty, out plMin, out plMax, out plSteppingDelta, out plDefault, out pControlFlag);

                    if (aProperty == DirectShowLib.CameraControlProperty.Exposure)
                    {
                        // In automatic mode the device is first set to its maximum in manual mode
                        // and then switched to Auto, so aPercentage is not used.
                        if (Program.CurrentMeasurement.CameraSettings.Exposure_Automatic)
                        {
                            hr = DirectShowSampleGrabber.m_CameraControl.Set(aProperty, plMax, CameraControlFlags.Manual);
                            hr = DirectShowSampleGrabber.m_CameraControl.Set(aProperty, 0, CameraControlFlags.Auto); //force automatic exposure
                        }
                        else
                        {
                            // A fraction of 0 gives plMin, and 1 gives plMax when plMin is
                            // negative. For example, min −11, max −2 and 1/3 give 9 × 1/3 − 11 =
                            // −8.
                            hr = DirectShowSampleGrabber.m_CameraControl.Set(aProperty, (int)((Math.Abs(plMin) + plMax) * aPercentage + plMin), CameraControlFlags.Manual);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        
        /// <summary>
        /// enable or disable the camera
        /// this also enables or disables the wand
        /// </summary>
        public static bool Enabled
        {
            get
            {
                return mEnabled;
            }
            set
            {
                // Writing the value also passes it to WandMonitor.Enabled.
                mEnabled = value;
                WandMonitor.Enabled = value;

            }
        }

        /// <summary>
        /// find the video device number
        /// </summary>
        /// <returns>
        /// integer of the device number, or -1 if not found
        /// </returns>
        public static int GetVideoDeviceNumber()
        {
            // The result stays −1 when no device matches. It indexes the GetDevicesOfCat list, and
            // InitCamera uses it on a fresh enumeration, so both calls must list the devices in
            // the same order.
            int ret = -1;
            DsDevice[] devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            for (int i = 0; i < devices.Length; i++)
            {
                try
                {
                    // The first device whose name contains any of the three substrings is chosen;
                    // a device whose Name throws is skipped.
                    if (devices[i].Name.Contains("Venus") || devices[i].Name.Contains("Vimicro") || devices[i].Name.Contains("USB Video Device"))
                    {
                        ret = i;
                        break;
                    }
                }
                catch (Exception) { }
            }
            return ret;
        }

        /// <summary>
        /// initialize the camera
        /// </summary>
        /// <param name="aReload">
        /// If True, forces a reload of the camera
        /// </param>
        /// <returns>
        /// returns True if the camera is found and initilized, False otherwise
        /// </returns>
        public static bool InitCamera(bool aReload, Control aPreviewPic)
        {
            // An existing grabber that is not to be reloaded is an initialized camera; otherwise
            // Enabled stays false, and so does the wand, unless a graph is built in this call.
            Enabled = DirectShowSampleGrabber != null && !aReload;
            int vidCap = 0;
            int audCap = 0;
            try
            {
                //create camera from mic and vid suorces if we have not done this
                //already
                if (DirectShowSampleGrabber == null || aReload)
                {
                    // On reload the old graph is disposed before a new one is built. If no device
                    // is found after that, DirectShowSampleGrabber stays null and Enabled stays
                    // false.
                    if (aReload && DirectShowSampleGrabber != null)
                    {
                        DirectShowSampleGrabber.Dispose();
                        DirectShowSampleGrabber = null;
                    }

                    //get our device
                    int deviceID = GetVideoDeviceNumber();
                    if (deviceID != -1)
                    {
                        DsDevice[] devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
                        DirectShowSampleGrabber = new VideoSampleGrabber(devices[deviceID], null, Camera.Resolution.Width, Camera.Resolution.Height, 24, aPreviewPic);
                        Enabled = true;
                    }
                }
                
                if(Enabled)
                {
                    // The button is only switched on here; a false result leaves it as it was.
                    Program.MainForm.tpMeasurement.EnableButton = true;
                }
            }
            catch (Exception e)
            {
                // Any failure, such as the graph build throwing on a bad HRESULT, goes on to the
                // caller.
                throw e;
            }
            return Enabled;
        }
        /// <summary>
        /// Returns null without a grabber. Otherwise it returns LastSavedBitmap, the same object on
        /// every call, which each successful grab overwrites in place. A failed grab returns the
        /// previous frame unchanged, or null if no grab has ever succeeded.
        /// </summary>
        public static Bitmap getImage()
        {
            try
            {
                if (DirectShowSampleGrabber == null)
                {
                    return null;
                }

                long ticks;
                long startTime;
                TimeSpan ts;
                // The time taken by the blocking grab, which can last up to the grabber's
                // 10-second wait, goes to the info log.
                startTime = DateTime.Now.Ticks;
                
                m_VideoPtr = DirectShowSampleGrabber.GetImagePointer();

                ticks = DateTime.Now.Ticks - startTime;
                ts = new TimeSpan(ticks);
                LogUtil.Write(LogUtil.RecordType.Info, "getImage()", "Image received from camera in " + ts.TotalMilliseconds + "ms");


                // A zero pointer is the grabber's result after a timeout or an error.
                if (m_VideoPtr == IntPtr.Zero)
                {
                    ErrorCount++;
                }
                else
                {
                    ErrorCount = 0;
                    // The grabber's rows are copied into a bitmap of its own: libgdiplus (Mono)
                    // misreads a 24-bit Bitmap made over the caller's memory.
                    cameraImageBuffer = new Bitmap(Camera.Resolution.Width, Camera.Resolution.Height, PixelFormat.Format24bppRgb);
                    BitmapData lData = cameraImageBuffer.LockBits(new Rectangle(0, 0, Camera.Resolution.Width, Camera.Resolution.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                    // Rows are copied one at a time because the locked bitmap's stride can differ
                    // from the grabber's. At a width of 640 and 24 bits each copy moves 640 × 3 =
                    // 1920 bytes into a row of lData.Stride bytes.
                    for (int y = 0; y < Camera.Resolution.Height; y++)
                    {
                        Win32Util.CopyMemory(lData.Scan0 + y * lData.Stride, m_VideoPtr + y * DirectShowSampleGrabber.VideoStillImageStride, DirectShowSampleGrabber.VideoStillImageStride);
                    }
                    cameraImageBuffer.UnlockBits(lData);
                    if (LastSavedBitmap == null)
                    {
                        LastSavedBitmap = new Bitmap(640, 480, PixelFormat.Format24bppRgb);
                    }

                    //correct orientation
                    //this ensures that the image is the right size on the screen
                    Graphics gfx = Graphics.FromImage(LastSavedBitmap);
                    // Translating by (640, 480) and scaling by (−1, −1) maps (x, y) to (640 − x,
                    // 480 − y). This flips both axes, so the source's top-left corner lands at the
                    // bottom-right, and the vertical flip undoes the bottom-up row order of an RGB
                    // DIB. The frame is scaled to 640×480 whatever Camera.Resolution is.
                    gfx.TranslateTransform(640, 480);
                    gfx.ScaleTransform(-1, -1);
                    gfx.DrawImage(cameraImageBuffer, 0, 0, 640, 480);
                    gfx.Dispose();
                    cameraImageBuffer.Dispose();
                }
            }
            catch (Exception e)
            {
                LogUtil.Write(LogUtil.RecordType.Error, "getImage()", e.ToString());
            }
            return LastSavedBitmap;
        }


       

        /// <summary>
        /// release the camera
        /// </summary>
        public static void Release()
        {
            try
            {
                // Enabled goes false first, which also turns the wand monitor off. An exception
                // there is ignored so that the graph is still released.
                DirectShowHelper.Enabled = false;
            }
            catch { }
            

            if (DirectShowSampleGrabber != null)
            {
                // Set to null, so a later InitCamera builds a new graph.
                DirectShowSampleGrabber.Dispose();
                DirectShowSampleGrabber = null;
            }

            // The pointer is reset to zero so that a second Release does not free it again.
            if (m_VideoPtr != IntPtr.Zero)
            {
                try
                {
                    // m_VideoPtr is the same buffer the grabber owns and reuses.
                    Marshal.FreeCoTaskMem(m_VideoPtr);
                    m_VideoPtr = IntPtr.Zero;
                }
                catch { }
            }
        }

        #region Events
        public static event FrameChangedEvent OnFrameChangedEvent;

        /// <summary>
        /// Calls the subscribed handlers with the given bitmap; with no subscribers nothing
        /// happens.
        /// </summary>
        private static void RaiseFrameChangedEvent(Bitmap aBitmap)
        {
            if (OnFrameChangedEvent != null)
            {
                OnFrameChangedEvent(aBitmap);
            }
        }
        #endregion
    }
}

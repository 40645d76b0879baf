/*
 * Wraps DirectShowHelper in static methods that track a CameraState and build placeholder and
 * thumbnail bitmaps. Start either resumes an existing sample grabber graph or, when none exists,
 * initializes the camera on a preview control. Stop pauses the graph, or on a hard stop releases
 * it and clears the grabber so that the next Start initializes again. ResetFormat depends on that
 * pairing, and ChangeCameraPreviewControl needs a grabber already built.
 */
using System.Drawing;

using DirectShowLib;

using RENTELIO.CI110.App.Properties;
using RENTELIO.CI110.App.Utils;
using RENTELIO.CI110.App.DirectShow;

using System.Windows.Forms;
using System;

using System.Drawing.Imaging;

namespace RENTELIO.CI110.App.Devices
{
    public class Camera
    {
        public enum CameraState
        {
            Unknown = 0,
            Connected = 1,
            Disconnected = 2,
            Started = 3,
            Stopped = 4,
            Starting = 5,
        }

        public static Size Resolution = new Size(1280, 960);

        /// <summary>
        /// Starts as Disconnected; within this class only Start and Stop change it.
        /// </summary>
        private static CameraState mState = CameraState.Disconnected;

        public static Size VideoWindowSize = new Size(987, 740);

        public static bool IsPresent()
        {
            return DirectShowHelper.GetVideoDeviceNumber() != -1;
        }

        /// <summary>
        /// Draws the DefaultImage resource on a black 640x640 canvas, shifted by the current
        /// measurement's lens offsets read as percentages. X uses a 640 base and Y a 480 base, so
        /// offsets of 5 and 5 place it at (32, 24). Only the rectangle's position is passed to
        /// DrawImage.
        /// </summary>
        public static Bitmap GetDefaultCameraImage()
        {
            Bitmap bmp = GraphicsUtil.Create24BitBitmap(640, 640);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.Black);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            Rectangle LensImageLocation = new Rectangle(
                (int)(640 * (Program.CurrentMeasurement.CameraSettings.LensOffsetX * .01)),
                (int)(480 * (Program.CurrentMeasurement.CameraSettings.LensOffsetY * .01)), 614, 460);
            g.DrawImage(global::RENTELIO.CI110.App.Properties.Resources.DefaultImage, 
                LensImageLocation.X, LensImageLocation.Y);

            g.Flush();
            g.Dispose();

            return bmp;
        }

        public static Bitmap GetCameraImageThumbnail(Bitmap aRawCameraImage)
        {
            Bitmap bmp = GraphicsUtil.Create24BitBitmap(640, 480);
            Graphics g = Graphics.FromImage(bmp);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            
            g.Clear(Color.Black);
            // Without CameraFlip the image is mirrored top to bottom only; with it both axes flip,
            // which is a 180-degree turn.
            if (Settings.Default.CameraFlip == false)
            {
                g.TranslateTransform(0f, bmp.Height);
                g.ScaleTransform(1f, -1f);
            }
            else
            {
                g.TranslateTransform(bmp.Width, bmp.Height);
                g.ScaleTransform(-1f, -1f);
            }

            // With no camera image the thumbnail stays plain black.
            if (aRawCameraImage != null)
            {
                g.Clear(Color.Red);
                // The source is stretched to 640x480 whatever its own size.
                g.DrawImage(aRawCameraImage, 0, 0, 640, 480);
            }

            g.Flush();
            g.Dispose();
            return bmp;
        }

        public static CameraState State
        {
            get { return mState; }
        }

        /// <summary>
        /// State is Starting during the call, Started on success, and Unknown with the helper
        /// disabled if anything throws. When resuming, the Run time is printed to the console in
        /// milliseconds.
        /// </summary>
        public static void Start(Control aPreviewPic)
        {
            mState = CameraState.Starting;
            try
            {
                if (DirectShowHelper.DirectShowSampleGrabber != null)
                {
                    long st = DateTime.Now.Ticks;
                    DirectShowHelper.Run();
                    Int64 et = DateTime.Now.Ticks - st;
                    System.TimeSpan ts = new System.TimeSpan(et);
                    System.Console.WriteLine("rt: " + ts.TotalMilliseconds);
                }
                else
                {
                    DirectShowHelper.InitCamera(true, aPreviewPic);
                    DirectShowHelper.Enabled = true;
                    DirectShowHelper.UpdateAllProperties();
                }
                mState = CameraState.Started;
            }
            catch (Exception xcpt)
            {
                DirectShowHelper.Enabled = false;
                mState = CameraState.Unknown;
                System.Console.WriteLine(xcpt.ToString());
            }
        }

        public static void Stop()
        {
            Stop(false);
        }

        /// <summary>
        /// A soft stop pauses, so Start can Run the same graph again. A hard stop releases the
        /// graph and nulls the grabber, which forces full initialization on the next Start.
        /// </summary>
        public static void Stop(bool aHardStop)
        {
            DirectShowHelper.Enabled = false;
            if (aHardStop)
            {
                
                DirectShowHelper.Release();
                DirectShowHelper.DirectShowSampleGrabber = null; 
                
            }
            else
                DirectShowHelper.Pause();
            mState = CameraState.Stopped;
        }

        /// <summary>
        /// Pauses the graph while the video window is hidden, attached to aControl and shown again,
        /// then runs it. It throws a NullReferenceException if no grabber has been built.
        /// </summary>
        public static void ChangeCameraPreviewControl(Control aControl)
        {
            IMediaControl videoGraph = DirectShowHelper.DirectShowSampleGrabber.m_VideoGraph as IMediaControl;
            videoGraph.Pause();

            DirectShowHelper.HideVideoWindow();
            DirectShowHelper.DirectShowSampleGrabber.ConfigVideoWindow(aControl);
            DirectShowHelper.ShowVideoWindow();

            videoGraph.Run();
        }

        /// <summary>
        /// Full release followed by a fresh Start, so the device is initialized again on aControl.
        /// </summary>
        public static void ResetFormat(Control aControl)
        {
            Stop(true);

            Start(aControl);
        }

    }
}

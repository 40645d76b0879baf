/*
 * Builds and owns a DirectShow capture graph for one camera and hands out single frames on
 * request. SetupGraph sets the camera's capture pin to MJPG at the requested size and splits it
 * with a Smart Tee. The preview branch goes to a VMR-9 window placed inside a WinForms control,
 * and the capture branch to a sample grabber that delivers RGB24 frames to BufferCB.
 * GetImagePointer arms a one-shot flag and blocks until BufferCB has copied the next frame into an
 * unmanaged buffer and signalled m_PictureReady, or until 10 seconds pass. Dispose stops the graph
 * and releases the COM objects, and the finalizer calls it too.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;

using DirectShowLib;

using RENTELIO.CI110.App.Devices;
using RENTELIO.CI110.App.Utils;
using System.Drawing.Imaging;

namespace RENTELIO.CI110.App.DirectShow
{
    public class VideoSampleGrabber :  ISampleGrabberCB, IDisposable
    {
        // Constructor
        public VideoSampleGrabber(DsDevice aVideoDevice, DsDevice aAudioDevice, int aWidth, int aHeight, short aBPP, Control aDisplayControl)
        {
            // Set up the capture graph
            SetupGraph(aVideoDevice, aAudioDevice, aWidth, aHeight, aBPP, aDisplayControl);
            m_PictureReady = new ManualResetEvent(false);
            m_VideoDevice = aVideoDevice;
        }


        //! Destructor
        public void Dispose()
        {
            // A failure to stop is only logged; the graph, the video control and the preview pin
            // are released afterwards either way.
            try
            {
                if (m_VideoGraph != null)
                {
                    IMediaControl mediaCtrl = m_VideoGraph as IMediaControl;
                    int hr = mediaCtrl.Stop();
                }
            }catch(Exception e){Console.WriteLine(e.ToString());}

            if (m_VideoGraph != null)
            {
                Marshal.ReleaseComObject(m_VideoGraph); m_VideoGraph = null;
            }

            if (m_VideoControl != null)
            {
                Marshal.ReleaseComObject(m_VideoControl); m_VideoControl = null;
            }

            if (m_VideoPreviewPin != null)
            {
                Marshal.ReleaseComObject(m_VideoPreviewPin); m_VideoPreviewPin = null;
            }

            if (m_PictureReady != null)
            {
                m_PictureReady.Close();
            }

        }


        ~VideoSampleGrabber()
        {
            // Each release in Dispose is guarded by a null check, so members that an earlier
            // Dispose already set to null are skipped.
            Dispose();
        }

        public IntPtr GetImagePointer()
        {
            try
            {
                // The event is reset before arming, so a Set left over from the previous frame
                // cannot end the wait early.
                m_PictureReady.Reset();
                if (m_FramePointer == IntPtr.Zero)
                {
                    // The buffer is allocated once and reused. For 640 × 480 at 3 bytes a pixel it
                    // is 1920 × 480 = 921600 bytes.
                    m_FramePointer = Marshal.AllocCoTaskMem(Math.Abs(VideoStillImageStride) * Camera.Resolution.Height);
                }

                // The flag is set only after the buffer exists, so the next BufferCB finds memory
                // to copy into.
                m_WantOne = true;
                // After 10 seconds with no frame, the buffer is freed and IntPtr.Zero is returned.
                // Callers treat zero as a failed grab. BufferCB copies under the same lock, so a
                // frame arriving just then is not copied into freed memory.
                if (!m_PictureReady.WaitOne(10000, false))
                {
                    lock (this)
                    {
                        Marshal.FreeCoTaskMem(m_FramePointer);
                        m_FramePointer = IntPtr.Zero;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                // On an exception the buffer is freed and zero is returned, the same result as a
                // timeout.
                Marshal.FreeCoTaskMem(m_FramePointer);
                m_FramePointer = IntPtr.Zero;
            }
            return m_FramePointer;
        }

        /// <summary>
        /// Order matters here. The capture format is set before the pin is connected, and both the
        /// grabber and the renderer are added before Connect. AttachVideoSampleGrabber runs only
        /// after the grabber pin is connected, because it reads the connected media type.
        /// </summary>
        private void SetupGraph(DsDevice aVideoDevice, DsDevice aAudioDevice, int aWidth, int aHeight, short iBPP, Control hControl)
        {
            int hr;

            // Make a new filter graph
            m_VideoGraph = new FilterGraph() as IFilterGraph2;

            // Get the video device and add it to the filter graph
            hr = m_VideoGraph.AddSourceFilterForMoniker(aVideoDevice.Mon, null, aVideoDevice.Name, out m_BaseFilter);
            DsError.ThrowExceptionForHR(hr);

            // Each cast yields null when the camera filter lacks that interface; DirectShowHelper
            // checks m_VideoControl before using the others.
            m_VideoEnhancements = m_BaseFilter as IAMVideoProcAmp;
            m_CameraControl = m_BaseFilter as IAMCameraControl;
            m_VideoControl = m_BaseFilter as IAMVideoControl;
            
            IPin pSTInput = null;

            m_VideoCapturePin = DsFindPin.ByCategory(m_BaseFilter, PinCategory.Capture, 0);

            SetVideoMediaType(m_VideoCapturePin, aWidth, aHeight, iBPP);

            // The Smart Tee feeds two branches from the one capture pin: Preview goes to the
            // renderer and Capture goes to the sample grabber.
            IBaseFilter smartTee = (IBaseFilter)new SmartTee();
            hr = m_VideoGraph.AddFilter(smartTee, "SmartTee");
            pSTInput = DsFindPin.ByDirection(smartTee, PinDirection.Input, 0);
            hr = m_VideoGraph.Connect(m_VideoCapturePin, pSTInput);

            IPin pSTPreview = DsFindPin.ByName(smartTee, "Preview");
            IPin pSTCapture = DsFindPin.ByName(smartTee, "Capture");



            m_VideoSampleGrabber = new SampleGrabber() as ISampleGrabber;

            IBaseFilter baseGrabFlt = m_VideoSampleGrabber as IBaseFilter;
            ConfigureVideoSampleGrabber(m_VideoSampleGrabber);

            m_VideoSampleGrabberPin = DsFindPin.ByDirection(baseGrabFlt, PinDirection.Input, 0);

            hr = m_VideoGraph.AddFilter(baseGrabFlt, "Video Sample Grabber");
            DsError.ThrowExceptionForHR(hr);


            IBaseFilter vmr9 = (IBaseFilter)new VideoMixingRenderer9();
            hr = m_VideoGraph.AddFilter(vmr9, "Video mixing renderer");
            IVMRFilterConfig9 filterConfig = vmr9 as IVMRFilterConfig9;
            filterConfig.SetNumberOfStreams(1);
            IVMRMixerControl9 mixer = vmr9 as IVMRMixerControl9;
            NormalizedRect oldrect = new NormalizedRect();
            mixer.GetOutputRect(0,out oldrect);
            NormalizedRect newRect = new NormalizedRect();
            // CameraFlip swaps the top and bottom of the mixer output rectangle, flipping the
            // preview vertically; otherwise left and right are swapped, mirroring it. Only the
            // preview changes, since grabbed frames come from the Capture branch.
            if (Properties.Settings.Default.CameraFlip)
            {
                newRect.left = oldrect.left;
                newRect.right = oldrect.right;
                newRect.top = oldrect.bottom;
                newRect.bottom = oldrect.top;
            }
            else
            {
                // default mode i.e. mirrored
                newRect.left = oldrect.right;
                newRect.right = oldrect.left;
                newRect.top = oldrect.top;
                newRect.bottom = oldrect.bottom;
            }
            mixer.SetOutputRect(0, ref newRect);

            m_VideoRenderPin = DsFindPin.ByDirection(vmr9, PinDirection.Input, 0);
            hr = m_VideoGraph.Connect(pSTPreview, m_VideoRenderPin);
            DsError.ThrowExceptionForHR(hr);
            hr = m_VideoGraph.Connect(pSTCapture, m_VideoSampleGrabberPin);
            ConfigVideoWindow(hControl);
            AttachVideoSampleGrabber(m_VideoSampleGrabber, aHeight, aWidth);
            // Start the graph
            IMediaControl mediaCtrl = m_VideoGraph as IMediaControl;
            hr = mediaCtrl.Run();
            DsError.ThrowExceptionForHR(hr);
        }

        /// <summary>
        /// Recomputes VideoStillImageStride from the negotiated format as Camera.Resolution.Width
        /// times whole bytes per pixel, for example 640 × 24 / 8 = 1920. This replaces the value
        /// SetVideoMediaType stored from the camera's own format.
        /// </summary>
        public void AttachVideoSampleGrabber(ISampleGrabber sampGrabber, int aHeight, int aWidth)
        {

            int hr;

            // Connect the sample grabber
            AMMediaType media = new AMMediaType();
            hr = sampGrabber.GetConnectedMediaType(media);
            DsError.ThrowExceptionForHR(hr);
            VideoInfoHeader videoInfoHeader = (VideoInfoHeader)Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader));

            VideoStillImageStride = Camera.Resolution.Width * (videoInfoHeader.BmiHeader.BitCount / 8);
            DsUtils.FreeAMMediaType(media);
            media = null;
        }

        public void ConfigVideoWindow(Control hControl)
        {
            int hr;
            IVideoWindow  videoWin = m_VideoGraph as IVideoWindow;
            // The owner is cleared before the style and position are set, and it is set last to
            // the control's handle, which makes the window a child of that control.
            hr = videoWin.put_Owner(IntPtr.Zero);
            DsError.ThrowExceptionForHR(hr);

            hr = videoWin.put_WindowStyle(WindowStyle.Child | WindowStyle.ClipSiblings | WindowStyle.ClipChildren | WindowStyle.DlgFrame);
            DsError.ThrowExceptionForHR(hr);

            // This is a horrid hack that position the video within it's enclosing parent so that the video is centered under the chin piece
            // Note it would have been better to have specified this in the init file but I dont have the time to setup that right now.
            hr = videoWin.SetWindowPosition((int)(Camera.VideoWindowSize.Width * (Properties.Settings.Default.LensOffsetX / 100f) * -1), (int)(Camera.VideoWindowSize.Height * (Properties.Settings.Default.LensOffsetY / 100f) * -1), Camera.VideoWindowSize.Width, Camera.VideoWindowSize.Height);
            DsError.ThrowExceptionForHR(hr);

            hr = videoWin.put_Owner(hControl.Handle);
            DsError.ThrowExceptionForHR(hr);

        }

        public void ConfigureVideoSampleGrabber(ISampleGrabber sampGrabber)
        {
            int hr;

            // Only the major type, subtype and format type are set. The grabber therefore accepts
            // RGB24 video of any size, and connecting it needs a conversion from the camera's
            // MJPG.
            AMMediaType media = new AMMediaType();

            media.majorType = MediaType.Video;
            media.subType = MediaSubType.RGB24;
            media.formatType = FormatType.VideoInfo;
            hr = sampGrabber.SetMediaType(media);
            DsError.ThrowExceptionForHR(hr);

            // Callback type 1 selects BufferCB, which receives a pointer to the sample data; type
            // 0 would select SampleCB.
            hr = sampGrabber.SetCallback(this, 1);
            DsError.ThrowExceptionForHR(hr);
        }

        /// <summary>
        /// ImageSize uses the bit count of the device's default format. For 640 × 480 at 24 bits it
        /// is 921600 bytes.
        /// </summary>
        public void SetVideoMediaType(IPin pCapture, int iWidth, int iHeight, short iBPP)
        {
            int hr;
            AMMediaType media = null;
            try
            {
                IAMStreamConfig videoStreamConfig = pCapture as IAMStreamConfig;


                hr = videoStreamConfig.GetFormat(out media);
                DsError.ThrowExceptionForHR(hr);


                // Width and height, and the compression and image size that go with MJPG at that
                // size, are patched into the camera's current default format, so all other fields
                // keep the device's values.
                VideoInfoHeader v = (VideoInfoHeader)Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader));
                v.BmiHeader.Width = iWidth;
                v.BmiHeader.Height = iHeight;
                v.BmiHeader.Compression = 0x47504A4D; // FOURCC 'MJPG'
                v.BmiHeader.ImageSize = iWidth * iHeight * v.BmiHeader.BitCount / 8;

                media.majorType = MediaType.Video;
                media.subType = MediaSubType.MJPG;
                media.formatType = FormatType.VideoInfo;
                media.fixedSizeSamples = true;
                media.temporalCompression = false;
                VideoStillImageStride = v.BmiHeader.Width * (v.BmiHeader.BitCount / 8);
                Marshal.StructureToPtr(v, media.formatPtr, true);

                hr = videoStreamConfig.SetFormat(media);
                DsError.ThrowExceptionForHR(hr);

                // media is set to null after it is freed, so the finally block frees it only when
                // an exception left it allocated.
                DsUtils.FreeAMMediaType(media);
                media = null;
                DsError.ThrowExceptionForHR(hr);
            }
            finally
            {
                if (media != null)
                {
                    DsUtils.FreeAMMediaType(media);
                }
                media = null;
            }
        }

        /// <summary>
        /// Releases the sample and returns 0; with callback type 1 the grabber calls BufferCB
        /// instead of this method.
        /// </summary>
        int ISampleGrabberCB.SampleCB(double SampleTime, IMediaSample pSample)
        {
            Marshal.ReleaseComObject(pSample);
            return 0;
        }

        // Callback to get still frame bits
        int ISampleGrabberCB.BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen)
        {
            // m_WantOne is cleared at once. Only the first frame after GetImagePointer arms the
            // flag is copied, and later frames pass through untouched.
            if (m_WantOne)
            {
                m_WantOne = false;
                lock (this)
                {
                    // This check happens under the same lock the timeout path frees the buffer
                    // under; a zero pointer means the waiter gave up, so nothing is copied.
                    // BufferLen bytes are written, so the buffer must hold a whole RGB24 frame.
                    if (m_FramePointer != IntPtr.Zero)
                    {
                        try
                        {
                            Win32Util.CopyMemory(m_FramePointer, pBuffer, BufferLen);
                            // The event is signalled only after a full copy. If the copy throws,
                            // the event stays unset and the waiter times out with zero.
                            m_PictureReady.Set();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            return 0;
        }



        #region Member variables
        /// <summary>
        /// Public so that DirectShowHelper can cast it to IMediaControl and IVideoWindow.
        /// </summary>
        public IFilterGraph2 m_VideoGraph = null;

        public IAMVideoControl m_VideoControl = null;
        public IAMVideoProcAmp m_VideoEnhancements = null;
        public IAMCameraControl m_CameraControl = null;
        public DsDevice m_VideoDevice;
        private IPin m_VideoPreviewPin = null;


        /// <summary>
        /// Bytes per row of a grabbed frame. GetImagePointer uses it to size its buffer, and
        /// DirectShowHelper.getImage uses it to copy the frame row by row.
        /// </summary>
        public int VideoStillImageStride;

        
        private ManualResetEvent m_PictureReady = null;
        /// <summary>
        /// Set by GetImagePointer and cleared by BufferCB on the graph's streaming thread.
        /// </summary>
        private bool m_WantOne = false;
        /// <summary>
        /// Allocated by GetImagePointer and freed by it on a timeout; DirectShowHelper.Release
        /// frees it through its own copy of the pointer.
        /// </summary>
        private IntPtr m_FramePointer = IntPtr.Zero;


        private IBaseFilter m_BaseFilter = null;
        private IPin m_VideoSampleGrabberPin = null;
        private IPin m_VideoCapturePin = null;
        private IPin m_VideoRenderPin = null;
        public ISampleGrabber m_VideoSampleGrabber = null;


        #endregion
    }
}

// Stand-in for the DirectShowLib library: the Smart Tee, the Sample Grabber and the Video Mixing
// Renderer 9, whose window paints the camera's frames into the control that owns it.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DirectShowLib
{
    /// <summary>
    /// Sends each frame from its input to both its "Capture" and "Preview" outputs.
    /// </summary>
    public class SmartTee : IFilter
    {
        private readonly Pin mInput;
        private readonly Pin mCapture;
        private readonly Pin mPreview;

        public SmartTee()
        {
            mInput = new Pin(this, "Input", PinDirection.Input, Guid.Empty);
            mCapture = new Pin(this, "Capture", PinDirection.Output, PinCategory.Capture);
            mPreview = new Pin(this, "Preview", PinDirection.Output, Guid.Empty);
        }

        Pin[] IFilter.Pins
        {
            get { return new Pin[] { mInput, mCapture, mPreview }; }
        }

        int IFilter.Accept(Pin aPin, Pin aFrom)
        {
            mInput.SetFormat(aFrom.SubType, aFrom.Width, aFrom.Height);
            mCapture.SetFormat(aFrom.SubType, aFrom.Width, aFrom.Height);
            mPreview.SetFormat(aFrom.SubType, aFrom.Width, aFrom.Height);
            return HResult.S_OK;
        }

        void IFilter.Receive(Pin aPin, IntPtr aBuffer, int aLength, double aSampleTime)
        {
            mCapture.Deliver(aBuffer, aLength, aSampleTime);
            mPreview.Deliver(aBuffer, aLength, aSampleTime);
        }

        int IFilter.ChangeState(FilterState aState)
        {
            return HResult.S_OK;
        }
    }

    /// <summary>
    /// Hands every frame it receives to its callback's BufferCB, on the thread that sends it.
    /// </summary>
    public class SampleGrabber : IFilter, ISampleGrabber
    {
        private readonly Pin mInput;
        private Guid mMajorType = Guid.Empty;
        private Guid mSubType = Guid.Empty;
        private ISampleGrabberCB mCallback = null;

        public SampleGrabber()
        {
            mInput = new Pin(this, "Input", PinDirection.Input, Guid.Empty);
        }

        int ISampleGrabber.SetMediaType(AMMediaType aType)
        {
            if (aType == null)
            {
                return HResult.E_POINTER;
            }
            mMajorType = aType.majorType;
            mSubType = aType.subType;
            return HResult.S_OK;
        }

        int ISampleGrabber.GetConnectedMediaType(AMMediaType aType)
        {
            if (mInput.Connected == null)
            {
                return HResult.VFW_E_NOT_CONNECTED;
            }
            DsUtils.SetVideoType(aType, mInput.SubType, mInput.Width, mInput.Height);
            return HResult.S_OK;
        }

        /// <summary>
        /// Only BufferCB (aWhichMethod 1) is offered.
        /// </summary>
        int ISampleGrabber.SetCallback(ISampleGrabberCB aCallback, int aWhichMethod)
        {
            if (aWhichMethod != 1)
            {
                return HResult.E_NOTIMPL;
            }
            mCallback = aCallback;
            return HResult.S_OK;
        }

        Pin[] IFilter.Pins
        {
            get { return new Pin[] { mInput }; }
        }

        /// <summary>
        /// Takes video as RGB24, the type the frames travel in.
        /// </summary>
        int IFilter.Accept(Pin aPin, Pin aFrom)
        {
            if ((mMajorType != Guid.Empty && mMajorType != MediaType.Video) || (mSubType != Guid.Empty && mSubType != MediaSubType.RGB24))
            {
                return HResult.VFW_E_TYPE_NOT_ACCEPTED;
            }
            mInput.SetFormat(MediaSubType.RGB24, aFrom.Width, aFrom.Height);
            return HResult.S_OK;
        }

        void IFilter.Receive(Pin aPin, IntPtr aBuffer, int aLength, double aSampleTime)
        {
            ISampleGrabberCB lCallback = mCallback;
            if (lCallback != null)
            {
                lCallback.BufferCB(aSampleTime, aBuffer, aLength);
            }
        }

        int IFilter.ChangeState(FilterState aState)
        {
            return HResult.S_OK;
        }
    }

    /// <summary>
    /// Shows the frames of its first input in a video window: a child control of the owner set by
    /// put_Owner, placed by SetWindowPosition, and drawn through the output rectangle (swapped
    /// edges mirror the picture). Like a renderer with AutoShow on, pausing or running shows the
    /// window; stopping destroys it (the next window call or run makes a new one).
    /// </summary>
    public class VideoMixingRenderer9 : IFilter, IVMRFilterConfig9, IVMRMixerControl9, IVideoWindow
    {
        private readonly object mLock = new object();
        private Pin[] mInputs;
        private NormalizedRect[] mOutputRects;
        private Control mOwner = null;
        private Rectangle mBounds = Rectangle.Empty;
        private bool mVisible = false;
        private PictureBox mWindow = null;
        private Bitmap mFrame = null;
        private volatile bool mNewFrame = false;

        public VideoMixingRenderer9()
        {
            ((IVMRFilterConfig9)this).SetNumberOfStreams(1);
        }

        int IVMRFilterConfig9.SetNumberOfStreams(int aStreams)
        {
            if (aStreams < 1)
            {
                return HResult.E_INVALIDARG;
            }
            mInputs = new Pin[aStreams];
            mOutputRects = new NormalizedRect[aStreams];
            for (int i = 0; i < aStreams; i++)
            {
                mInputs[i] = new Pin(this, "VMR Input" + i, PinDirection.Input, Guid.Empty);
                mOutputRects[i].right = 1;
                mOutputRects[i].bottom = 1;
            }
            return HResult.S_OK;
        }

        int IVMRMixerControl9.GetOutputRect(int aStream, out NormalizedRect aRect)
        {
            aRect = new NormalizedRect();
            if (aStream < 0 || aStream >= mOutputRects.Length)
            {
                return HResult.E_INVALIDARG;
            }
            aRect = mOutputRects[aStream];
            return HResult.S_OK;
        }

        int IVMRMixerControl9.SetOutputRect(int aStream, ref NormalizedRect aRect)
        {
            if (aStream < 0 || aStream >= mOutputRects.Length)
            {
                return HResult.E_INVALIDARG;
            }
            mOutputRects[aStream] = aRect;
            return HResult.S_OK;
        }

        int IVideoWindow.put_Owner(IntPtr aOwner)
        {
            Control lOwner = aOwner == IntPtr.Zero ? null : Control.FromHandle(aOwner);
            if (aOwner != IntPtr.Zero && lOwner == null)
            {
                return HResult.E_INVALIDARG;
            }
            mOwner = lOwner;
            UpdateWindow();
            // A window newly given a parent goes on top of its siblings.
            mWindow.BringToFront();
            return HResult.S_OK;
        }

        /// <summary>
        /// The window is always a child control of its owner, which is what the App's styles ask for.
        /// </summary>
        int IVideoWindow.put_WindowStyle(WindowStyle aStyle)
        {
            return HResult.S_OK;
        }

        int IVideoWindow.SetWindowPosition(int aLeft, int aTop, int aWidth, int aHeight)
        {
            mBounds = new Rectangle(aLeft, aTop, aWidth, aHeight);
            UpdateWindow();
            return HResult.S_OK;
        }

        int IVideoWindow.put_Visible(OABool aVisible)
        {
            mVisible = aVisible != OABool.False;
            UpdateWindow();
            return HResult.S_OK;
        }

        /// <summary>
        /// Brings the window (made if needed) to the owner, position and visibility last set.
        /// </summary>
        private void UpdateWindow()
        {
            if (mWindow == null)
            {
                mWindow = new PictureBox();
                mWindow.BackColor = Color.Black;
                mWindow.Paint += PaintWindow;
                // Frames arrive on the camera's thread; a timer on the window's thread repaints.
                Timer lRepaint = new Timer();
                lRepaint.Interval = 40;
                lRepaint.Tick += RepaintWindow;
                mWindow.Disposed += delegate { lRepaint.Dispose(); };
                lRepaint.Start();
            }
            mWindow.Parent = mOwner;
            mWindow.Bounds = mBounds;
            mWindow.Visible = mVisible;
        }

        Pin[] IFilter.Pins
        {
            get { return mInputs; }
        }

        int IFilter.Accept(Pin aPin, Pin aFrom)
        {
            aPin.SetFormat(aFrom.SubType, aFrom.Width, aFrom.Height);
            return HResult.S_OK;
        }

        int IFilter.ChangeState(FilterState aState)
        {
            if (aState == FilterState.Stopped)
            {
                // Off the window's thread (a finalizer's Stop) the window is left to its parent.
                if (mWindow != null && !mWindow.InvokeRequired)
                {
                    mWindow.Dispose();
                }
                mWindow = null;
                lock (mLock)
                {
                    if (mFrame != null)
                    {
                        mFrame.Dispose();
                        mFrame = null;
                    }
                }
            }
            else
            {
                mVisible = true;
                UpdateWindow();
            }
            return HResult.S_OK;
        }

        /// <summary>
        /// Copies a frame of the first input into the picture the window paints, turning the
        /// bottom-up rows upright.
        /// </summary>
        void IFilter.Receive(Pin aPin, IntPtr aBuffer, int aLength, double aSampleTime)
        {
            if (aPin != mInputs[0])
            {
                return;
            }
            int lStride = DsUtils.Stride(aPin.Width);
            byte[] lRow = new byte[lStride];
            lock (mLock)
            {
                if (mFrame == null || mFrame.Width != aPin.Width || mFrame.Height != aPin.Height)
                {
                    if (mFrame != null)
                    {
                        mFrame.Dispose();
                    }
                    mFrame = new Bitmap(aPin.Width, aPin.Height, PixelFormat.Format24bppRgb);
                }
                BitmapData lData = mFrame.LockBits(new Rectangle(0, 0, aPin.Width, aPin.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < aPin.Height; y++)
                {
                    Marshal.Copy(aBuffer + (aPin.Height - 1 - y) * lStride, lRow, 0, lStride);
                    Marshal.Copy(lRow, 0, lData.Scan0 + y * lData.Stride, aPin.Width * 3);
                }
                mFrame.UnlockBits(lData);
            }
            mNewFrame = true;
        }

        private void RepaintWindow(object aSender, EventArgs aArgs)
        {
            if (mNewFrame && mWindow != null)
            {
                mNewFrame = false;
                mWindow.Invalidate();
            }
        }

        /// <summary>
        /// On Windows the owner's window region clips its child windows too. Mono does not shape
        /// windows, so outside the owner's region the window paints the controls that lie beneath
        /// the owner, as they would show through there.
        /// </summary>
        private void PaintWindow(object aSender, PaintEventArgs aArgs)
        {
            Control lWindow = (Control)aSender;
            if (mOwner != null && mOwner.Region != null && mOwner.Parent != null)
            {
                Region lInside = mOwner.Region.Clone();
                lInside.Translate(-lWindow.Left, -lWindow.Top);
                aArgs.Graphics.SetClip(lInside, CombineMode.Exclude);
                Control.ControlCollection lSiblings = mOwner.Parent.Controls;
                for (int i = lSiblings.Count - 1; i > lSiblings.GetChildIndex(mOwner); i--)
                {
                    Control lBeneath = lSiblings[i];
                    if (lBeneath.Visible && lBeneath.Bounds.IntersectsWith(mOwner.Bounds))
                    {
                        using (Bitmap lPicture = new Bitmap(lBeneath.Width, lBeneath.Height))
                        {
                            lBeneath.DrawToBitmap(lPicture, new Rectangle(Point.Empty, lBeneath.Size));
                            aArgs.Graphics.DrawImage(lPicture, lBeneath.Left - mOwner.Left - lWindow.Left, lBeneath.Top - mOwner.Top - lWindow.Top);
                        }
                    }
                }
                aArgs.Graphics.SetClip(lInside, CombineMode.Replace);
            }
            lock (mLock)
            {
                if (mFrame != null)
                {
                    Size lSize = ((Control)aSender).ClientSize;
                    NormalizedRect lRect = mOutputRects[0];
                    PointF[] lCorners = new PointF[]
                    {
                        new PointF(lRect.left * lSize.Width, lRect.top * lSize.Height),
                        new PointF(lRect.right * lSize.Width, lRect.top * lSize.Height),
                        new PointF(lRect.left * lSize.Width, lRect.bottom * lSize.Height)
                    };
                    aArgs.Graphics.DrawImage(mFrame, lCorners);
                }
            }
        }
    }
}

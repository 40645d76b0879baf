// Stand-in for the DirectShowLib library: the DirectShow interfaces, with the members the App
// calls, and the pins that the stand-in filters pass frames through.
using System;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    public interface IBaseFilter
    {
    }

    public interface IPin
    {
    }

    public interface IMediaSample
    {
    }

    public interface IAMVideoControl
    {
    }

    public interface IFilterGraph2
    {
        int AddSourceFilterForMoniker(DeviceMoniker aMoniker, IBindCtx aBindContext, string aName, out IBaseFilter aFilter);
        int AddFilter(IBaseFilter aFilter, string aName);
        int Connect(IPin aOutput, IPin aInput);
    }

    public interface IMediaControl
    {
        int Run();
        int Pause();
        int Stop();
    }

    public interface IVideoWindow
    {
        int put_Owner(IntPtr aOwner);
        int put_WindowStyle(WindowStyle aStyle);
        int SetWindowPosition(int aLeft, int aTop, int aWidth, int aHeight);
        int put_Visible(OABool aVisible);
    }

    public interface ISampleGrabber
    {
        int SetMediaType(AMMediaType aType);
        int GetConnectedMediaType(AMMediaType aType);
        int SetCallback(ISampleGrabberCB aCallback, int aWhichMethod);
    }

    public interface ISampleGrabberCB
    {
        int SampleCB(double aSampleTime, IMediaSample aSample);
        int BufferCB(double aSampleTime, IntPtr aBuffer, int aBufferLength);
    }

    public interface IAMStreamConfig
    {
        int GetFormat(out AMMediaType aType);
        int SetFormat(AMMediaType aType);
    }

    public interface IAMVideoProcAmp
    {
        int GetRange(VideoProcAmpProperty aProperty, out int aMin, out int aMax, out int aStep, out int aDefault, out VideoProcAmpFlags aCaps);
        int Set(VideoProcAmpProperty aProperty, int aValue, VideoProcAmpFlags aFlags);
    }

    public interface IAMCameraControl
    {
        int GetRange(CameraControlProperty aProperty, out int aMin, out int aMax, out int aStep, out int aDefault, out CameraControlFlags aCaps);
        int Set(CameraControlProperty aProperty, int aValue, CameraControlFlags aFlags);
        int Get(CameraControlProperty aProperty, out int aValue, out CameraControlFlags aFlags);
    }

    public interface IVMRFilterConfig9
    {
        int SetNumberOfStreams(int aStreams);
    }

    public interface IVMRMixerControl9
    {
        int GetOutputRect(int aStream, out NormalizedRect aRect);
        int SetOutputRect(int aStream, ref NormalizedRect aRect);
    }

    internal enum FilterState
    {
        Stopped,
        Paused,
        Running
    }

    /// <summary>
    /// What every stand-in filter does for the graph: list its pins, take a connection on an
    /// input pin, receive frames and change state.
    /// </summary>
    internal interface IFilter : IBaseFilter
    {
        Pin[] Pins { get; }

        /// <summary>
        /// Accepts (or refuses) a connection from aFrom to the input pin aPin, setting aPin's
        /// format.
        /// </summary>
        int Accept(Pin aPin, Pin aFrom);

        /// <summary>
        /// Takes one RGB24 frame (rows bottom-up) arriving on aPin.
        /// </summary>
        void Receive(Pin aPin, IntPtr aBuffer, int aLength, double aSampleTime);

        int ChangeState(FilterState aState);
    }

    /// <summary>
    /// A pin of a stand-in filter, with the format of its connection. Frames travel as RGB24
    /// whatever SubType says: on Windows the decoder that Connect inserts does that.
    /// </summary>
    internal class Pin : IPin
    {
        internal readonly IFilter Owner;
        internal readonly string Name;
        internal readonly PinDirection Direction;
        internal readonly Guid Category;
        internal Pin Connected;
        internal Guid SubType;
        internal int Width;
        internal int Height;

        internal Pin(IFilter aOwner, string aName, PinDirection aDirection, Guid aCategory)
        {
            Owner = aOwner;
            Name = aName;
            Direction = aDirection;
            Category = aCategory;
        }

        internal void SetFormat(Guid aSubType, int aWidth, int aHeight)
        {
            SubType = aSubType;
            Width = aWidth;
            Height = aHeight;
        }

        /// <summary>
        /// Passes a frame to the filter of the connected input pin, if any.
        /// </summary>
        internal void Deliver(IntPtr aBuffer, int aLength, double aSampleTime)
        {
            Pin lInput = Connected;
            if (lInput != null)
            {
                lInput.Owner.Receive(lInput, aBuffer, aLength, aSampleTime);
            }
        }
    }
}

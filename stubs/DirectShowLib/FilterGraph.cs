// Stand-in for the DirectShowLib library: the filter graph, and the COM identity that lets
// Marshal.ReleaseComObject accept the stand-in's graph and camera filter.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    /// <summary>
    /// Base of the stand-in objects that the App hands to Marshal.ReleaseComObject (the graph and
    /// the camera filter). A managed class deriving from a ComImport class is an extensible COM
    /// wrapper: both .NET and Mono count it as a COM object, so ReleaseComObject works on it,
    /// while its members stay managed code. Each derived class gives the runtime the object's
    /// IUnknown from its class constructor, so no COM class is ever looked up.
    /// </summary>
    [ComImport, Guid("7922dcde-5207-4a07-96cf-8e1068b9c9fe")]
    public class DsComObject
    {
    }

    internal static class ComIdentity
    {
        private delegate void Constructor(IntPtr aThis);

        private static readonly Constructor mNoConstructor = delegate (IntPtr aThis) { };
        private static bool mPrepared = false;

        [DllImport("__Internal")]
        private static extern void mono_add_internal_call(IntPtr aName, IntPtr aMethod);

        /// <summary>
        /// Mono looks the ComImport constructor up as an internal call before running its own
        /// COM constructor wrapper, and prints an "out of sync" warning when it finds none; an
        /// entry under that name keeps it quiet (the wrapper still runs, not the entry).
        /// </summary>
        internal static void Prepare()
        {
            if (!mPrepared && Type.GetType("Mono.Runtime") != null)
            {
                mono_add_internal_call(Marshal.StringToHGlobalAnsi("DirectShowLib.DsComObject::.ctor"), Marshal.GetFunctionPointerForDelegate(mNoConstructor));
            }
            mPrepared = true;
        }

        /// <summary>
        /// The IUnknown of a new stand-in object (ExtensibleClassFactory callback).
        /// </summary>
        internal static IntPtr CreateUnknown(IntPtr aAggregator)
        {
            return Marshal.GetIUnknownForObject(new object());
        }
    }

    /// <summary>
    /// A filter graph: holds filters, connects their pins, runs, pauses and stops them, and
    /// passes IVideoWindow calls to its video renderer.
    /// </summary>
    public class FilterGraph : DsComObject, IFilterGraph2, IMediaControl, IVideoWindow
    {
        static FilterGraph()
        {
            ComIdentity.Prepare();
            ExtensibleClassFactory.RegisterObjectCreationCallback(ComIdentity.CreateUnknown);
        }

        private readonly List<IFilter> mFilters = new List<IFilter>();

        int IFilterGraph2.AddSourceFilterForMoniker(DeviceMoniker aMoniker, IBindCtx aBindContext, string aName, out IBaseFilter aFilter)
        {
            aFilter = null;
            if (aMoniker == null)
            {
                return HResult.E_POINTER;
            }
            IBaseFilter lFilter = new CaptureFilter(aMoniker.PicturePath);
            int hr = ((IFilterGraph2)this).AddFilter(lFilter, aName);
            if (hr >= 0)
            {
                aFilter = lFilter;
            }
            return hr;
        }

        int IFilterGraph2.AddFilter(IBaseFilter aFilter, string aName)
        {
            IFilter lFilter = aFilter as IFilter;
            if (lFilter == null)
            {
                return HResult.E_POINTER;
            }
            mFilters.Add(lFilter);
            return HResult.S_OK;
        }

        int IFilterGraph2.Connect(IPin aOutput, IPin aInput)
        {
            Pin lOutput = aOutput as Pin;
            Pin lInput = aInput as Pin;
            if (lOutput == null || lInput == null)
            {
                return HResult.E_POINTER;
            }
            if (lOutput.Direction != PinDirection.Output || lInput.Direction != PinDirection.Input)
            {
                return HResult.VFW_E_INVALID_DIRECTION;
            }
            if (lOutput.Connected != null || lInput.Connected != null)
            {
                return HResult.VFW_E_ALREADY_CONNECTED;
            }
            // An output pin has a format once its filter has one: a tee's outputs only after its
            // input is connected.
            if (lOutput.Width == 0)
            {
                return HResult.VFW_E_NOT_CONNECTED;
            }
            int hr = lInput.Owner.Accept(lInput, lOutput);
            if (hr >= 0)
            {
                lOutput.Connected = lInput;
                lInput.Connected = lOutput;
            }
            return hr;
        }

        int IMediaControl.Run()
        {
            return ChangeState(FilterState.Running);
        }

        int IMediaControl.Pause()
        {
            return ChangeState(FilterState.Paused);
        }

        int IMediaControl.Stop()
        {
            return ChangeState(FilterState.Stopped);
        }

        /// <summary>
        /// Changes the filters in the order they were added, so the camera (added first) stops
        /// sending frames before the renderer lets its window go.
        /// </summary>
        private int ChangeState(FilterState aState)
        {
            foreach (IFilter lFilter in mFilters)
            {
                int hr = lFilter.ChangeState(aState);
                if (hr < 0)
                {
                    return hr;
                }
            }
            return HResult.S_OK;
        }

        /// <summary>
        /// The first filter that has a video window, or null.
        /// </summary>
        private IVideoWindow VideoWindow
        {
            get
            {
                foreach (IFilter lFilter in mFilters)
                {
                    if (lFilter is IVideoWindow)
                    {
                        return (IVideoWindow)lFilter;
                    }
                }
                return null;
            }
        }

        int IVideoWindow.put_Owner(IntPtr aOwner)
        {
            IVideoWindow lWindow = VideoWindow;
            return lWindow == null ? HResult.E_NOINTERFACE : lWindow.put_Owner(aOwner);
        }

        int IVideoWindow.put_WindowStyle(WindowStyle aStyle)
        {
            IVideoWindow lWindow = VideoWindow;
            return lWindow == null ? HResult.E_NOINTERFACE : lWindow.put_WindowStyle(aStyle);
        }

        int IVideoWindow.SetWindowPosition(int aLeft, int aTop, int aWidth, int aHeight)
        {
            IVideoWindow lWindow = VideoWindow;
            return lWindow == null ? HResult.E_NOINTERFACE : lWindow.SetWindowPosition(aLeft, aTop, aWidth, aHeight);
        }

        int IVideoWindow.put_Visible(OABool aVisible)
        {
            IVideoWindow lWindow = VideoWindow;
            return lWindow == null ? HResult.E_NOINTERFACE : lWindow.put_Visible(aVisible);
        }
    }
}

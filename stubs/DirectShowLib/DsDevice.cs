// Stand-in for the DirectShowLib library: device enumeration and pin lookup. The one camera
// exists when the environment variable CAMERA_STANDIN_IMAGE names a picture file.
using System;
using System.IO;

namespace DirectShowLib
{
    /// <summary>
    /// A capture device. The stand-in camera is listed as "USB Video Device", and it sees the
    /// picture named by CAMERA_STANDIN_IMAGE.
    /// </summary>
    public class DsDevice
    {
        private DsDevice(string aName, DeviceMoniker aMoniker)
        {
            Name = aName;
            Mon = aMoniker;
        }

        public string Name { get; private set; }

        public DeviceMoniker Mon { get; private set; }

        /// <summary>
        /// The devices of a filter category: one video input device while CAMERA_STANDIN_IMAGE
        /// names an existing file, otherwise none.
        /// </summary>
        public static DsDevice[] GetDevicesOfCat(Guid aCategory)
        {
            string lPicture = Environment.GetEnvironmentVariable("CAMERA_STANDIN_IMAGE");
            if (aCategory != FilterCategory.VideoInputDevice || string.IsNullOrEmpty(lPicture) || !File.Exists(lPicture))
            {
                return new DsDevice[0];
            }
            return new DsDevice[] { new DsDevice("USB Video Device", new DeviceMoniker(lPicture)) };
        }
    }

    /// <summary>
    /// Names a device for IFilterGraph2.AddSourceFilterForMoniker; here it carries the picture
    /// file the camera sees.
    /// </summary>
    public class DeviceMoniker
    {
        internal readonly string PicturePath;

        internal DeviceMoniker(string aPicturePath)
        {
            PicturePath = aPicturePath;
        }
    }

    public static class DsFindPin
    {
        public static IPin ByDirection(IBaseFilter aFilter, PinDirection aDirection, int aIndex)
        {
            return Find(aFilter, delegate (Pin aPin) { return aPin.Direction == aDirection; }, aIndex);
        }

        public static IPin ByName(IBaseFilter aFilter, string aName)
        {
            return Find(aFilter, delegate (Pin aPin) { return aPin.Name == aName; }, 0);
        }

        public static IPin ByCategory(IBaseFilter aFilter, Guid aCategory, int aIndex)
        {
            return Find(aFilter, delegate (Pin aPin) { return aPin.Category == aCategory; }, aIndex);
        }

        /// <summary>
        /// The aIndex-th pin of aFilter that matches, or null.
        /// </summary>
        private static IPin Find(IBaseFilter aFilter, Predicate<Pin> aMatch, int aIndex)
        {
            IFilter lFilter = aFilter as IFilter;
            if (lFilter != null)
            {
                foreach (Pin lPin in lFilter.Pins)
                {
                    if (aMatch(lPin) && aIndex-- == 0)
                    {
                        return lPin;
                    }
                }
            }
            return null;
        }
    }
}

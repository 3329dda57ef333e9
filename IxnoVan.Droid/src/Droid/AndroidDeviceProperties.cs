/*
 * Reports Android device details; the OS name is a fixed literal, the rest come from Build on each
 * read.
 */
using Taldara.Components;
using Android.OS;

namespace IxnoVan.Droid
{
    public class AndroidDeviceProperties : IDeviceProperties
    {
        public string OperatingSystem => "Android";
        public string OperatingSystemVersion => Build.VERSION.Release;
        public string Manufacturer => Build.Manufacturer;
        public string Model => Build.Model;
    }
}

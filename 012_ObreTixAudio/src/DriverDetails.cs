using System;
using System.ComponentModel;

namespace ObreTix.Audio
{
    /// <summary>
    /// Describes the features of an ACM driver.
    /// </summary>
    [CLSCompliant(true)]
    [Description("The DriverDetails structure describes the features of an ACM driver.")]
    public struct DriverDetails : IComparable
    {
        /// <summary>
        /// Version of the ACM for which this driver was compiled. 
        /// The version number is a hexadecimal number in the format 0xAABBCCCC, where AA is the major version number, 
        /// BB is the minor version number, and CCCC is the build number. 
        /// The version parts (major, minor, and build) should be displayed as decimal numbers.
        /// </summary>
        [Description("Version of the ACM for which this driver was compiled. The version number is a hexadecimal number in the format 0xAABBCCCC, where AA is the major version number, BB is the minor version number, and CCCC is the build number. The version parts (major, minor, and build) should be displayed as decimal numbers.")]
        public int Acm;
        /// <summary>
        /// Version number of the driver. 
        /// The driver version number is a 32-bit value assigned by the driver developer. 
        /// The high-order (most significant) word is the major version number and the low-order (least significant) word is the minor version number.
        /// </summary>
        [Description("Version of the driver.")]
        public string DriverVersion;
        /// <summary>
        /// Support flags for the driver.
        /// </summary>
        [Description("Support flags for the driver.")]
        public int Support;
        /// <summary>
        /// Number of unique format tags supported by this driver.
        /// </summary>
        [Description("Number of unique format tags supported by this driver.")]
        public int FormatTags;
        /// <summary>
        /// Number of unique filter tags supported by this driver.
        /// </summary>
        [Description("Number of unique filter tags supported by this driver.")]
        public int FilterTags;
        /// <summary>
        /// Handle to a custom icon for this driver. This member can be 0.
        /// </summary>
        [Description("Handle to a custom icon for this driver. This member can be 0.")]
        public int Icon;
        /// <summary>
        /// String that describes the short name of the driver. 
        /// This string can be displayed in list boxes in conjunction with icon.
        /// </summary>
        [Description("String that describes the short name of the driver.")]
        public string ShortName;
        /// <summary>
        /// String that describes the full name of the driver. 
        /// An application can use this string or the string provided in the szShortName 
        /// member for identification of driver settings or other information.
        /// </summary>
        [Description("String that describes the full name of the driver.")]
        public string LongName;
        /// <summary>
        /// String that provides copyright information for the driver. 
        /// If no such information is provided, the string will be empty.
        /// </summary>
        [Description("String that provides copyright information for the driver.")]
        public string Copyright;
        /// <summary>
        /// String that provides special licensing information for the driver. 
        /// If no such information is provided, the string will be empty.
        /// </summary>
        [Description("String that provides special licensing information for the driver.")]
        public string Licensing;
        /// <summary>
        /// String that provides special feature information for the driver. 
        /// If no such information is provided, the string will be empty.
        /// </summary>
        [Description("String that provides special feature information for the driver.")]
        public string Features;
        /// <summary>
        /// Driver identifier.
        /// </summary>
        public int Driver;

        int IComparable.CompareTo(object obj)
        {
            if (obj is DriverDetails)
            {
                DriverDetails details = (DriverDetails)obj;
                return ShortName.CompareTo(details.ShortName);
            }
            return 0;
        }

        /// <summary>
        /// Returns short name of the driver
        /// </summary>
        /// <returns>Short name of the driver</returns>
        public override string ToString()
        {
            return ShortName;
        }
    }
}

/*
 * A plain unmapped holder for a product Version, two URLs and an HTML message. It has no behaviour
 * of its own.
 */
using System;

namespace BriveZo.Business.Domain
{
    public class ProductVersion
    {
        public ProductVersion()
        {
        }

        public Version Version { get; set; }

        public string PrimaryUrl { get; set; }

        public string SecondaryUrl { get; set; }

        public string MessageHtml { get; set; }
    }
}

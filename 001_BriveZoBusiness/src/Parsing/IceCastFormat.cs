using System;

namespace BriveZo.Business.Parsing
{
    /// <summary>
    /// Icecast's access log: NCSA combined followed by the seconds connected. A live mount keeps the requests of
    /// the mount itself, an on-demand one those of the files under it.
    /// </summary>
    internal class IceCastFormat : W3CRecordFormat
    {
        private readonly bool onDemand;

        public IceCastFormat(string mount, bool onDemand)
            : base(mount, ' ', "c-ip", "cs-ident", "cs-username", "datetime", "cs-request", "sc-status", "sc-bytes", "cs(Referer)", "cs(User-Agent)", "x-duration")
        {
            this.onDemand = onDemand;
        }

        public override bool Accepts(ParsedRecord record)
        {
            string resource = GetResource(record);
            if (this.onDemand || string.IsNullOrEmpty(this.Mount) || resource == null)
                return base.Accepts(record);

            return string.Equals(resource.Split('?')[0], this.Mount, StringComparison.OrdinalIgnoreCase);
        }
    }
}

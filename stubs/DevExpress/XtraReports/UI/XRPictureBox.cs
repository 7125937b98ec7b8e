// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>An image, or the one its "Image" binding reads, placed as Sizing says.</summary>
    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }

        public ImageSizeMode Sizing { get; set; }

        internal override void Draw(Graphics g, Rectangle bounds, DataContext context)
        {
            DrawFrame(g, bounds);
            var binding = DataBindings["Image"];
            var image = binding != null ? binding.GetValue(context) as Image : Image;
            if (image == null)
                return;
            var state = g.Save();
            g.SetClip(bounds);
            var size = image.Size;
            switch (Sizing)
            {
                case ImageSizeMode.StretchImage:
                    g.DrawImage(image, bounds);
                    break;
                case ImageSizeMode.ZoomImage:
                case ImageSizeMode.Squeeze:
                    var scale = Math.Min((float)bounds.Width / size.Width, (float)bounds.Height / size.Height);
                    if (Sizing == ImageSizeMode.Squeeze)
                        scale = Math.Min(1f, scale);
                    var w = size.Width * scale;
                    var h = size.Height * scale;
                    g.DrawImage(image, bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h);
                    break;
                case ImageSizeMode.CenterImage:
                    g.DrawImage(image, bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
                    break;
                case ImageSizeMode.Tile:
                    for (var y = bounds.Y; y < bounds.Bottom; y += size.Height)
                        for (var x = bounds.X; x < bounds.Right; x += size.Width)
                            g.DrawImage(image, x, y, size.Width, size.Height);
                    break;
                default:
                    g.DrawImage(image, bounds.X, bounds.Y, size.Width, size.Height);
                    break;
            }
            g.Restore(state);
        }
    }
}

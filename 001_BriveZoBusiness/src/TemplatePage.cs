/*
 * Base page that, before load, adds a debug label to any placeHeader placeholder and points any
 * imageQrCode image at image.aspx with a QR code id and size 100; pages lacking either control are
 * left unchanged.
 */
using System;
using System.Web.UI;

namespace BriveZo.Business
{
    public class TemplatePage : Page
    {
        protected override void OnPreLoad(EventArgs e)
        {
            base.OnPreLoad(e);

            System.Web.UI.WebControls.PlaceHolder header = (System.Web.UI.WebControls.PlaceHolder)FindControl("placeHeader");
            if (header != null)
            {
                header.Controls.Add(new LiteralControl("<div class='debug'>Debug: </div>"));
            }

            System.Web.UI.WebControls.Image imageQrCode = (System.Web.UI.WebControls.Image)FindControl("imageQrCode");
            if (imageQrCode != null)
            {
                imageQrCode.ImageUrl = "image.aspx?id=qrcode&size=100";
            }
        }
    }
}

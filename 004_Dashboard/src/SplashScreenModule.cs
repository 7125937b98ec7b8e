/*
 * Registers a single splash screen with the Ninject kernel. Load binds ISplashScreen to one
 * SplashForm that is built when the module loads, so every request returns that same instance.
 */
#region Imports

using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using DevExpress.UserSkins;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;

using log4net;

using Ninject.Core;

using BriveZo.Business;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Adapters;
using BriveZo.Core.Win.Extensibility;
using BriveZo.Core.Win.Licensing;
using BriveZo.Dashboard.Plugins;
using BriveZo.Resources;
using BriveZo.Core.Win.Presentation;
using BriveZo.Core.Win;

#endregion

internal sealed class SplashScreenModule : StandardModule
    {
        public override void Load()
        {
            this.Bind<ISplashScreen>().
                ToConstant(CreateSplash()).
                Using<Ninject.Core.Behavior.SingletonBehavior>();
        }

        #region Helper Methods

        private static SplashForm CreateSplash()
        {
            // The form takes the bitmap's exact width and height so the image fills it, and it
            // shows a white back color and a wait cursor while the application loads.
            Bitmap img = BriveZo.Resources.Properties.Resources.DashboardSplash;
            SplashForm ss = new SplashForm();
            ss.SetBackgroundImage(img);
            ss.Width = img.Width;
            ss.Height = img.Height;
            ss.BackColor = Color.White;
            ss.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            return ss;
        }

        #endregion
    }

/*
 * Shades a world map by the number of active listener sessions per country and places flag markers
 * with rich tooltips at listener locations. RenderPanel drives everything. On the first render, or
 * when the filters or palette need it, it builds the colour palette, loads a fresh map, installs a
 * theme that calls GetCountryDefinition for each country, and hooks view changes to
 * RebuildMapMarkers. Every render then refreshes _locations and _mapValues, feeds point geometries
 * to the last two map layers and rebuilds the markers. Colours live in four fields, are saved and
 * restored as "R,G,B" layout properties, and are edited through a colour dialog that rebuilds the
 * palette.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveZo.Collector;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Extensibility;
using BriveZo.Core.Win.Model;
using BriveZo.Dashboard.Model;
using BriveZo.Dashboard.Plugins;
using BriveZo.Extensibility.Dashboard.Plugins;
using DevComponents.DotNetBar;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using log4net;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Layers;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;
using Point = SharpMap.Geometries.Point;

namespace BriveZo.Dashboard.Presentation.Plugins
{
    [PlugInDescriptionAttribute(Description = "Map")]
    internal sealed class WorldMapPanel : BasePlugInPanel
    {
        private IContainer components;
        private MapBox mapBox;
        private SuperTooltip toolTip;
        private SaveFileDialog saveFileDialog;
        private LabelX lblCoords2;
        private BarManager barManager;
        private DevExpress.XtraBars.Bar toolBar;
        private BarButtonItem fullExtentButton;
        private BarButtonItem zoomRectButton;
        private BarButtonItem zoomDragButton;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem panButton;
        private BarButtonItem screenShotButton;

        /// <summary>
        /// Palette built by ChartFactory.InitializeBrushes with 101 entries and indexed by the
        /// Second value of a _mapValues pair, so it must cover indices 0 to 100. An empty list
        /// tells RenderPanel that the map still has to be built.
        /// </summary>
        private readonly IList<Brush> _brushes = new List<Brush>();
        private Image _flagImage;
        private static readonly ILog _log = LogManager.GetLogger(typeof (WorldMapPanel));
        /// <summary>
        /// Locations with at least one session on an enabled filtered server, replaced by
        /// FillServers on each render. RebuildMapMarkers and AssignLocationGeometries read it.
        /// </summary>
        private IEnumerable<Location> _locations = new List<Location>();

        /// <summary>
        /// Keyed by three-letter ISO country code. First is the number of matching sessions and
        /// Second is the palette index (0 to 100) that FillValues derives from it. The map theme
        /// callback reads it while drawing, so it is refilled before each redraw.
        /// </summary>
        private readonly Dictionary<string, Pair<int, int>> _mapValues =
            new Dictionary<string, Pair<int, int>>();

        /// <summary>
        /// Start and end colours bound the shading gradient. The land colour goes to the palette
        /// builder and fills countries with no listeners. The background is the map's back colour.
        /// LayoutProperties saves all four.
        /// </summary>
        private Color _backgroundColor;
        private Color _landColor;
        private Color _startColor;
        private Color _endColor;

        /// <summary>
        /// Defaults are set only after InitializeComponent. Layout properties applied later through
        /// SetLayoutProperty can replace them before RenderPanel first builds the palette from
        /// them.
        /// </summary>
        public WorldMapPanel()
        {
            InitializeComponent();

            SetLandColor(DefaultHighlightColor());
            SetStartColor(DefaultStartColor());
            SetEndColor(DefaultEndColor());
            SetBackgroundColor(DefaultBackgroundColor());
        }

        /// <summary>
        /// Disposes the designer container, which owns the bar manager created in
        /// InitializeComponent, before the base control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (_flagImage != null)
                    _flagImage.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the map box, tooltip, save dialog and coordinate label, and a top toolbar of
        /// five check-style buttons wired to the click handlers below. BeginInit and EndInit
        /// bracket the bar manager setup so its bars, items and dock controls take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            mapBox = new MapBox();
            toolTip = new SuperTooltip();
            saveFileDialog = new SaveFileDialog();
            lblCoords2 = new LabelX();
            barManager = new BarManager(components);
            toolBar = new DevExpress.XtraBars.Bar();
            fullExtentButton = new BarButtonItem();
            zoomDragButton = new BarButtonItem();
            zoomRectButton = new BarButtonItem();
            panButton = new BarButtonItem();
            screenShotButton = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ((ISupportInitialize) barManager).BeginInit();
            SuspendLayout();
            // 
            // mapBox
            // 
            mapBox.ActiveTool = MapBoxTools.None;
            mapBox.Cursor = Cursors.Default;
            mapBox.Dock = DockStyle.Fill;
            mapBox.FineZoomFactor = 10D;
            mapBox.Location = new System.Drawing.Point(26, 0);
            mapBox.Name = StringDecoder.ResolveString(1222098270);
            mapBox.QueryLayerIndex = 0;
            mapBox.SelectionBackColor = Color.FromArgb(210, 244, 244, 244);
            mapBox.SelectionForeColor = Color.FromArgb(244, 244, 244);
            mapBox.Size = new Size(762, 547);
            mapBox.TabIndex = 22;
            mapBox.Text = StringDecoder.ResolveString(1222098217);
            mapBox.WheelZoomMagnitude = 2D;
            mapBox.MouseMove += mapBox_MouseMove;
            // 
            // toolTip
            // 
            toolTip.DefaultFont = new Font(StringDecoder.ResolveString(1222093538), 8.25F, FontStyle.Regular,
                                           GraphicsUnit.Point, ((byte) (0)));
            toolTip.DelayTooltipHideDuration = 3000;
            toolTip.LicenseKey = StringDecoder.ResolveString(1222098235);
            toolTip.TooltipDuration = 30;
            // 
            // saveFileDialog
            // 
            saveFileDialog.DefaultExt = StringDecoder.ResolveString(1222098198);
            saveFileDialog.FileName = StringDecoder.ResolveString(1222098412);
            // 
            // lblCoords2
            // 
            lblCoords2.AutoSize = true;
            lblCoords2.BackColor = Color.Transparent;
            lblCoords2.BackgroundImageLayout = ImageLayout.None;
            lblCoords2.BackgroundStyle.Class = string.Empty;
            lblCoords2.Location = new System.Drawing.Point(43, 3);
            lblCoords2.Name = StringDecoder.ResolveString(1222098418);
            lblCoords2.Size = new Size(65, 15);
            lblCoords2.TabIndex = 27;
            lblCoords2.Text = StringDecoder.ResolveString(1222098373);
            // 
            // barManager
            // 
            barManager.Bars.AddRange(new[] {toolBar});
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[]
                                          {
                                              fullExtentButton,
                                              zoomRectButton,
                                              zoomDragButton,
                                              panButton,
                                              screenShotButton
                                          });
            barManager.MainMenu = toolBar;
            barManager.MaxItemId = 5;
            // 
            // toolBar
            // 
            toolBar.BarName = StringDecoder.ResolveString(1222098344);
            toolBar.DockCol = 0;
            toolBar.DockRow = 0;
            toolBar.DockStyle = BarDockStyle.Top;
            toolBar.FloatLocation = new System.Drawing.Point(-2, 318);
            toolBar.LinksPersistInfo.AddRange(new[]
                                                  {
                                                      new LinkPersistInfo(fullExtentButton),
                                                      new LinkPersistInfo(zoomDragButton),
                                                      new LinkPersistInfo(zoomRectButton),
                                                      new LinkPersistInfo(panButton),
                                                      new LinkPersistInfo(screenShotButton)
                                                  });
            toolBar.OptionsBar.MultiLine = true;
            toolBar.OptionsBar.UseWholeRow = true;
            toolBar.Text = StringDecoder.ResolveString(1222098344);
            // 
            // fullExtentButton
            // 
            fullExtentButton.ButtonStyle = BarButtonStyle.Check;
            fullExtentButton.Caption = StringDecoder.ResolveString(1222098360);
            fullExtentButton.Glyph = ImageResources.BitmapResource12();
            fullExtentButton.Id = 0;
            fullExtentButton.Name = StringDecoder.ResolveString(1222098357);
            fullExtentButton.ItemClick += fullExtentButton_ItemClick;
            // 
            // zoomDragButton
            // 
            zoomDragButton.ButtonStyle = BarButtonStyle.Check;
            zoomDragButton.Caption = StringDecoder.ResolveString(1222098335);
            zoomDragButton.Glyph = ImageResources.BitmapResource25();
            zoomDragButton.Id = 2;
            zoomDragButton.Name = StringDecoder.ResolveString(1222095471);
            zoomDragButton.ItemClick += zoomDragButton_ItemClick;
            // 
            // zoomRectButton
            // 
            zoomRectButton.ButtonStyle = BarButtonStyle.Check;
            zoomRectButton.Caption = StringDecoder.ResolveString(1222095479);
            zoomRectButton.Glyph = ImageResources.BitmapResource30();
            zoomRectButton.Id = 1;
            zoomRectButton.Name = StringDecoder.ResolveString(1222095426);
            zoomRectButton.ItemClick += zoomRectButton_ItemClick;
            // 
            // panButton
            // 
            panButton.ButtonStyle = BarButtonStyle.Check;
            panButton.Caption = StringDecoder.ResolveString(1222095446);
            panButton.Glyph = ImageResources.BitmapResource13();
            panButton.Id = 3;
            panButton.Name = StringDecoder.ResolveString(1222095404);
            panButton.ItemClick += panButton_ItemClick;
            // 
            // screenShotButton
            // 
            screenShotButton.ButtonStyle = BarButtonStyle.Check;
            screenShotButton.Caption = StringDecoder.ResolveString(1222095411);
            screenShotButton.Glyph = ImageResources.BitmapResource18();
            screenShotButton.Id = 4;
            screenShotButton.Name = StringDecoder.ResolveString(1222095372);
            screenShotButton.ItemClick += screenShotButton_ItemClick;
            // 
            // barDockControlTop
            // 
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new Size(788, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 547);
            barDockControlBottom.Size = new Size(788, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Size = new Size(26, 547);
            // 
            // barDockControlRight
            // 
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(788, 0);
            barDockControlRight.Size = new Size(0, 547);
            // 
            // WorldMapPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblCoords2);
            Controls.Add(mapBox);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = StringDecoder.ResolveString(1222095595);
            Size = new Size(788, 547);
            Resize += WorldMapPanelPanel_Resize;
            ((ISupportInitialize) barManager).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #region Properties

        /// <summary>
        /// Snapshots the view centre, the zoom and the four colours as name/value strings. Colours
        /// are written as "R,G,B" with alpha dropped, so FromArgb(58,111,32) becomes "58,111,32",
        /// which SetLayoutProperty splits back into three integers. Numbers use the current
        /// culture's ToString, matching the culture-dependent double.Parse on the way back in.
        /// </summary>
        public override IEnumerable<LayoutProperty> LayoutProperties
        {
            get
            {
                var properties = new List<LayoutProperty>();

                properties.Add(new LayoutProperty(StringDecoder.ResolveString(1222095615),
                                                  mapBox.Map.Center.X.ToString()));

                properties.Add(new LayoutProperty(StringDecoder.ResolveString(1222095561),
                                                  mapBox.Map.Center.Y.ToString()));

                // The zoom entry is keyed by the same resolved string as the zoom button caption,
                // and SetLayoutProperties looks zoom up by that key to apply it last.
                properties.Add(new LayoutProperty(StringDecoder.ResolveString(1222095479),
                                                  mapBox.Map.Zoom.ToString()));

                properties.Add(new LayoutProperty(StringDecoder.ResolveString(1222095579),
                                                  LandColor().R + "," +
                                                  LandColor().G + "," +
                                                  LandColor().B));

                properties.Add(new LayoutProperty(StringDecoder.ResolveString(1222095547),
                                                  EndColor().R + "," +
                                                  EndColor().G + "," +
                                                  EndColor().B));

                properties.Add(new LayoutProperty(StringDecoder.ResolveString(1222095518),
                                                  StartColor().R + "," +
                                                  StartColor().G + "," +
                                                  StartColor().B));

                properties.Add(new LayoutProperty(StringDecoder.ResolveString(1222095740),
                                                  BackgroundColor().R + "," +
                                                  BackgroundColor().G + "," +
                                                  BackgroundColor().B));

                return properties;
            }
        }

        #endregion

        #region Colours

        public Color EndColor()
        {
            return _endColor;
        }

        /// <summary>
        /// Setters only store the colour. The palette and map pick it up the next time RenderPanel
        /// rebuilds the map or the colour dialog rebuilds the brushes.
        /// </summary>
        public void SetEndColor(Color colour)
        {
            _endColor = colour;
        }

        public Color LandColor()
        {
            return _landColor;
        }

        public void SetLandColor(Color colour)
        {
            _landColor = colour;
        }

        public Color StartColor()
        {
            return _startColor;
        }

        public void SetStartColor(Color colour)
        {
            _startColor = colour;
        }

        public Color BackgroundColor()
        {
            return _backgroundColor;
        }

        public void SetBackgroundColor(Color colour)
        {
            _backgroundColor = colour;
        }

        /// <summary>
        /// These defaults seed the constructor and are passed to the colour dialog as reset values
        /// next to the current colours.
        /// </summary>
        public Color DefaultBackgroundColor()
        {
            return Color.FromArgb(207, 232, 250);
        }

        public Color DefaultHighlightColor()
        {
            return Color.White;
        }

        public Color DefaultStartColor()
        {
            return Color.FromArgb(157, 228, 123);
        }

        public Color DefaultEndColor()
        {
            return Color.FromArgb(58, 111, 32);
        }

        #endregion

        #region Fill

        /// <summary>
        /// Keeps the model locations that have at least one session on an enabled filtered server.
        /// Without a filter the list is emptied, so no markers or point geometries are drawn.
        /// </summary>
        private void FillServers()
        {
            if (null != ServersFilter)
                _locations = DashBoard.DashboardModel.Locations.Where(location => HasData(location.Sessions)).ToList();
            else
                _locations = new List<Location>();
        }

        /// <summary>
        /// True when any session's server matches at least one enabled filter item. ShowSession
        /// gives the match count for each session, and any count above zero qualifies the location.
        /// </summary>
        private bool HasData(IList<ServerSession> serverSessions)
        {
            return serverSessions.Select(ShowSession).Any(count => count > 0);
        }

        #endregion

        /// <summary>
        /// Collects the active sessions whose server name matches an enabled filter item and passes
        /// them to FillValues to recount countries. With no filter it returns at once and
        /// _mapValues keeps its previous contents.
        /// </summary>
        private void FillCountries()
        {
            if (null == ServersFilter)
                return;

            IList<ServerSession> serverSessions = new List<ServerSession>();

            // Both collections are locked while they are enumerated, the filter items first and
            // then the active users. Writers that lock the same objects cannot change them
            // mid-loop, and any code taking both locks needs this same order to avoid deadlock.
            lock (ServersFilter.Items)
            {
                lock (DashBoard.DashboardModel.ActiveUsers)
                {
                    foreach (ServerSession serverSession in DashBoard.DashboardModel.ActiveUsers)
                    {
                        var serverSession1 = serverSession;
                        int i =
                            ServersFilter.Items.Where(
                                item => item.Name != null && item.Name.Equals(serverSession1.Server.Name) && item.Enabled).Count();
                        if (i > 0)
                            serverSessions.Add(serverSession);
                    }
                }
            }

            FillValues(_mapValues, serverSessions);
        }


        /// <summary>
        /// Turns a session's country code into the model's three-letter ISO code. Single throws
        /// when no country or several countries match, and the catch turns either case into an
        /// empty string, under which all such sessions are then counted together.
        /// </summary>
        private string GetCountryCode3FullName(string name)
        {
            try
            {
                var country =
                    DashBoard.DashboardModel.Countries.Single(x => x.Code == name);
                return country.IsoCode3;
            }
            catch
            {
                return string.Empty;
            }
        }


        private void FillValues(Dictionary<string, Pair<int, int>> cachedMapValues,
                                IEnumerable<ServerSession> serverSessions)
        {
            // Cleared first so that a country whose sessions have all ended loses its shading
            // instead of keeping a stale value.
            cachedMapValues.Clear();

            foreach (ServerSession serverSession in serverSessions)
            {
                if (null != serverSession.CountryCode)
                {
                    string countryCode = GetCountryCode3FullName(serverSession.CountryCode);

                    // Incrementing First through the indexer compiles only because Pair is a
                    // reference type, so the stored pair is updated in place. A new country starts
                    // at a count of 1 and index 0.
                    if (cachedMapValues.ContainsKey(countryCode))
                        cachedMapValues[countryCode].First += 1;
                    else
                        cachedMapValues.Add(countryCode, new Pair<int, int>(1, 0));
                }
            }

            // min starts high so the first count replaces it. An empty dictionary leaves both
            // loops with nothing to do, and no country is shaded.
            int min = 9999;
            int max = 0;

            foreach (Pair<int, int> pair in cachedMapValues.Values)
            {
                if (pair.First > max)
                    max = pair.First;

                if (pair.First < min)
                    min = pair.First;
            }

            // Converts each count to a palette index. With counts A=2, B=5 and C=10, min is 2 and
            // max is 10. A gets 0.01, so index 1. B gets (5-2)/(10-2)=0.375, so index 37. C gets
            // 1.0, so index 100. Changing Second through the indexer does not modify the
            // dictionary, so enumerating Keys stays valid.
            foreach (string key in cachedMapValues.Keys)
            {
                int value = cachedMapValues[key].First;
                cachedMapValues[key].Second = (int) (100.0*GetValue(value, min, max));
            }
        }

        /// <summary>
        /// Maps a count into the range (0,1]. A count at or below min gives 0.01, so even the
        /// smallest country gets palette index 1 rather than 0, and a count above max is clamped to
        /// 1. When every count is equal, value &lt;= min catches the case first, so a zero max-min
        /// is never used as a divisor.
        /// </summary>
        private double GetValue(double value, double min, double max)
        {
            if (value <= min)
                return 0.01;
            if (value > max)
                return 1;
            return (value - min)/(max - min);
        }

        /// <summary>
        /// Theme callback, called for each country feature as the layer draws. It reads the
        /// feature's country-code column, upper-cases the code, normalises it through ChartFactory
        /// and looks it up in _mapValues. It returns null while the panel has no dashboard or the
        /// country has no sessions, so the land-coloured default style set in RenderPanel applies.
        /// </summary>
        private VectorStyle GetCountryDefinition(FeatureDataRow featureDataRow)
        {
            if (null == DashBoard)
                return null;

            string name =
                ChartFactory.NormalizeCountryCode(
                    featureDataRow[StringDecoder.ResolveString(1222095680)].ToString().ToUpperInvariant());

            if (_mapValues.ContainsKey(name))
            {
                var style = new VectorStyle();
                // Second lies between 0 and 100, so _brushes must already hold 101 brushes.
                // RenderPanel and the colour dialog both build exactly that many.
                style.Fill = _brushes[_mapValues[name].Second];
                style.Outline = Pens.DarkGray;
                style.EnableOutline = true;

                return style;
            }

            return null;
        }

        /// <summary>
        /// Clones the current map image, asks for a file name, and on OK queues a JPEG save
        /// followed by a message showing the chosen path. Without a rendered image it only shows a
        /// message.
        /// </summary>
        private void TakeScreenShot()
        {
            if (mapBox.Image != null)
            {
                MethodInvoker actionSaveImage = null;
                EventHandler saveImageEvent = delegate
                                                  {
                                                      Image image =
                                                          (Image) mapBox.Image.Clone();

                                                      if (DialogResult.OK == saveFileDialog.ShowDialog())
                                                      {
                                                          if (actionSaveImage == null)
                                                              actionSaveImage = delegate
                                                                                    {
                                                                                        image.Save(
                                                                                            saveFileDialog.
                                                                                                FileName,
                                                                                            ImageFormat.Jpeg);
                                                                                        image.Dispose();
                                                                                        string
                                                                                            screenShotResultText
                                                                                                =
                                                                                                StringDecoder.ResolveString(
                                                                                                    1222098288);
                                                                                        XtraMessageBox.
                                                                                            Show(string.
                                                                                                     Format
                                                                                                     (
                                                                                                         screenShotResultText
                                                                                                         ,
                                                                                                         saveFileDialog
                                                                                                             .
                                                                                                             FileName));
                                                                                        // The save dialog can change the process's current
                                                                                        // directory, so it is reset to the folder of the
                                                                                        // executing assembly after saving.
                                                                                        Environment
                                                                                            .CurrentDirectory =
                                                                                            Path.GetDirectoryName(
                                                                                                Assembly.
                                                                                                    GetExecutingAssembly
                                                                                                    ().Location);
                                                                                    };

                                                          // BeginInvoke queues the save on the UI thread, so
                                                          // it runs after the current click handling has
                                                          // returned.
                                                          BeginInvoke(actionSaveImage);
                                                      }
                                                      else
                                                      {
                                                          image.Dispose();
                                                      }
                                                  };

                saveImageEvent(null, null);
            }
            else
            {
                XtraMessageBox.Show(StringDecoder.ResolveString(1222095696));
            }
        }

        /// <summary>
        /// Repaints only after the first render has finished, and skips a map box with a zero or
        /// negative size. RenderPanel and RebuildMapMarkers call it directly with null arguments.
        /// </summary>
        private void WorldMapPanelPanel_Resize(object sender, EventArgs e)
        {
            if (!Rendered)
                return;
            if (!(mapBox.Size.IsEmpty || mapBox.Size.Height <= 0 || mapBox.Size.Width <= 0))
                mapBox.Refresh();
        }

        /// <summary>
        /// The toolbar buttons are check style but not grouped, so each handler clears them all
        /// before pressing its own to keep exactly one down.
        /// </summary>
        private void UnChecksAllButton()
        {
            fullExtentButton.Down = false;
            zoomRectButton.Down = false;
            zoomDragButton.Down = false;
            panButton.Down = false;
            screenShotButton.Down = false;
        }

        /// <summary>
        /// Recreates all flag markers for the current view. RenderPanel subscribes it to the map's
        /// view-change event, so it runs after every pan or zoom, and it also runs at the end of
        /// each render.
        /// </summary>
        public void RebuildMapMarkers()
        {
            // Always takes index 0 until the collection is empty, so removing items cannot skip
            // any. Each marker is disposed because it is not reused.
            for (; mapBox.Controls.Count > 0;)
            {
                Control compToRemove = mapBox.Controls[0];
                mapBox.Controls.Remove(compToRemove);
                compToRemove.Dispose();
            }

            // The tooltip is replaced so it drops the registrations for the picture boxes just
            // disposed. Its font, timings and key are copied across first.
            string licenseKey = toolTip.LicenseKey;
            Font defaultFont = toolTip.DefaultFont;
            int delayTime = toolTip.DelayTooltipHideDuration;
            int duration = toolTip.TooltipDuration;

            toolTip.Dispose();

            toolTip = new SuperTooltip();
            toolTip.DefaultFont = defaultFont;
            toolTip.DelayTooltipHideDuration = delayTime;
            toolTip.LicenseKey = licenseKey;
            toolTip.TooltipDuration = duration;

            // Map.Zoom is the width of the view in world units, so markers appear only once the
            // view is narrower than 30 units.
            if (mapBox.Map.Zoom < 30)
            {
                const string resource = "BriveZo.Dashboard.Resources.Plugins.WorldMapPanel.flag.png";
                Assembly ass = Assembly.Load("BriveZo.Resources");
                // One flag image is loaded once from the resources assembly and shared by every
                // marker.
                if (_flagImage == null)
                {
                    using (var flagStream = ass.GetResourceStream(resource))
                    using (Image flagSource = Image.FromStream(flagStream))
                    {
                        _flagImage = new Bitmap(flagSource);
                    }
                }
                Image image = _flagImage;
                int count = 0;
                foreach (Location location in _locations)
                {
                    var pictureBox = new PictureBox();
                    PointF point =
                        mapBox.Map.WorldToImage(new Point(location.Longitude, location.Latitude));

                    // Only locations whose projected point lies strictly inside the map box get a
                    // marker. Locations outside the view do not count toward the limit below.
                    if (point.X > 0 && point.Y > 0 && point.X < mapBox.Width && point.Y < mapBox.Height)
                    {
                        pictureBox.Location = new System.Drawing.Point((int) point.X - 8, (int) point.Y - 8);
                        pictureBox.BackColor = Color.Transparent;
                        pictureBox.Image = image;
                        pictureBox.Width = image.Width;
                        pictureBox.Height = image.Height;

                        string headerText = string.Empty;
                        string footerText = string.Empty;

                        // The header depends on the session count. Several sessions show the count
                        // and the location name, and more than three also start the footer with a
                        // resolved "more" text. A single session shows the location name and its
                        // stream. FillServers keeps only locations with a filtered session, so
                        // Sessions[0] exists.
                        if (location.Sessions.Count() > 1)
                        {
                            string locationStatsText = StringDecoder.ResolveString(1222095844);

                            headerText = string.Format(locationStatsText, location.Sessions.Count(), location.Name);

                            if (location.Sessions.Count() > 3)
                            {
                                string locationMoreText = StringDecoder.ResolveString(1222095823);
                                footerText = locationMoreText;
                            }
                        }
                        else
                        {
                            string locationStatsServerText = StringDecoder.ResolveString(1222095777);
                            headerText = string.Format(locationStatsServerText, location.Name, location.Sessions[0].StreamName);
                        }

                        // At most three sessions are listed, and the loop breaks on the fourth. A
                        // location with five sessions therefore shows a header with 5, then the
                        // "more" text and three session entries.
                        int contSessions = 0;

                        foreach (ServerSession serverSession in location.Sessions)
                        {
                            contSessions++;

                            if (contSessions > 3)
                                break;

                            string playerName =
                                serverSession.Player != null ? serverSession.Player.FullName : StringDecoder.ResolveString(1222095756);

                            string countryText = StringDecoder.ResolveString(1222095761);
                            string cityText = StringDecoder.ResolveString(1222095761);
                            // These fallbacks stay when the session has no country code or the
                            // model has no matching country. The city is only looked up once a
                            // country is found.
                            string flagText = "Unknown.png";

                            if (serverSession.CountryCode != null)
                            {
                                ServerSession currentSession = serverSession;
                                Country country =
                                    DashBoard.DashboardModel.Countries.SingleOrDefault(
                                        x => x.Code == currentSession.CountryCode);

                                if (null != country)
                                {
                                    countryText = country.Name;
                                    flagText = country.IsoCode2.ToLower();
                                    cityText = serverSession.CityName != null ? serverSession.CityName : StringDecoder.ResolveString(1222094973);
                                }
                            }

                            string flagHtml = StringDecoder.ResolveString(1222094912);

                            // Each listed session fills the resolved template with six values:
                            // country, city, IP address, player name, flag file name and stream
                            // name.
                            string html = string.Format(flagHtml,
                                                        countryText,
                                                        cityText,
                                                        serverSession.IpAddress,
                                                        playerName,
                                                        flagText,
                                                        serverSession.StreamName);

                            footerText += html;
                        }

                        toolTip.SetSuperTooltip(pictureBox,
                                                new SuperTooltipInfo(headerText, string.Empty,
                                                                     footerText, null, null,
                                                                     eTooltipColor.Default));

                        mapBox.Controls.Add(pictureBox);
                        count++;
                    }

                    // Counts only markers actually placed, and the check follows the increment, so
                    // the loop stops once 101 markers are on the map.
                    if (count > 100)
                        break;
                }
            }

            // Repaints the map box so the new markers and the current view are drawn together.
            WorldMapPanelPanel_Resize(null, null);
        }

        /// <summary>
        /// Returns early when there is no dashboard or the panel is hidden or zero-width, so hidden
        /// panels do no work.
        /// </summary>
        public override void RenderPanel()
        {
            if (null == DashBoard)
                return;

            if (false == Visible)
                return;

            if (Width == 0)
                return;

            toolBar.Visible = true;

            // The map is rebuilt when the filters must be reset, or when servers are being
            // filtered but the palette has not been built yet.
            if (MustResetFilters() ||
                (ServersFilter.Items.Count > 0 && _brushes != null && _brushes.Count == 0))
            {
                IEnumerable<LayoutProperty> layoutProperties = null;

                // The current centre, zoom and colours are captured before the map is replaced,
                // but only when the filter count differs from the server count or the palette is
                // empty. They are restored after the rebuild.
                if (null != ServersFilter &&
                    ((ServersFilter.Items.Count != DashBoard.DashboardModel.Servers.Count()) ||
                     (ServersFilter.Items.Count > 0 && _brushes != null && _brushes.Count == 0)))
                {
                    layoutProperties = LayoutProperties;
                }

                // Builds 101 brushes, indices 0 to 100, from the start, end and land colours for
                // FillValues' indices to select.
                ChartFactory.InitializeBrushes(101, _brushes,
                                               StartColor(),
                                               EndColor(),
                                               LandColor());

                // A fresh map replaces the previous one and discards its view, which is why the
                // layout was captured first.
                mapBox.Map = ChartFactory.InitializeMap(ApplicationInfo.ReferenceLocationsMapsDataDirectory);
                mapBox.Map.BackColor = BackgroundColor();

                var myTheme = new CustomTheme(GetCountryDefinition);
                var vectorStyle = new VectorStyle();
                vectorStyle.Fill = new SolidBrush(LandColor());
                vectorStyle.Outline = Pens.DarkGray;
                vectorStyle.EnableOutline = true;
                myTheme.DefaultStyle = vectorStyle;

                ((VectorLayer) mapBox.Map.Layers[0]).Theme = myTheme;

                // The handler is attached to each newly built map, so view changes on it trigger
                // RebuildMapMarkers.
                mapBox.Map.MapViewOnChange += RebuildMapMarkers;

                mapBox.ActiveTool = MapBoxTools.Pan;

                if (MustResetFilters())
                    InitializeFilters();

                if (layoutProperties != null)
                    SetLayoutProperties(layoutProperties);
            }

            // FillServers must run before the geometries and markers are built from _locations.
            // FillCountries must run before the redraw so the theme sees the new counts.
            FillServers();
            FillCountries();

            if (mapBox.Map.Layers.Count > 0)
            {
                // The second-to-last layer receives single-session locations and the last layer
                // receives multi-session ones. The map from InitializeMap supplies these two
                // layers.
                AssignLocationGeometries((VectorLayer) mapBox.Map.Layers[mapBox.Map.Layers.Count - 2], _locations, true);
                AssignLocationGeometries((VectorLayer) mapBox.Map.Layers[mapBox.Map.Layers.Count - 1], _locations, false);
            }

            RebuildMapMarkers();

            // Rendered is set before calling the resize handler, which would otherwise return at
            // once. Any failure there is logged rather than thrown.
            if (!Rendered)
            {
                try
                {
                    Rendered = true;
                    WorldMapPanelPanel_Resize(this, null);
                }
                catch (Exception exception)
                {
                    _log.Error("Error trying to invoke broadcast window resize method: " +
                               exception.Message, exception);
                }
            }
        }

        /// <summary>
        /// Replaces the layer's data source with one point per matching location. With normal true
        /// it keeps locations with exactly one session, and with false it keeps those with more
        /// than one. A location with no sessions goes to neither layer.
        /// </summary>
        public void AssignLocationGeometries(VectorLayer vectorLayer, IEnumerable<Location> locations, bool normal)
        {
            var points = new Collection<SharpMap.Geometries.Geometry>();

            foreach (Location location in locations)
            {
                if (location.Sessions.Count == 1 && normal)
                {
                    points.Add(new Point(location.Longitude, location.Latitude));
                }
                else if (location.Sessions.Count > 1 && !normal)
                {
                    points.Add(new Point(location.Longitude, location.Latitude));
                }
            }

            var gp = new GeometryProvider(points);
            vectorLayer.DataSource = gp;
        }

        /// <summary>
        /// Applies one saved property by matching its name against the resolved keys, and ignores
        /// unknown names. A colour needs exactly three comma-separated parts. Int32.Parse throws on
        /// non-numeric text, and FromArgb throws outside 0 to 255. Colour changes only take effect
        /// when the palette or map is next rebuilt.
        /// </summary>
        public override void SetLayoutProperty(string name, string value)
        {
            if (name.Equals(StringDecoder.ResolveString(1222095579)))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    string[] colors = value.Split(new[] {','});
                    if (3 == colors.Length)
                    {
                        SetLandColor(Color.FromArgb(
                                         Int32.Parse(colors[0]),
                                         Int32.Parse(colors[1]),
                                         Int32.Parse(colors[2])
                                         ));
                    }
                }
            }
            else if (name.Equals(StringDecoder.ResolveString(1222095547)))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    string[] colors = value.Split(new[] {','});
                    if (3 == colors.Length)
                    {
                        SetEndColor(Color.FromArgb(
                                        Int32.Parse(colors[0]),
                                        Int32.Parse(colors[1]),
                                        Int32.Parse(colors[2])
                                        ));
                    }
                }
            }
            else if (name.Equals(StringDecoder.ResolveString(1222095518)))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    string[] colors = value.Split(new[] {','});
                    if (3 == colors.Length)
                    {
                        SetStartColor(Color.FromArgb(
                                          Int32.Parse(colors[0]),
                                          Int32.Parse(colors[1]),
                                          Int32.Parse(colors[2])
                                          ));
                    }
                }
            }
            else if (name.Equals(StringDecoder.ResolveString(1222095740)))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    string[] colors = value.Split(new[] {','});
                    if (3 == colors.Length)
                    {
                        SetBackgroundColor(Color.FromArgb(
                                               Int32.Parse(colors[0]),
                                               Int32.Parse(colors[1]),
                                               Int32.Parse(colors[2])
                                               ));
                    }
                }
            }
            else if (name.Equals(StringDecoder.ResolveString(1222095615)))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The centre coordinates are written straight into the map's centre point. The
                    // zoom is set through its property.
                    mapBox.Map.Center.X = double.Parse(value);
                }
            }
            else if (name.Equals(StringDecoder.ResolveString(1222095561)))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    mapBox.Map.Center.Y = double.Parse(value);
                }
            }
            else if (name.Equals(StringDecoder.ResolveString(1222095479)))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    mapBox.Map.Zoom = double.Parse(value);
                }
            }

            // The dashboard rebuilds this panel's context menu after every property, including
            // unrecognised ones, so DashBoard must be set before this is called.
            DashBoard.CreateContextualMenuForPlugIn(this);
        }

        /// <summary>
        /// Applies every property except zoom, then zoom last, so the zoom is set once the centre
        /// coordinates are in place. If several zoom entries exist, only the first is deferred and
        /// the others apply in list order.
        /// </summary>
        public override void SetLayoutProperties(IEnumerable<LayoutProperty> properties)
        {
            LayoutProperty zoomProperty = properties.Where(p => p.Name.Equals(StringDecoder.ResolveString(1222095479))).FirstOrDefault();

            foreach (LayoutProperty property in properties)
            {
                if (property != zoomProperty)
                {
                    SetLayoutProperty(property.Name, property.Value);
                }
            }

            if (zoomProperty != null)
            {
                SetLayoutProperty(zoomProperty.Name, zoomProperty.Value);
            }
        }

        #region Contextual Menu

        /// <summary>
        /// Builds a one-item context menu whose item opens the colour dialog.
        /// </summary>
        public override ContextMenuStrip CreateContextualMenu()
        {
            var contextMenuStrip = new ContextMenuStrip();

            var menuItemChangeColours = new ToolStripMenuItem(StringDecoder.ResolveString(1222094989));

            menuItemChangeColours.Click += menuItemChangeColours_Click;

            menuItemChangeColours.Image = ImageResources.BitmapResource19();

            contextMenuStrip.Items.Add(menuItemChangeColours);

            return contextMenuStrip;
        }

        /// <summary>
        /// Opens the colour dialog with the current and default value of each colour. By the code's
        /// mapping, top is background, bottom is start, bottom right is end and middle is land. A
        /// background change is applied to the map at once. A change to any gradient or land colour
        /// clears and rebuilds the 101-brush palette before repainting.
        /// </summary>
        private void menuItemChangeColours_Click(object sender, EventArgs e)
        {
            Color colourBackGround = BackgroundColor();
            Color defaultBackgroundColour = DefaultBackgroundColor();

            using (var tintMapForm = new ColorSettingsForm(colourBackGround
                                                           , defaultBackgroundColour
                                                           , StartColor()
                                                           , DefaultStartColor()
                                                           , EndColor()
                                                           , DefaultEndColor()
                                                           , LandColor()
                                                           , DefaultHighlightColor()
                                           ))
            {
                if (tintMapForm.ShowDialog(this) == DialogResult.OK)
                {
                    if (tintMapForm.GetTopColor() != BackgroundColor())
                    {
                        SetBackgroundColor(tintMapForm.GetTopColor());

                        mapBox.Map.BackColor = BackgroundColor();
                    }

                    if (StartColor() != tintMapForm.GetBottomColor() ||
                        EndColor() != tintMapForm.GetBottomRightColor() ||
                        LandColor() != tintMapForm.GetMiddleColor())
                    {
                        SetStartColor(tintMapForm.GetBottomColor());
                        SetEndColor(tintMapForm.GetBottomRightColor());
                        SetLandColor(tintMapForm.GetMiddleColor());
                        _brushes.Clear();
                        ChartFactory.InitializeBrushes(101, _brushes,
                                                       StartColor(),
                                                       EndColor()
                                                       ,
                                                       LandColor());
                        mapBox.Refresh();
                    }
                }
            }
        }

        #endregion

        #region client events

        /// <summary>
        /// Shows the world coordinates under the cursor in the corner label, using a resolved
        /// format string.
        /// </summary>
        private void mapBox_MouseMove(object sender, MapMouseMoveEventArgs e)
        {
            lblCoords2.Text = string.Format(StringDecoder.ResolveString(1222095214), e.WorldPos.X, e.WorldPos.Y);
        }

        /// <summary>
        /// This button selects the ZoomIn tool, while the drag button below selects ZoomWindow.
        /// </summary>
        private void zoomRectButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            UnChecksAllButton();
            zoomRectButton.Down = true;
            mapBox.ActiveTool = MapBoxTools.ZoomIn;
        }

        private void zoomDragButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            UnChecksAllButton();
            zoomDragButton.Down = true;
            mapBox.ActiveTool = MapBoxTools.ZoomWindow;
        }

        private void panButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            UnChecksAllButton();
            panButton.Down = true;
            mapBox.ActiveTool = MapBoxTools.Pan;
        }

        private void screenShotButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            UnChecksAllButton();
            screenShotButton.Down = true;
            TakeScreenShot();
        }

        /// <summary>
        /// Zooms to the extents of all map layers and repaints. The map's active tool is left
        /// unchanged.
        /// </summary>
        private void fullExtentButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            UnChecksAllButton();
            fullExtentButton.Down = true;
            if (mapBox.Map.Layers.Count > 0)
            {
                mapBox.Map.ZoomToExtents();
                mapBox.Refresh();
            }
        }

        #endregion

        /// <summary>
        /// Model changes are ignored until the first RenderPanel completes. After that, every
        /// change re-renders the whole panel.
        /// </summary>
        public override void ModelChange(object sender, ModelChangeEventArgs e)
        {
            if (false == Rendered)
                return;

            RenderPanel();
        }

        /// <summary>
        /// Counts the enabled filter items whose name equals the session's server name. Callers
        /// treat any count above zero as a shown session.
        /// </summary>
        private int ShowSession(ServerSession serverSession)
        {
            return
                ServersFilter.Items.Where(
                    item => item.Name != null && item.Name.Equals(serverSession.Server.Name) && item.Enabled).Count();
        }
    }
}

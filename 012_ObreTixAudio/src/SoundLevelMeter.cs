using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObreTix.Audio
{
    /// <summary>
    /// A sound level meter is a component that allows audio signal level to be viewed. 
    /// The sound level meter draws a horizontal line across the middle of the screen from left to right. 
    /// If the input sound level departs from zero, the line is deflected either upwards or downwards.
    /// </summary>
    [ToolboxBitmap(typeof(SoundLevelMeter), "Bitmap.SoundLevelMeter.ico")]
    [Description("A sound level meter is a component that allows audio signal level to be viewed. The sound level meter draws a horizontal line across the middle of the screen from left to right. If the input sound level departs from zero, the line is deflected either upwards or downwards.")]
    public  class SoundLevelMeter : Control
    {		
        #region Variables
        bool _ownerDraw;
        BorderStyle borderStyle;
        /// <summary>
        /// Array of short, that containts data for draed
        /// </summary>
        short[] _data = new short[] { };
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="ObreTix.Audio.SoundLevelMeter">SoundLevelMeter</see> 
        /// class.
        /// </summary>
        public SoundLevelMeter() : base()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            BorderStyle = BorderStyle.Fixed3D;
            BackColor = Color.Black;
            ForeColor = Color.Lime;
        }
        #endregion

        #region SoundLevelMeter Members
        private void DrawIndicator(Graphics g, Rectangle rect, short[] buffer)
        {
            g.Clear(BackColor);
            Pen pen = new Pen(ForeColor, 1);
            int h = rect.Height;
            int half = h / 2;
            if (buffer.Length < 2)
            {
                DrawLine(g, pen, rect.Width, half);
                pen.Dispose();
                return;
            }
            int max = 65536;
            Point[] pts = new Point[buffer.Length];
            int f = rect.Width > _data.Length ? rect.Width / _data.Length : 1;
            for(int i = 0; i < _data.Length; i ++)
            {
                int y = half - h * _data[i] / max;
                int x = i < _data.Length - 1 ? f * i : rect.Width;
                pts[i] = new Point(x, y);
            }
            g.DrawLines(pen, pts);
            pen.Dispose();
        }
        private void DrawLine(Graphics g, Pen pen, int w, int h)
        {
            g.DrawLine(pen, 0, h, w, h);
        }
        private void DrawBars(Graphics g, Rectangle rect, short[] buffer)
        {
            g.Clear(BackColor);
            Pen pen = new Pen(ForeColor, 1);
            int h = rect.Height;
            int half = h / 2;
            if (buffer.Length == 0)
            {
                DrawLine(g, pen, rect.Width, half);
                return;
            }
            int max = 65536;
            Rectangle[] pts = new Rectangle[buffer.Length];
            for (int i = 0; i < buffer.Length; i++)
            {
                int height = h * Math.Abs((int)buffer[i]) / max;
                int y = half - height;
                pts[i] = new Rectangle(i, y, 1, height * 2);
            }
            g.FillRectangles(new SolidBrush(pen.Color), pts);
        }

        #endregion

        #region SoundLevelMeter Overrides
        /// <summary>
        /// Occurs when the control is about to be drawn.
        /// </summary>
        /// <param name="pe">
        /// A <see cref="PaintEventArgs"/> that contains the event data.
        /// </param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (!_ownerDraw)
            {
                DrawIndicator(pe.Graphics, this.ClientRectangle, _data);
            }
            base.OnPaint(pe);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether the control is drawn by the programmer.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the <see cref="ObreTix.Audio.SoundLevelMeter">SoundLevelMeter</see> is drawn by the programmer; otherwise, <see langword="false"/>.
        /// </value>
        public bool OwnerDraw
        {
            get { return _ownerDraw; }
            set { _ownerDraw = value; }
        }
        private delegate void SetDataCallback(short[] data);

        /// <summary>
        /// Gets or sets the data to be displayed on the control.
        /// </summary>
        /// <value>
        /// A <see langword="short"/> that represents an array of data to be displayed on the control.
        /// </value>
        /// <remarks>
        /// Please set inner array to <see langword="null"/> to reset the control.
        /// </remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public short[] Data
        {
            get { return this._data; }
            set { SetData(value); }
        }

        private void SetData(short[] data)
        {
            if (this.InvokeRequired)
            {
                SetDataCallback d = new SetDataCallback(SetData);
                this.Invoke(d, new object[] { data });
            }
            else
            {
                _data = data;
                if (_data == null)
                {
                    _data = new short[] { };
                }
                Refresh();
            }
        }


        /// <summary>
        /// Get sor sets the border style for the control.
        /// </summary>
        /// <value>
        /// One of <see cref="BorderStyle"/> value. The default is <b>BorderStyle.Fixed3D</b>.
        /// </value>

        [DefaultValue(BorderStyle.Fixed3D), Description("Gets or sets the border style for the control.")]
        public BorderStyle BorderStyle
        {
            set
            {
                if (borderStyle != value)
                {
                    if (!Enum.IsDefined(typeof(BorderStyle), value))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(BorderStyle));
                    }
                    borderStyle = value;
                    UpdateStyles();
                }
            }
            get { return borderStyle; }
        }
        #endregion
        /// <summary>
        /// Retrieves the creation parameters for this control.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams createParams = base.CreateParams;

                createParams.ExStyle |= 0x10000;
                createParams.ExStyle &= ~0x200;
                createParams.Style &= ~0x800000;
                switch (this.borderStyle) {
                    case BorderStyle.FixedSingle:
                        createParams.Style |= 0x800000;
                        break;
                    case BorderStyle.Fixed3D:
                        createParams.ExStyle |= 0x200;
                        break;
                }

                return createParams;
            }
        }
    }
}

/*
 * Holds three Windows Forms pieces: a colour dialog, a splash window and a collapsible DevExpress
 * bar. The colour dialog takes a current and a default colour for each of four slots. The current
 * colours go into the pickers and the defaults into private fields. Reset copies the defaults back
 * into the pickers, and the caller reads the picker colours after the dialog closes with OK. The
 * splash form repaints its status text synchronously. The bar shrinks to a thin strip whose height
 * it reports itself while collapsed, and reattaches a layout watcher whenever it changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevExpress.XtraBars;

public sealed class ColorSettingsForm : Form {
  private IContainer components;
  private GroupPanel colorGroupPanel;
  private ColorPickerButton bottomRightColorPicker;
  private ColorPickerButton bottomColorPicker;
  private LabelX bottomLabel;
  private LabelX middleLabel;
  private ColorPickerButton middleColorPicker;
  private ColorPickerButton topColorPicker;
  private LabelX topLabel;
  private ButtonX cancelButton;
  private ButtonX okButton;
  private ButtonX resetButton;
  /// <summary>
  /// Stored defaults, read only by the reset handler: first is top, second middle, third bottom,
  /// fourth bottom-right.
  /// </summary>
  private Color firstColor;
  private Color secondColor;
  private Color thirdColor;
  private Color fourthColor;

  /// <summary>
  /// Arguments come as current/default pairs, but the parameter order is not the slot order: middle
  /// comes last, not second.
  /// </summary>
  public ColorSettingsForm(Color topColor, Color defaultTopColor, Color bottomColor, Color defaultBottomColor, Color bottomRightColor, Color defaultBottomRightColor, Color middleColor, Color defaultMiddleColor) {
    InitializeComponent();
    SetTopColor(topColor);
    SetFirstColor(defaultTopColor);
    SetBottomColor(bottomColor);
    SetThirdColor(defaultBottomColor);
    SetBottomRightColor(bottomRightColor);
    SetFourthColor(defaultBottomRightColor);
    SetMiddleColor(middleColor);
    SetSecondColor(defaultMiddleColor);
  }

  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Cancel carries DialogResult.Cancel and is the CancelButton, so Esc closes as Cancel. OK is the
  /// AcceptButton, so Enter runs okButton_Click. Reset only refills the pickers and leaves the
  /// dialog open.
  /// </summary>
  private void InitializeComponent() {
    ComponentResourceManager resources = new ComponentResourceManager(typeof(ColorSettingsForm));
    this.colorGroupPanel = new GroupPanel();
    this.bottomRightColorPicker = new ColorPickerButton();
    this.bottomColorPicker = new ColorPickerButton();
    this.bottomLabel = new LabelX();
    this.middleLabel = new LabelX();
    this.middleColorPicker = new ColorPickerButton();
    this.topColorPicker = new ColorPickerButton();
    this.topLabel = new LabelX();
    this.cancelButton = new ButtonX();
    this.okButton = new ButtonX();
    this.resetButton = new ButtonX();
    this.colorGroupPanel.SuspendLayout();
    this.SuspendLayout();
    this.colorGroupPanel.BackColor = Color.Transparent;
    this.colorGroupPanel.CanvasColor = Color.Transparent;
    this.colorGroupPanel.ColorSchemeStyle = eDotNetBarStyle.Office2007;
    this.colorGroupPanel.Controls.Add(this.bottomRightColorPicker);
    this.colorGroupPanel.Controls.Add(this.bottomColorPicker);
    this.colorGroupPanel.Controls.Add(this.bottomLabel);
    this.colorGroupPanel.Controls.Add(this.middleLabel);
    this.colorGroupPanel.Controls.Add(this.middleColorPicker);
    this.colorGroupPanel.Controls.Add(this.topColorPicker);
    this.colorGroupPanel.Controls.Add(this.topLabel);
    this.colorGroupPanel.Location = new Point(12, 12);
    this.colorGroupPanel.Name = StringDecoder.ResolveString(1222093954);
    this.colorGroupPanel.Size = new Size(291, 119);
    this.colorGroupPanel.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
    this.colorGroupPanel.Style.BackColorGradientAngle = 90;
    this.colorGroupPanel.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
    this.colorGroupPanel.Style.BorderBottom = eStyleBorderType.Solid;
    this.colorGroupPanel.Style.BorderBottomWidth = 1;
    this.colorGroupPanel.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
    this.colorGroupPanel.Style.BorderLeft = eStyleBorderType.Solid;
    this.colorGroupPanel.Style.BorderLeftWidth = 1;
    this.colorGroupPanel.Style.BorderRight = eStyleBorderType.Solid;
    this.colorGroupPanel.Style.BorderRightWidth = 1;
    this.colorGroupPanel.Style.BorderTop = eStyleBorderType.Solid;
    this.colorGroupPanel.Style.BorderTopWidth = 1;
    this.colorGroupPanel.Style.Class = string.Empty;
    this.colorGroupPanel.Style.CornerDiameter = 4;
    this.colorGroupPanel.Style.CornerType = eCornerType.Rounded;
    this.colorGroupPanel.Style.TextColorSchemePart = eColorSchemePart.PanelText;
    this.colorGroupPanel.StyleMouseDown.Class = string.Empty;
    this.colorGroupPanel.StyleMouseOver.Class = string.Empty;
    this.colorGroupPanel.TabIndex = 0;
    this.colorGroupPanel.Text = StringDecoder.ResolveString(1222093974);
    this.bottomRightColorPicker.AccessibleRole = AccessibleRole.PushButton;
    this.bottomRightColorPicker.ColorTable = eButtonColor.OrangeWithBackground;
    this.bottomRightColorPicker.Image = (Image)resources.GetObject(StringDecoder.ResolveString(1222094203));
    this.bottomRightColorPicker.Location = new Point(121, 64);
    this.bottomRightColorPicker.Name = StringDecoder.ResolveString(1222094174);
    this.bottomRightColorPicker.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
    this.bottomRightColorPicker.Size = new Size(61, 23);
    this.bottomRightColorPicker.TabIndex = 6;
    this.bottomRightColorPicker.Text = StringDecoder.ResolveString(1222094139);
    this.bottomColorPicker.AccessibleRole = AccessibleRole.PushButton;
    this.bottomColorPicker.ColorTable = eButtonColor.OrangeWithBackground;
    this.bottomColorPicker.Image = (Image)resources.GetObject(StringDecoder.ResolveString(1222094134));
    this.bottomColorPicker.Location = new Point(57, 64);
    this.bottomColorPicker.Name = StringDecoder.ResolveString(1222094100);
    this.bottomColorPicker.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
    this.bottomColorPicker.Size = new Size(58, 23);
    this.bottomColorPicker.TabIndex = 5;
    this.bottomColorPicker.Text = StringDecoder.ResolveString(1222094320);
    this.bottomLabel.BackColor = Color.Transparent;
    this.bottomLabel.BackgroundStyle.Class = string.Empty;
    this.bottomLabel.ForeColor = SystemColors.ControlText;
    this.bottomLabel.Location = new Point(3, 64);
    this.bottomLabel.Name = StringDecoder.ResolveString(1222094286);
    this.bottomLabel.Size = new Size(48, 23);
    this.bottomLabel.TabIndex = 4;
    this.bottomLabel.Text = StringDecoder.ResolveString(1222094301);
    this.bottomLabel.TextAlignment = StringAlignment.Far;
    this.middleLabel.BackColor = Color.Transparent;
    this.middleLabel.BackgroundStyle.Class = string.Empty;
    this.middleLabel.ForeColor = SystemColors.ControlText;
    this.middleLabel.Location = new Point(3, 35);
    this.middleLabel.Name = StringDecoder.ResolveString(1222094252);
    this.middleLabel.Size = new Size(48, 23);
    this.middleLabel.TabIndex = 2;
    this.middleLabel.Text = StringDecoder.ResolveString(1222094259);
    this.middleLabel.TextAlignment = StringAlignment.Far;
    this.middleColorPicker.AccessibleRole = AccessibleRole.PushButton;
    this.middleColorPicker.ColorTable = eButtonColor.OrangeWithBackground;
    this.middleColorPicker.Image = (Image)resources.GetObject(StringDecoder.ResolveString(1222094210));
    this.middleColorPicker.Location = new Point(57, 35);
    this.middleColorPicker.Name = StringDecoder.ResolveString(1222091373);
    this.middleColorPicker.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
    this.middleColorPicker.Size = new Size(37, 23);
    this.middleColorPicker.TabIndex = 3;
    this.topColorPicker.AccessibleRole = AccessibleRole.PushButton;
    this.topColorPicker.ColorTable = eButtonColor.OrangeWithBackground;
    this.topColorPicker.Image = (Image)resources.GetObject(StringDecoder.ResolveString(1222091338));
    this.topColorPicker.Location = new Point(57, 6);
    this.topColorPicker.Name = StringDecoder.ResolveString(1222091345);
    this.topColorPicker.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
    this.topColorPicker.Size = new Size(37, 23);
    this.topColorPicker.TabIndex = 1;
    this.topLabel.BackColor = Color.Transparent;
    this.topLabel.BackgroundStyle.Class = string.Empty;
    this.topLabel.ForeColor = SystemColors.ControlText;
    this.topLabel.Location = new Point(3, 6);
    this.topLabel.Name = StringDecoder.ResolveString(1222091322);
    this.topLabel.Size = new Size(48, 23);
    this.topLabel.TabIndex = 0;
    this.topLabel.Text = StringDecoder.ResolveString(1222091317);
    this.topLabel.TextAlignment = StringAlignment.Far;
    this.cancelButton.AccessibleRole = AccessibleRole.PushButton;
    this.cancelButton.DialogResult = DialogResult.Cancel;
    this.cancelButton.Location = new Point(147, 137);
    this.cancelButton.Name = StringDecoder.ResolveString(1222093894);
    this.cancelButton.Size = new Size(75, 23);
    this.cancelButton.TabIndex = 2;
    this.cancelButton.Text = StringDecoder.ResolveString(1222093909);
    this.okButton.AccessibleRole = AccessibleRole.PushButton;
    this.okButton.Location = new Point(228, 137);
    this.okButton.Name = StringDecoder.ResolveString(1222093945);
    this.okButton.Size = new Size(75, 23);
    this.okButton.TabIndex = 3;
    this.okButton.Text = StringDecoder.ResolveString(1222093896);
    this.okButton.Click += new EventHandler(this.okButton_Click);
    this.resetButton.AccessibleRole = AccessibleRole.PushButton;
    this.resetButton.Location = new Point(12, 137);
    this.resetButton.Name = StringDecoder.ResolveString(1222091264);
    this.resetButton.Size = new Size(75, 23);
    this.resetButton.TabIndex = 1;
    this.resetButton.Text = StringDecoder.ResolveString(1222091286);
    this.resetButton.Click += new EventHandler((object sender, EventArgs e) => {
      SetMiddleColor(GetSecondColor());
      SetBottomRightColor(GetFourthColor());
      SetBottomColor(GetThirdColor());
      SetTopColor(GetFirstColor());
    });
    this.AcceptButton = this.okButton;
    this.AutoScaleDimensions = new SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.BackColor = Color.FromArgb(205, 229, 253);
    this.CancelButton = this.cancelButton;
    this.ClientSize = new Size(315, 169);
    this.ControlBox = false;
    this.Controls.Add(this.resetButton);
    this.Controls.Add(this.okButton);
    this.Controls.Add(this.cancelButton);
    this.Controls.Add(this.colorGroupPanel);
    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
    this.Name = StringDecoder.ResolveString(1222091491);
    this.StartPosition = FormStartPosition.CenterParent;
    this.colorGroupPanel.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  /// <summary>
  /// These read the live pickers, so they also return edits after Cancel; callers must check
  /// DialogResult first.
  /// </summary>
  public Color GetTopColor() {
    return topColorPicker.SelectedColor;
  }

  public void SetTopColor(Color value) {
    topColorPicker.SelectedColor = value;
  }

  public Color GetMiddleColor() {
    return middleColorPicker.SelectedColor;
  }

  public void SetMiddleColor(Color value) {
    middleColorPicker.SelectedColor = value;
  }

  public Color GetBottomColor() {
    return bottomColorPicker.SelectedColor;
  }

  public void SetBottomColor(Color value) {
    bottomColorPicker.SelectedColor = value;
  }

  public Color GetBottomRightColor() {
    return bottomRightColorPicker.SelectedColor;
  }

  public void SetBottomRightColor(Color value) {
    bottomRightColorPicker.SelectedColor = value;
  }

  public Color GetFirstColor() {
    return firstColor;
  }

  public void SetFirstColor(Color value) {
    firstColor = value;
  }

  public Color GetSecondColor() {
    return secondColor;
  }

  public void SetSecondColor(Color value) {
    secondColor = value;
  }

  public Color GetThirdColor() {
    return thirdColor;
  }

  public void SetThirdColor(Color value) {
    thirdColor = value;
  }

  public Color GetFourthColor() {
    return fourthColor;
  }

  public void SetFourthColor(Color value) {
    fourthColor = value;
  }

  /// <summary>
  /// okButton has no DialogResult of its own, so it is set here before closing.
  /// </summary>
  private void okButton_Click(object sender, EventArgs e) {
    DialogResult = DialogResult.OK;
    Close();
  }
}

internal sealed class SplashForm : Form, BriveZo.Core.Win.IProgressNotifier, BriveZo.Core.Win.ITextualMessageNotifier, BriveZo.Core.Win.Presentation.ISplashScreen, IDisposable {
  private IContainer components;
  private Label messageLabel;
  private Panel backgroundPanel;
  private Label versionLabel;

  public SplashForm() {
    InitializeComponent();
    versionLabel.Text = StringDecoder.ResolveString(1222096687) + Assembly.GetExecutingAssembly().GetName().Version.ToString();
    messageLabel.BackColor = Color.Transparent;
    messageLabel.ForeColor = Color.White;
  }

  public Image GetBackgroundImage() {
    return backgroundPanel.BackgroundImage;
  }

  /// <summary>
  /// Refresh repaints at once instead of waiting for the message loop.
  /// </summary>
  public void SetBackgroundImage(Image value) {
    backgroundPanel.BackgroundImage = value;
    backgroundPanel.Refresh();
  }

  /// <summary>
  /// Refresh and DoEvents let the text appear while startup work blocks the UI thread. DoEvents
  /// also runs any other pending messages, so handlers can re-enter here.
  /// </summary>
  public void DisplayMessage(string message) {
    messageLabel.Text = message;
    messageLabel.Refresh();
    Application.DoEvents();
  }

  /// <summary>
  /// Progress values are ignored; the splash shows only text.
  /// </summary>
  public void DisplayProgress(int progress) {
  }

  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent() {
    ComponentResourceManager resources = new ComponentResourceManager(typeof(SplashForm));
    this.messageLabel = new Label();
    this.backgroundPanel = new Panel();
    this.versionLabel = new Label();
    this.backgroundPanel.SuspendLayout();
    this.SuspendLayout();
    this.messageLabel.BackColor = Color.Transparent;
    this.messageLabel.Font = new Font(StringDecoder.ResolveString(1222096679), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
    this.messageLabel.Location = new Point(0, 208);
    this.messageLabel.Name = StringDecoder.ResolveString(1222096642);
    this.messageLabel.Size = new Size(450, 19);
    this.messageLabel.TabIndex = 1;
    this.messageLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.backgroundPanel.BackColor = Color.Transparent;
    this.backgroundPanel.BackgroundImageLayout = ImageLayout.Stretch;
    this.backgroundPanel.Controls.Add(this.versionLabel);
    this.backgroundPanel.Controls.Add(this.messageLabel);
    this.backgroundPanel.Dock = DockStyle.Fill;
    this.backgroundPanel.Location = new Point(0, 0);
    this.backgroundPanel.Name = StringDecoder.ResolveString(1222096668);
    this.backgroundPanel.Size = new Size(450, 300);
    this.backgroundPanel.TabIndex = 2;
    this.versionLabel.BackColor = Color.Transparent;
    this.versionLabel.Font = new Font(StringDecoder.ResolveString(1222096679), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
    this.versionLabel.ForeColor = Color.White;
    this.versionLabel.Location = new Point(305, 275);
    this.versionLabel.Name = StringDecoder.ResolveString(1222096876);
    this.versionLabel.Size = new Size(139, 19);
    this.versionLabel.TabIndex = 2;
    this.versionLabel.TextAlign = ContentAlignment.MiddleRight;
    this.AutoScaleDimensions = new SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.ClientSize = new Size(450, 300);
    this.ControlBox = false;
    this.Controls.Add(this.backgroundPanel);
    this.FormBorderStyle = FormBorderStyle.None;
    this.Icon = (Icon)resources.GetObject(StringDecoder.ResolveString(1222094047));
    this.Name = StringDecoder.ResolveString(1222096883);
    this.StartPosition = FormStartPosition.CenterScreen;
    this.Text = StringDecoder.ResolveString(1222096883);
    this.backgroundPanel.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  /// <summary>
  /// Show is non-modal, so the caller keeps running startup code while the splash is visible.
  /// </summary>
  void BriveZo.Core.Win.Presentation.ISplashScreen.Show() {
    base.Show();
  }

  void BriveZo.Core.Win.Presentation.ISplashScreen.Close() {
    Close();
  }

  private delegate void StatusMessageHandler(string message);
}

/// <summary>
/// An empty designer category keeps the Visual Studio designer from opening this class as a
/// component.
/// </summary>
[DesignerCategory("")]
public sealed class CollapsibleBar : DevExpress.XtraBars.Bar {
  private BarLayoutWatcher layoutWatcher;
  private bool customLayout;
  /// <summary>
  /// Height in pixels reported while collapsed; the constructor sets it to 4.
  /// </summary>
  private int endSizeHeight;

  /// <summary>
  /// Any dock style other than Bottom becomes Top, so Left yields Top.
  /// </summary>
  public CollapsibleBar(BarManager manager, BarDockStyle dockStyle) : base(manager) {
    if (dockStyle == BarDockStyle.Bottom) {
      base.DockStyle = BarDockStyle.Bottom;
    } else {
      base.DockStyle = BarDockStyle.Top;
    }
    base.OptionsBar.AllowCollapse = true;
    base.OptionsBar.DrawDragBorder = false;
    base.OptionsBar.AllowQuickCustomization = false;
    base.OptionsBar.DisableCustomization = true;
    base.OptionsBar.MultiLine = false;
    SetCustomLayout(false);
    SetEndSizeHeight(4);
  }

  public bool GetCustomLayout() {
    return customLayout;
  }

  public void SetCustomLayout(bool value) {
    customLayout = value;
  }

  public int GetEndSizeHeight() {
    return endSizeHeight;
  }

  public void SetEndSizeHeight(int value) {
    endSizeHeight = value;
  }

  /// <summary>
  /// Created on first use and then reused by every later call.
  /// </summary>
  public BarLayoutWatcher GetDockLayout() {
    if (layoutWatcher == null) {
      layoutWatcher = new BarLayoutWatcher(this);
    }
    return layoutWatcher;
  }

  /// <summary>
  /// Picks the manager's dock control for the side the bar is docked to.
  /// </summary>
  private BarDockControl GetDockControl() {
    DevExpress.XtraBars.Helpers.Docking.BarDockControls dockControls = base.Manager.DockControls;
    return dockControls[base.DockStyle];
  }

  /// <summary>
  /// When collapsed, the bar keeps the width of its bar control but uses endSizeHeight, so bounds
  /// of 800x26 become 800x4.
  /// </summary>
  protected override Size CalcBarEndSize() {
    if (base.OptionsBar.BarState != BarState.Collapsed) {
      return base.CalcBarEndSize();
    }
    Size size = base.BarControl.Bounds.Size;
    size.Height = GetEndSizeHeight();
    return size;
  }

  public void SetNormalRow() {
    base.OptionsBar.UseWholeRow = false;
    base.OptionsBar.BarState = BarState.Expanded;
  }

  /// <summary>
  /// This is the opposite of SetNormalRow: collapsed and using the whole row, rather than expanded
  /// in a normal row.
  /// </summary>
  public void SetWholeRow() {
    base.OptionsBar.BarState = BarState.Collapsed;
    base.OptionsBar.UseWholeRow = true;
  }

  /// <summary>
  /// Outside design mode, each change reattaches the watcher to the current bar control and to the
  /// dock control for the current side.
  /// </summary>
  protected override void OnBarChanged() {
    base.OnBarChanged();
    if (DesignMode) {
      return;
    }
    GetDockLayout().Attach(base.BarControl, GetDockControl());
  }
}

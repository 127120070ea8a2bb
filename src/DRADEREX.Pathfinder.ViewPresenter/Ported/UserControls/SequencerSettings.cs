/*
 * A WinForms settings panel that edits ten sequencer weightings, each on a 0–100 trackbar, and two
 * on/off options, each toggled by clicking an image box or its label. The values live in private
 * fields. The constructor gives them defaults, and callers may overwrite them through the public
 * properties before the control loads. On Load, the control attaches its handlers, copies the
 * fields into the trackbars and image boxes, and swaps the English designer texts for resource
 * strings. After that, trackbar and click handlers keep the fields in step with the screen.
 * CloseControl writes every changed field into the MachineProfile singleton and then asks the
 * SequenceManager singleton to update its sequencer settings.
 */
namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls
{
  /// <summary>
  /// Overrides the base class's RegisterUIEvents and UnregisterUIEvents, calling the base version
  /// first in each. It keeps every setting in a plain field rather than reading the controls, so
  /// callers can read and write values before the controls have loaded.
  /// </summary>
  internal class SequencerSettings : DRADEREX.Pathfinder.CoreUserControls.DRADEREXUserControlBase
  {
    /// <summary>
    /// Each of the ten percent fields backs one trackbar whose range is 0 to 100. The default of 50
    /// puts the thumb in the middle, between the "No" and "Yes" end labels.
    /// </summary>
    private int avoidFlipPercent;
    private int avoidRotatePercent;
    private int avoidTurnPercent;
    private int avoidInterferencePercent;
    private int bendWideProfileMiddleFirstPercent;
    private int minBackgaugeMovePercent;
    private int avoidAngledBackgaugeSurfacePercent;
    private int doEndHemsFirstPercent;
    private int doHemsOutsideMachinePercent;
    private int avoidClampingOnHemPercent;
    /// <summary>
    /// Shown as an image in doubleBendPictureBox when true and as a blank white box when false;
    /// each click on that box or its label flips it.
    /// </summary>
    private bool allowDoubleThicknessBends;
    private bool allowHalfBends;
    /// <summary>
    /// Starts true to match the designer, which leaves every control enabled. This lets the
    /// AreControlsEditable setter skip work when asked for the state the controls already have.
    /// </summary>
    private bool areControlsEditable;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Each of the ten settings uses the same set of controls: a group box holding a table with the
    /// low label in column 0, a meter table in column 1 and the high label in column 2. The meter
    /// table holds the trackbar in its middle row, spanning all three columns.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel flipTableLayoutPanel;
    private System.Windows.Forms.GroupBox settingsGroupBox;
    private System.Windows.Forms.Label flipHighLabel;
    private System.Windows.Forms.TableLayoutPanel flipMeterTableLayoutPanel;
    private System.Windows.Forms.TrackBar flipValueTrackBar;
    private System.Windows.Forms.Label flipLowLabel;
    private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel rotateTableLayoutPanel;
    private System.Windows.Forms.Label rotateHighLabel;
    private System.Windows.Forms.TableLayoutPanel rotateMeterTableLayoutPanel;
    private System.Windows.Forms.TrackBar rotateValueTrackBar;
    private System.Windows.Forms.Label rotateLowLabel;
    private System.Windows.Forms.TableLayoutPanel wideBlankTableLayoutPanel;
    private System.Windows.Forms.Label wideBlankHighLabel;
    private System.Windows.Forms.TableLayoutPanel wideBlankMeterTableLayoutPanel;
    private System.Windows.Forms.TrackBar wideBlankValueTrackBar;
    private System.Windows.Forms.Label wideBlankLowLabel;
    private System.Windows.Forms.TableLayoutPanel turnTableLayoutPanel;
    private System.Windows.Forms.Label turnHighLabel;
    private System.Windows.Forms.TableLayoutPanel turnMeterTableLayoutPanel;
    private System.Windows.Forms.TrackBar turnValueTrackBar;
    private System.Windows.Forms.Label turnLowLabel;
    private System.Windows.Forms.TableLayoutPanel hemFirstTableLayoutPanel;
    private System.Windows.Forms.Label hemFirstHighLabel;
    private System.Windows.Forms.TableLayoutPanel hemFirstMeterTableLayoutPanel;
    private System.Windows.Forms.TrackBar hemFirstValueTrackBar;
    private System.Windows.Forms.Label hemFirstLowLabel;
    private System.Windows.Forms.TableLayoutPanel bgSurfaceTableLayoutPanel;
    private System.Windows.Forms.Label bgSurfaceHighLabel;
    private System.Windows.Forms.TableLayoutPanel bgSurfaceMeterTableLayoutPanel;
    private System.Windows.Forms.TrackBar bgSurfaceValueTrackBar;
    private System.Windows.Forms.Label bgSurfaceLowLabel;
    private System.Windows.Forms.TableLayoutPanel bgMoveTableLayoutPanel;
    private System.Windows.Forms.Label bgMoveHighLabel;
    private System.Windows.Forms.TableLayoutPanel bgMoveMeterTableLayoutPanel;
    private System.Windows.Forms.TrackBar bgMoveValueTrackBar;
    private System.Windows.Forms.Label bgMoveLowLabel;
    private System.Windows.Forms.TableLayoutPanel hemClampedTableLayoutPanel;
    private System.Windows.Forms.Label hemClampedHighLabel;
    private System.Windows.Forms.TableLayoutPanel hemClampedMeterTableLayoutPanel;
    private System.Windows.Forms.TrackBar hemClampedValueTrackBar;
    private System.Windows.Forms.Label hemClampedLowLabel;
    private System.Windows.Forms.TableLayoutPanel hemOutsideTableLayoutPanel;
    private System.Windows.Forms.Label hemOutsideHighLabel;
    private System.Windows.Forms.TableLayoutPanel hemOutsideMeterTableLayoutPanel;
    private System.Windows.Forms.TrackBar hemOutsideValueTrackBar;
    private System.Windows.Forms.Label hemOutsideLowLabel;
    private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
    private System.Windows.Forms.Button resetButton;
    /// <summary>
    /// A fixed 32×32 white box that works as a checkbox: it shows an image when its option is on
    /// and no image when it is off.
    /// </summary>
    private System.Windows.Forms.PictureBox doubleBendPictureBox;
    private System.Windows.Forms.Label doubleBendTextLabel;
    private System.Windows.Forms.GroupBox flipGroupBox;
    private System.Windows.Forms.GroupBox rotateGroupBox;
    private System.Windows.Forms.GroupBox turnGroupBox;
    private System.Windows.Forms.GroupBox hemFirstGroupBox;
    private System.Windows.Forms.GroupBox hemOutsideGroupBox;
    private System.Windows.Forms.GroupBox hemClampedGroupBox;
    private System.Windows.Forms.GroupBox wideBlankGroupBox;
    private System.Windows.Forms.GroupBox bgMoveGroupBox;
    private System.Windows.Forms.GroupBox bgSurfaceGroupBox;
    private System.Windows.Forms.TableLayoutPanel doubleThickTableLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel halfBendTableLayoutPanel;
    private System.Windows.Forms.Label halfBendTextLabel;
    private System.Windows.Forms.PictureBox halfBendPictureBox;
    private System.Windows.Forms.GroupBox interferenceGroupBox;
    private System.Windows.Forms.TableLayoutPanel interferenceTableLayoutPanel;
    private System.Windows.Forms.Label interferenceHighLabel;
    private System.Windows.Forms.TableLayoutPanel interferenceMeterTableLayoutPanel;
    private System.Windows.Forms.TrackBar interferenceValueTrackBar;
    private System.Windows.Forms.Label interferenceLowLabel;

    /// <summary>
    /// InitializeComponent must come first, because it creates the controls. Defaults are set next.
    /// Handlers are not attached here but in the Load handler, so property values set between
    /// construction and Load decide what the trackbars first show.
    /// </summary>
    public SequencerSettings()
    {
      this.InitializeComponent();
      this.InitializeInstanceVariables();
      this.InitializeUI();
      this.Load += new System.EventHandler(this.SequencerSettings_Load);
    }

    /// <summary>
    /// These are the same values the reset button restores: every percent at 50, double-thickness
    /// bends on and half bends off.
    /// </summary>
    private void InitializeInstanceVariables()
    {
      this.avoidFlipPercent = 50;
      this.avoidRotatePercent = 50;
      this.avoidTurnPercent = 50;
      this.avoidInterferencePercent = 50;
      this.bendWideProfileMiddleFirstPercent = 50;
      this.minBackgaugeMovePercent = 50;
      this.avoidAngledBackgaugeSurfacePercent = 50;
      this.doEndHemsFirstPercent = 50;
      this.doHemsOutsideMachinePercent = 50;
      this.avoidClampingOnHemPercent = 50;
      this.allowDoubleThicknessBends = true;
      this.allowHalfBends = false;
      this.areControlsEditable = true;
    }

    private void InitializeUI()
    {
    }

    /// <summary>
    /// Attached from the Load handler. Each toggle's image box and its text label share one click
    /// handler, so clicking either flips the same flag. The hemOutside trackbar is wired to
    /// hemInsideValueTrackBar_ValueChanged, which writes doHemsOutsideMachinePercent.
    /// </summary>
    protected override void RegisterUIEvents()
    {
      base.RegisterUIEvents();
      this.flipValueTrackBar.ValueChanged += new System.EventHandler(this.flipValueTrackBar_ValueChanged);
      this.rotateValueTrackBar.ValueChanged += new System.EventHandler(this.rotateValueTrackBar_ValueChanged);
      this.turnValueTrackBar.ValueChanged += new System.EventHandler(this.turnValueTrackBar_ValueChanged);
      this.interferenceValueTrackBar.ValueChanged += new System.EventHandler(this.interferenceValueTrackBar_ValueChanged);
      this.wideBlankValueTrackBar.ValueChanged += new System.EventHandler(this.wideBlankValueTrackBar_ValueChanged);
      this.bgMoveValueTrackBar.ValueChanged += new System.EventHandler(this.bgMoveValueTrackBar_ValueChanged);
      this.bgSurfaceValueTrackBar.ValueChanged += new System.EventHandler(this.bgSurfaceValueTrackBar_ValueChanged);
      this.hemFirstValueTrackBar.ValueChanged += new System.EventHandler(this.hemFirstValueTrackBar_ValueChanged);
      this.hemOutsideValueTrackBar.ValueChanged += new System.EventHandler(this.hemInsideValueTrackBar_ValueChanged);
      this.hemClampedValueTrackBar.ValueChanged += new System.EventHandler(this.hemClampedValueTrackBar_ValueChanged);
      this.doubleBendPictureBox.Click += new System.EventHandler(this.OnDoubleBendClick);
      this.doubleBendTextLabel.Click += new System.EventHandler(this.OnDoubleBendClick);
      this.halfBendPictureBox.Click += new System.EventHandler(this.OnHalfBendClick);
      this.halfBendTextLabel.Click += new System.EventHandler(this.OnHalfBendClick);
      this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
    }

    /// <summary>
    /// Mirrors RegisterUIEvents one for one. Removing with a freshly created delegate works because
    /// delegates compare equal when they have the same target and method.
    /// </summary>
    protected override void UnregisterUIEvents()
    {
      base.UnregisterUIEvents();
      this.flipValueTrackBar.ValueChanged -= new System.EventHandler(this.flipValueTrackBar_ValueChanged);
      this.rotateValueTrackBar.ValueChanged -= new System.EventHandler(this.rotateValueTrackBar_ValueChanged);
      this.turnValueTrackBar.ValueChanged -= new System.EventHandler(this.turnValueTrackBar_ValueChanged);
      this.interferenceValueTrackBar.ValueChanged -= new System.EventHandler(this.interferenceValueTrackBar_ValueChanged);
      this.wideBlankValueTrackBar.ValueChanged -= new System.EventHandler(this.wideBlankValueTrackBar_ValueChanged);
      this.bgMoveValueTrackBar.ValueChanged -= new System.EventHandler(this.bgMoveValueTrackBar_ValueChanged);
      this.bgSurfaceValueTrackBar.ValueChanged -= new System.EventHandler(this.bgSurfaceValueTrackBar_ValueChanged);
      this.hemFirstValueTrackBar.ValueChanged -= new System.EventHandler(this.hemFirstValueTrackBar_ValueChanged);
      this.hemOutsideValueTrackBar.ValueChanged -= new System.EventHandler(this.hemInsideValueTrackBar_ValueChanged);
      this.hemClampedValueTrackBar.ValueChanged -= new System.EventHandler(this.hemClampedValueTrackBar_ValueChanged);
      this.doubleBendPictureBox.Click -= new System.EventHandler(this.OnDoubleBendClick);
      this.doubleBendTextLabel.Click -= new System.EventHandler(this.OnDoubleBendClick);
      this.halfBendPictureBox.Click -= new System.EventHandler(this.OnHalfBendClick);
      this.halfBendTextLabel.Click -= new System.EventHandler(this.OnHalfBendClick);
      this.resetButton.Click -= new System.EventHandler(this.resetButton_Click);
    }

    /// <summary>
    /// Runs after RegisterUIEvents. Each assignment that changes a trackbar's Value raises
    /// ValueChanged, and that handler writes the same number back into the field, so the fields are
    /// left unchanged. TrackBar.Value throws ArgumentOutOfRangeException for numbers outside 0–100,
    /// so any out-of-range property value fails here.
    /// </summary>
    private void InitializeOnLoad()
    {
      this.flipValueTrackBar.Value = this.avoidFlipPercent;
      this.rotateValueTrackBar.Value = this.avoidRotatePercent;
      this.turnValueTrackBar.Value = this.avoidTurnPercent;
      this.interferenceValueTrackBar.Value = this.avoidInterferencePercent;
      this.wideBlankValueTrackBar.Value = this.bendWideProfileMiddleFirstPercent;
      this.bgMoveValueTrackBar.Value = this.minBackgaugeMovePercent;
      this.bgSurfaceValueTrackBar.Value = this.avoidAngledBackgaugeSurfacePercent;
      this.hemFirstValueTrackBar.Value = this.doEndHemsFirstPercent;
      this.hemOutsideValueTrackBar.Value = this.doHemsOutsideMachinePercent;
      this.hemClampedValueTrackBar.Value = this.avoidClampingOnHemPercent;
      this.UpdateDoubleBendPictureBox();
      this.UpdateHalfBendPictureBox();
    }

    /// <summary>
    /// Called last in the Load handler, so it overwrites the English texts set in
    /// InitializeComponent. In every row the left (minimum, 0) end is labelled No and the right
    /// (maximum, 100) end is labelled Yes.
    /// </summary>
    private void TranslateUIText()
    {
      this.settingsGroupBox.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SettingsSmartPath;
      this.flipGroupBox.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_Flips;
      this.rotateGroupBox.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_Rotates;
      this.turnGroupBox.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_Turns;
      this.hemFirstGroupBox.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_EndOfProfileHem;
      this.hemOutsideGroupBox.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_HemOutside;
      this.hemClampedGroupBox.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_ClampOnHem;
      this.wideBlankGroupBox.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_WideBlanks;
      this.bgMoveGroupBox.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_BackgaugeMovement;
      this.bgSurfaceGroupBox.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_BackgaugeSurface;
      this.interferenceGroupBox.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_Interference;
      this.doubleBendTextLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_DoubleThickness;
      this.halfBendTextLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_HalfBend;
      this.resetButton.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.SmartPath_ResetValues;
      this.bgMoveLowLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.No;
      this.bgSurfaceLowLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.No;
      this.flipLowLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.No;
      this.hemClampedLowLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.No;
      this.hemFirstLowLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.No;
      this.hemOutsideLowLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.No;
      this.rotateLowLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.No;
      this.turnLowLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.No;
      this.wideBlankLowLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.No;
      this.interferenceLowLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.No;
      this.bgMoveHighLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Yes;
      this.bgSurfaceHighLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Yes;
      this.flipHighLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Yes;
      this.hemClampedHighLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Yes;
      this.hemFirstHighLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Yes;
      this.hemOutsideHighLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Yes;
      this.rotateHighLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Yes;
      this.turnHighLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Yes;
      this.wideBlankHighLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Yes;
      this.interferenceHighLabel.Text = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.Yes;
    }

    /// <summary>
    /// Changes the state only on an actual change of value. For example, setting false disables the
    /// inputs; setting false again returns at once without touching the controls.
    /// </summary>
    public bool AreControlsEditable
    {
      set
      {
        if (value == this.areControlsEditable)
          return;
        this.areControlsEditable = value;
        this.SetControlsEditable(this.areControlsEditable);
      }
      get
      {
        return this.areControlsEditable;
      }
    }

    /// <summary>
    /// When called off the UI thread, it re-enters itself through the synchronous Invoke with the
    /// same flag, so the Enabled changes always run on the thread that owns the controls. It covers
    /// the ten trackbars, both toggle image boxes and their labels, and the reset button. Disabled
    /// controls raise no Click, so the toggles cannot flip while the panel is read-only.
    /// </summary>
    private void SetControlsEditable(bool areControlsEditable)
    {
      if (this.InvokeRequired)
        this.Invoke((System.Delegate) new DRADEREX.Pathfinder.Utilities.Delegates.BoolDelegate(this.SetControlsEditable), (object) areControlsEditable);
      else
      {
        this.flipValueTrackBar.Enabled = areControlsEditable;
        this.rotateValueTrackBar.Enabled = areControlsEditable;
        this.turnValueTrackBar.Enabled = areControlsEditable;
        this.interferenceValueTrackBar.Enabled = areControlsEditable;
        this.wideBlankValueTrackBar.Enabled = areControlsEditable;
        this.bgMoveValueTrackBar.Enabled = areControlsEditable;
        this.bgSurfaceValueTrackBar.Enabled = areControlsEditable;
        this.hemFirstValueTrackBar.Enabled = areControlsEditable;
        this.hemOutsideValueTrackBar.Enabled = areControlsEditable;
        this.hemClampedValueTrackBar.Enabled = areControlsEditable;
        this.doubleBendPictureBox.Enabled = areControlsEditable;
        this.doubleBendTextLabel.Enabled = areControlsEditable;
        this.halfBendPictureBox.Enabled = areControlsEditable;
        this.halfBendTextLabel.Enabled = areControlsEditable;
        this.resetButton.Enabled = areControlsEditable;
      }
    }

    /// <summary>
    /// Compares each field with the matching MachineProfile property and assigns only the ones that
    /// differ. For example, if the flip slider moved from 50 to 80, only SmartPathAvoidFlipPercent
    /// is written. UpdateSequencerSettings is called every time, even when nothing changed, and
    /// only after all profile properties have been written.
    /// </summary>
    public void CloseControl()
    {
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAllowDoubleThicknessBends != this.allowDoubleThicknessBends)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAllowDoubleThicknessBends = this.allowDoubleThicknessBends;
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAllowHalfBends != this.allowHalfBends)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAllowHalfBends = this.allowHalfBends;
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidAngledBackgaugeSurfacePercent != this.avoidAngledBackgaugeSurfacePercent)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidAngledBackgaugeSurfacePercent = this.avoidAngledBackgaugeSurfacePercent;
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidClampingOnHemPercent != this.avoidClampingOnHemPercent)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidClampingOnHemPercent = this.avoidClampingOnHemPercent;
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidFlipPercent != this.avoidFlipPercent)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidFlipPercent = this.avoidFlipPercent;
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidRotatePercent != this.avoidRotatePercent)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidRotatePercent = this.avoidRotatePercent;
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidTurnPercent != this.avoidTurnPercent)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidTurnPercent = this.avoidTurnPercent;
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidInterferencePercent != this.avoidInterferencePercent)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathAvoidInterferencePercent = this.avoidInterferencePercent;
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathBendWideProfileMiddleFirstPercent != this.bendWideProfileMiddleFirstPercent)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathBendWideProfileMiddleFirstPercent = this.bendWideProfileMiddleFirstPercent;
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathDoEndHemsFirstPercent != this.doEndHemsFirstPercent)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathDoEndHemsFirstPercent = this.doEndHemsFirstPercent;
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathDoHemsOutsideMachinePercent != this.doHemsOutsideMachinePercent)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathDoHemsOutsideMachinePercent = this.doHemsOutsideMachinePercent;
      if (DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathMinBackgaugeMovePercent != this.minBackgaugeMovePercent)
        DRADEREX.Pathfinder.Data.DataObjects.MachineProfile.Instance.SmartPathMinBackgaugeMovePercent = this.minBackgaugeMovePercent;
      DRADEREX.Pathfinder.Business.Managers.SequenceManager.Instance.UpdateSequencerSettings();
    }

    /// <summary>
    /// This and the other setting properties read and write the backing field directly, with no
    /// range check and no screen update. A value set before Load is shown on the trackbar. A value
    /// set after Load is kept only until the user moves that trackbar, which then overwrites it.
    /// </summary>
    public int AvoidFlipPercent
    {
      set
      {
        this.avoidFlipPercent = value;
      }
      get
      {
        return this.avoidFlipPercent;
      }
    }

    public int AvoidRotatePercent
    {
      set
      {
        this.avoidRotatePercent = value;
      }
      get
      {
        return this.avoidRotatePercent;
      }
    }

    public int AvoidTurnPercent
    {
      set
      {
        this.avoidTurnPercent = value;
      }
      get
      {
        return this.avoidTurnPercent;
      }
    }

    public int AvoidInterferencePercent
    {
      set
      {
        this.avoidInterferencePercent = value;
      }
      get
      {
        return this.avoidInterferencePercent;
      }
    }

    public int BendWideProfileMiddleFirstPercent
    {
      set
      {
        this.bendWideProfileMiddleFirstPercent = value;
      }
      get
      {
        return this.bendWideProfileMiddleFirstPercent;
      }
    }

    public int MinBackgaugeMovePercent
    {
      set
      {
        this.minBackgaugeMovePercent = value;
      }
      get
      {
        return this.minBackgaugeMovePercent;
      }
    }

    public int AvoidAngledBackgaugeSurfacePercent
    {
      set
      {
        this.avoidAngledBackgaugeSurfacePercent = value;
      }
      get
      {
        return this.avoidAngledBackgaugeSurfacePercent;
      }
    }

    public int DoEndHemsFirstPercent
    {
      set
      {
        this.doEndHemsFirstPercent = value;
      }
      get
      {
        return this.doEndHemsFirstPercent;
      }
    }

    public int DoHemsOutsideMachinePercent
    {
      set
      {
        this.doHemsOutsideMachinePercent = value;
      }
      get
      {
        return this.doHemsOutsideMachinePercent;
      }
    }

    public int AvoidClampingOnHemPercent
    {
      set
      {
        this.avoidClampingOnHemPercent = value;
      }
      get
      {
        return this.avoidClampingOnHemPercent;
      }
    }

    /// <summary>
    /// Setting this does not redraw doubleBendPictureBox. The image matches the flag only after
    /// Load or after the next click or reset.
    /// </summary>
    public bool AllowDoubleThicknessBends
    {
      set
      {
        this.allowDoubleThicknessBends = value;
      }
      get
      {
        return this.allowDoubleThicknessBends;
      }
    }

    /// <summary>
    /// Like AllowDoubleThicknessBends, this changes only the field. halfBendPictureBox is redrawn
    /// from it during Load, on a click, or on reset.
    /// </summary>
    public bool AllowHalfBends
    {
      set
      {
        this.allowHalfBends = value;
      }
      get
      {
        return this.allowHalfBends;
      }
    }

    /// <summary>
    /// The order matters. Handlers are attached before the trackbars are filled, so the fill passes
    /// through the same ValueChanged path as user input. Texts are translated last.
    /// </summary>
    private void SequencerSettings_Load(object sender, System.EventArgs e)
    {
      this.RegisterUIEvents();
      this.InitializeOnLoad();
      this.TranslateUIText();
    }

    /// <summary>
    /// The trackbar assignments reset the percent fields indirectly: each change raises
    /// ValueChanged, whose handler copies 50 into the matching field. The two flags have no control
    /// value behind them, so they are assigned directly and their image boxes redrawn.
    /// </summary>
    private void resetButton_Click(object sender, System.EventArgs e)
    {
      this.flipValueTrackBar.Value = 50;
      this.rotateValueTrackBar.Value = 50;
      this.turnValueTrackBar.Value = 50;
      this.hemClampedValueTrackBar.Value = 50;
      this.hemOutsideValueTrackBar.Value = 50;
      this.hemFirstValueTrackBar.Value = 50;
      this.bgSurfaceValueTrackBar.Value = 50;
      this.bgMoveValueTrackBar.Value = 50;
      this.wideBlankValueTrackBar.Value = 50;
      this.interferenceValueTrackBar.Value = 50;
      this.allowDoubleThicknessBends = true;
      this.UpdateDoubleBendPictureBox();
      this.allowHalfBends = false;
      this.UpdateHalfBendPictureBox();
    }

    /// <summary>
    /// This and the handlers below are the only path from the screen back into the fields after
    /// Load. Each copies its trackbar's current value into one percent field.
    /// </summary>
    private void flipValueTrackBar_ValueChanged(object sender, System.EventArgs e)
    {
      this.avoidFlipPercent = this.flipValueTrackBar.Value;
    }

    private void rotateValueTrackBar_ValueChanged(object sender, System.EventArgs e)
    {
      this.avoidRotatePercent = this.rotateValueTrackBar.Value;
    }

    private void turnValueTrackBar_ValueChanged(object sender, System.EventArgs e)
    {
      this.avoidTurnPercent = this.turnValueTrackBar.Value;
    }

    private void hemClampedValueTrackBar_ValueChanged(object sender, System.EventArgs e)
    {
      this.avoidClampingOnHemPercent = this.hemClampedValueTrackBar.Value;
    }

    /// <summary>
    /// Wired to hemOutsideValueTrackBar despite its name; it stores that trackbar's value in
    /// doHemsOutsideMachinePercent.
    /// </summary>
    private void hemInsideValueTrackBar_ValueChanged(object sender, System.EventArgs e)
    {
      this.doHemsOutsideMachinePercent = this.hemOutsideValueTrackBar.Value;
    }

    private void hemFirstValueTrackBar_ValueChanged(object sender, System.EventArgs e)
    {
      this.doEndHemsFirstPercent = this.hemFirstValueTrackBar.Value;
    }

    private void bgSurfaceValueTrackBar_ValueChanged(object sender, System.EventArgs e)
    {
      this.avoidAngledBackgaugeSurfacePercent = this.bgSurfaceValueTrackBar.Value;
    }

    private void bgMoveValueTrackBar_ValueChanged(object sender, System.EventArgs e)
    {
      this.minBackgaugeMovePercent = this.bgMoveValueTrackBar.Value;
    }

    private void wideBlankValueTrackBar_ValueChanged(object sender, System.EventArgs e)
    {
      this.bendWideProfileMiddleFirstPercent = this.wideBlankValueTrackBar.Value;
    }

    private void interferenceValueTrackBar_ValueChanged(object sender, System.EventArgs e)
    {
      this.avoidInterferencePercent = this.interferenceValueTrackBar.Value;
    }

    /// <summary>
    /// Shared by the image box and its label. Each click inverts the flag and redraws the box; for
    /// example, true becomes false and the image is cleared.
    /// </summary>
    private void OnDoubleBendClick(object sender, System.EventArgs e)
    {
      this.allowDoubleThicknessBends = !this.allowDoubleThicknessBends;
      this.UpdateDoubleBendPictureBox();
    }

    /// <summary>
    /// The same toggle pattern for half bends, starting from false by default, so the first click
    /// turns the image on.
    /// </summary>
    private void OnHalfBendClick(object sender, System.EventArgs e)
    {
      this.allowHalfBends = !this.allowHalfBends;
      this.UpdateHalfBendPictureBox();
    }

    /// <summary>
    /// Both toggles use the same sketch image from the ImageFactory library, stretched over the
    /// white box. The on and off states differ only in whether a BackgroundImage is present.
    /// </summary>
    private void UpdateDoubleBendPictureBox()
    {
      if (this.allowDoubleThicknessBends)
        this.doubleBendPictureBox.BackgroundImage = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.RAPID, EvraTra.Common.ImageFactory.ImageCategory.SKETCH, "LoadSequence_48");
      else
        this.doubleBendPictureBox.BackgroundImage = (System.Drawing.Image) null;
    }

    private void UpdateHalfBendPictureBox()
    {
      if (this.allowHalfBends)
        this.halfBendPictureBox.BackgroundImage = EvraTra.Common.ImageFactory.GetImage(EvraTra.Common.ImageFactory.ImageLibrary.RAPID, EvraTra.Common.ImageFactory.ImageCategory.SKETCH, "LoadSequence_48");
      else
        this.halfBendPictureBox.BackgroundImage = (System.Drawing.Image) null;
    }

    /// <summary>
    /// Disposes the components container when disposing is true and it was created, then lets the
    /// base class release the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a 2-column, 7-row main table. Rows 0–4 hold the ten group boxes in pairs, row 5 is a
    /// fixed 50-pixel row for the reset button spanning both columns, and row 6 holds the two
    /// toggles. Every trackbar has Maximum 100, SmallChange 5, LargeChange 10 and a tick every 20.
    /// </summary>
    private void InitializeComponent()
    {
      this.flipTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.flipHighLabel = new System.Windows.Forms.Label();
      this.flipMeterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.flipValueTrackBar = new System.Windows.Forms.TrackBar();
      this.flipLowLabel = new System.Windows.Forms.Label();
      this.settingsGroupBox = new System.Windows.Forms.GroupBox();
      this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.halfBendTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.halfBendTextLabel = new System.Windows.Forms.Label();
      this.halfBendPictureBox = new System.Windows.Forms.PictureBox();
      this.flipGroupBox = new System.Windows.Forms.GroupBox();
      this.rotateGroupBox = new System.Windows.Forms.GroupBox();
      this.rotateTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.rotateHighLabel = new System.Windows.Forms.Label();
      this.rotateMeterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.rotateValueTrackBar = new System.Windows.Forms.TrackBar();
      this.rotateLowLabel = new System.Windows.Forms.Label();
      this.turnGroupBox = new System.Windows.Forms.GroupBox();
      this.turnTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.turnHighLabel = new System.Windows.Forms.Label();
      this.turnMeterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.turnValueTrackBar = new System.Windows.Forms.TrackBar();
      this.turnLowLabel = new System.Windows.Forms.Label();
      this.hemFirstGroupBox = new System.Windows.Forms.GroupBox();
      this.hemFirstTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.hemFirstHighLabel = new System.Windows.Forms.Label();
      this.hemFirstMeterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.hemFirstValueTrackBar = new System.Windows.Forms.TrackBar();
      this.hemFirstLowLabel = new System.Windows.Forms.Label();
      this.hemOutsideGroupBox = new System.Windows.Forms.GroupBox();
      this.hemOutsideTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.hemOutsideHighLabel = new System.Windows.Forms.Label();
      this.hemOutsideMeterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.hemOutsideValueTrackBar = new System.Windows.Forms.TrackBar();
      this.hemOutsideLowLabel = new System.Windows.Forms.Label();
      this.hemClampedGroupBox = new System.Windows.Forms.GroupBox();
      this.hemClampedTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.hemClampedHighLabel = new System.Windows.Forms.Label();
      this.hemClampedMeterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.hemClampedValueTrackBar = new System.Windows.Forms.TrackBar();
      this.hemClampedLowLabel = new System.Windows.Forms.Label();
      this.wideBlankGroupBox = new System.Windows.Forms.GroupBox();
      this.wideBlankTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.wideBlankHighLabel = new System.Windows.Forms.Label();
      this.wideBlankMeterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.wideBlankValueTrackBar = new System.Windows.Forms.TrackBar();
      this.wideBlankLowLabel = new System.Windows.Forms.Label();
      this.bgMoveGroupBox = new System.Windows.Forms.GroupBox();
      this.bgMoveTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.bgMoveHighLabel = new System.Windows.Forms.Label();
      this.bgMoveMeterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.bgMoveValueTrackBar = new System.Windows.Forms.TrackBar();
      this.bgMoveLowLabel = new System.Windows.Forms.Label();
      this.bgSurfaceGroupBox = new System.Windows.Forms.GroupBox();
      this.bgSurfaceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.bgSurfaceHighLabel = new System.Windows.Forms.Label();
      this.bgSurfaceMeterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.bgSurfaceValueTrackBar = new System.Windows.Forms.TrackBar();
      this.bgSurfaceLowLabel = new System.Windows.Forms.Label();
      this.doubleThickTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.doubleBendTextLabel = new System.Windows.Forms.Label();
      this.doubleBendPictureBox = new System.Windows.Forms.PictureBox();
      this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.resetButton = new System.Windows.Forms.Button();
      this.interferenceGroupBox = new System.Windows.Forms.GroupBox();
      this.interferenceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.interferenceHighLabel = new System.Windows.Forms.Label();
      this.interferenceMeterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.interferenceValueTrackBar = new System.Windows.Forms.TrackBar();
      this.interferenceLowLabel = new System.Windows.Forms.Label();
      this.flipTableLayoutPanel.SuspendLayout();
      this.flipMeterTableLayoutPanel.SuspendLayout();
      this.flipValueTrackBar.BeginInit();
      this.settingsGroupBox.SuspendLayout();
      this.mainTableLayoutPanel.SuspendLayout();
      this.halfBendTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.halfBendPictureBox).BeginInit();
      this.flipGroupBox.SuspendLayout();
      this.rotateGroupBox.SuspendLayout();
      this.rotateTableLayoutPanel.SuspendLayout();
      this.rotateMeterTableLayoutPanel.SuspendLayout();
      this.rotateValueTrackBar.BeginInit();
      this.turnGroupBox.SuspendLayout();
      this.turnTableLayoutPanel.SuspendLayout();
      this.turnMeterTableLayoutPanel.SuspendLayout();
      this.turnValueTrackBar.BeginInit();
      this.hemFirstGroupBox.SuspendLayout();
      this.hemFirstTableLayoutPanel.SuspendLayout();
      this.hemFirstMeterTableLayoutPanel.SuspendLayout();
      this.hemFirstValueTrackBar.BeginInit();
      this.hemOutsideGroupBox.SuspendLayout();
      this.hemOutsideTableLayoutPanel.SuspendLayout();
      this.hemOutsideMeterTableLayoutPanel.SuspendLayout();
      this.hemOutsideValueTrackBar.BeginInit();
      this.hemClampedGroupBox.SuspendLayout();
      this.hemClampedTableLayoutPanel.SuspendLayout();
      this.hemClampedMeterTableLayoutPanel.SuspendLayout();
      this.hemClampedValueTrackBar.BeginInit();
      this.wideBlankGroupBox.SuspendLayout();
      this.wideBlankTableLayoutPanel.SuspendLayout();
      this.wideBlankMeterTableLayoutPanel.SuspendLayout();
      this.wideBlankValueTrackBar.BeginInit();
      this.bgMoveGroupBox.SuspendLayout();
      this.bgMoveTableLayoutPanel.SuspendLayout();
      this.bgMoveMeterTableLayoutPanel.SuspendLayout();
      this.bgMoveValueTrackBar.BeginInit();
      this.bgSurfaceGroupBox.SuspendLayout();
      this.bgSurfaceTableLayoutPanel.SuspendLayout();
      this.bgSurfaceMeterTableLayoutPanel.SuspendLayout();
      this.bgSurfaceValueTrackBar.BeginInit();
      this.doubleThickTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.doubleBendPictureBox).BeginInit();
      this.buttonTableLayoutPanel.SuspendLayout();
      this.interferenceGroupBox.SuspendLayout();
      this.interferenceTableLayoutPanel.SuspendLayout();
      this.interferenceMeterTableLayoutPanel.SuspendLayout();
      this.interferenceValueTrackBar.BeginInit();
      this.SuspendLayout();
      this.flipTableLayoutPanel.ColumnCount = 3;
      this.flipTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.flipTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.flipTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.flipTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      this.flipTableLayoutPanel.Controls.Add(this.flipHighLabel, 2, 0);
      this.flipTableLayoutPanel.Controls.Add(this.flipMeterTableLayoutPanel, 1, 0);
      this.flipTableLayoutPanel.Controls.Add(this.flipLowLabel, 0, 0);
      this.flipTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flipTableLayoutPanel.Location = new System.Drawing.Point(3, 39);
      this.flipTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.flipTableLayoutPanel.Name = "flipTableLayoutPanel";
      this.flipTableLayoutPanel.RowCount = 1;
      this.flipTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.flipTableLayoutPanel.Size = new System.Drawing.Size(285, 71);
      this.flipTableLayoutPanel.TabIndex = 0;
      this.flipHighLabel.AutoSize = true;
      this.flipHighLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flipHighLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.flipHighLabel.Location = new System.Drawing.Point(255, 0);
      this.flipHighLabel.Margin = new System.Windows.Forms.Padding(0);
      this.flipHighLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.flipHighLabel.Name = "flipHighLabel";
      this.flipHighLabel.Size = new System.Drawing.Size(30, 71);
      this.flipHighLabel.TabIndex = 3;
      this.flipHighLabel.Text = "Yes";
      this.flipHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.flipMeterTableLayoutPanel.ColumnCount = 3;
      this.flipMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.flipMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
      this.flipMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.flipMeterTableLayoutPanel.Controls.Add(this.flipValueTrackBar, 0, 1);
      this.flipMeterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flipMeterTableLayoutPanel.Location = new System.Drawing.Point(30, 0);
      this.flipMeterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.flipMeterTableLayoutPanel.Name = "flipMeterTableLayoutPanel";
      this.flipMeterTableLayoutPanel.RowCount = 3;
      this.flipMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.flipMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.flipMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.flipMeterTableLayoutPanel.Size = new System.Drawing.Size(225, 71);
      this.flipMeterTableLayoutPanel.TabIndex = 1;
      this.flipMeterTableLayoutPanel.SetColumnSpan(this.flipValueTrackBar, 3);
      this.flipValueTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flipValueTrackBar.LargeChange = 10;
      this.flipValueTrackBar.Location = new System.Drawing.Point(0, 13);
      this.flipValueTrackBar.Margin = new System.Windows.Forms.Padding(0);
      this.flipValueTrackBar.Maximum = 100;
      this.flipValueTrackBar.Name = "flipValueTrackBar";
      this.flipValueTrackBar.Size = new System.Drawing.Size(225, 45);
      this.flipValueTrackBar.SmallChange = 5;
      this.flipValueTrackBar.TabIndex = 1;
      this.flipValueTrackBar.TickFrequency = 20;
      this.flipLowLabel.AutoSize = true;
      this.flipLowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flipLowLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.flipLowLabel.Location = new System.Drawing.Point(0, 0);
      this.flipLowLabel.Margin = new System.Windows.Forms.Padding(0);
      this.flipLowLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.flipLowLabel.Name = "flipLowLabel";
      this.flipLowLabel.Size = new System.Drawing.Size(30, 71);
      this.flipLowLabel.TabIndex = 2;
      this.flipLowLabel.Text = "No";
      this.flipLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.settingsGroupBox.Controls.Add(this.mainTableLayoutPanel);
      this.settingsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.settingsGroupBox.Location = new System.Drawing.Point(0, 0);
      this.settingsGroupBox.Name = "settingsGroupBox";
      this.settingsGroupBox.Size = new System.Drawing.Size(600, 800);
      this.settingsGroupBox.TabIndex = 1;
      this.settingsGroupBox.TabStop = false;
      this.settingsGroupBox.Text = "SmartPath Settings";
      this.mainTableLayoutPanel.ColumnCount = 2;
      this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.mainTableLayoutPanel.Controls.Add(this.halfBendTableLayoutPanel, 1, 6);
      this.mainTableLayoutPanel.Controls.Add(this.flipGroupBox, 0, 0);
      this.mainTableLayoutPanel.Controls.Add(this.rotateGroupBox, 1, 0);
      this.mainTableLayoutPanel.Controls.Add(this.turnGroupBox, 0, 1);
      this.mainTableLayoutPanel.Controls.Add(this.hemFirstGroupBox, 1, 1);
      this.mainTableLayoutPanel.Controls.Add(this.hemOutsideGroupBox, 0, 2);
      this.mainTableLayoutPanel.Controls.Add(this.hemClampedGroupBox, 1, 2);
      this.mainTableLayoutPanel.Controls.Add(this.wideBlankGroupBox, 0, 3);
      this.mainTableLayoutPanel.Controls.Add(this.bgMoveGroupBox, 1, 3);
      this.mainTableLayoutPanel.Controls.Add(this.bgSurfaceGroupBox, 0, 4);
      this.mainTableLayoutPanel.Controls.Add(this.doubleThickTableLayoutPanel, 0, 6);
      this.mainTableLayoutPanel.Controls.Add(this.buttonTableLayoutPanel, 0, 5);
      this.mainTableLayoutPanel.Controls.Add(this.interferenceGroupBox, 1, 4);
      this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mainTableLayoutPanel.Location = new System.Drawing.Point(3, 22);
      this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
      this.mainTableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
      this.mainTableLayoutPanel.RowCount = 7;
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66674f));
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66674f));
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66674f));
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66632f));
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66674f));
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
      this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66674f));
      this.mainTableLayoutPanel.Size = new System.Drawing.Size(594, 775);
      this.mainTableLayoutPanel.TabIndex = 99;
      this.halfBendTableLayoutPanel.ColumnCount = 4;
      this.halfBendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5f));
      this.halfBendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70f));
      this.halfBendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32f));
      this.halfBendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
      this.halfBendTableLayoutPanel.Controls.Add(this.halfBendTextLabel, 1, 0);
      this.halfBendTableLayoutPanel.Controls.Add(this.halfBendPictureBox, 2, 1);
      this.halfBendTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.halfBendTableLayoutPanel.Location = new System.Drawing.Point(297, 655);
      this.halfBendTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.halfBendTableLayoutPanel.Name = "halfBendTableLayoutPanel";
      this.halfBendTableLayoutPanel.RowCount = 3;
      this.halfBendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.halfBendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.halfBendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.halfBendTableLayoutPanel.Size = new System.Drawing.Size(297, 120);
      this.halfBendTableLayoutPanel.TabIndex = 19;
      this.halfBendTextLabel.AutoSize = true;
      this.halfBendTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.halfBendTextLabel.Location = new System.Drawing.Point(13, 0);
      this.halfBendTextLabel.Margin = new System.Windows.Forms.Padding(0);
      this.halfBendTextLabel.Name = "halfBendTextLabel";
      this.halfBendTableLayoutPanel.SetRowSpan(this.halfBendTextLabel, 3);
      this.halfBendTextLabel.Size = new System.Drawing.Size(185, 120);
      this.halfBendTextLabel.TabIndex = 99;
      this.halfBendTextLabel.Text = "Try Half Bends if No Sequences Found";
      this.halfBendTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.halfBendPictureBox.BackColor = System.Drawing.Color.White;
      this.halfBendPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.halfBendPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.halfBendPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.halfBendPictureBox.Location = new System.Drawing.Point(198, 44);
      this.halfBendPictureBox.Margin = new System.Windows.Forms.Padding(0);
      this.halfBendPictureBox.MaximumSize = new System.Drawing.Size(32, 32);
      this.halfBendPictureBox.MinimumSize = new System.Drawing.Size(32, 32);
      this.halfBendPictureBox.Name = "halfBendPictureBox";
      this.halfBendPictureBox.Size = new System.Drawing.Size(32, 32);
      this.halfBendPictureBox.TabIndex = 0;
      this.halfBendPictureBox.TabStop = false;
      this.flipGroupBox.Controls.Add(this.flipTableLayoutPanel);
      this.flipGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flipGroupBox.Location = new System.Drawing.Point(3, 13);
      this.flipGroupBox.Name = "flipGroupBox";
      this.flipGroupBox.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
      this.flipGroupBox.Size = new System.Drawing.Size(291, 113);
      this.flipGroupBox.TabIndex = 9;
      this.flipGroupBox.TabStop = false;
      this.flipGroupBox.Text = "Avoid Flips?";
      this.rotateGroupBox.Controls.Add(this.rotateTableLayoutPanel);
      this.rotateGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rotateGroupBox.Location = new System.Drawing.Point(300, 13);
      this.rotateGroupBox.Name = "rotateGroupBox";
      this.rotateGroupBox.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
      this.rotateGroupBox.Size = new System.Drawing.Size(291, 113);
      this.rotateGroupBox.TabIndex = 10;
      this.rotateGroupBox.TabStop = false;
      this.rotateGroupBox.Text = "Avoid Rotates?";
      this.rotateTableLayoutPanel.ColumnCount = 3;
      this.rotateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.rotateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.rotateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.rotateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      this.rotateTableLayoutPanel.Controls.Add(this.rotateHighLabel, 2, 0);
      this.rotateTableLayoutPanel.Controls.Add(this.rotateMeterTableLayoutPanel, 1, 0);
      this.rotateTableLayoutPanel.Controls.Add(this.rotateLowLabel, 0, 0);
      this.rotateTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rotateTableLayoutPanel.Location = new System.Drawing.Point(3, 39);
      this.rotateTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.rotateTableLayoutPanel.Name = "rotateTableLayoutPanel";
      this.rotateTableLayoutPanel.RowCount = 1;
      this.rotateTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.rotateTableLayoutPanel.Size = new System.Drawing.Size(285, 71);
      this.rotateTableLayoutPanel.TabIndex = 1;
      this.rotateHighLabel.AutoSize = true;
      this.rotateHighLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rotateHighLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.rotateHighLabel.Location = new System.Drawing.Point(255, 0);
      this.rotateHighLabel.Margin = new System.Windows.Forms.Padding(0);
      this.rotateHighLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.rotateHighLabel.Name = "rotateHighLabel";
      this.rotateHighLabel.Size = new System.Drawing.Size(30, 71);
      this.rotateHighLabel.TabIndex = 3;
      this.rotateHighLabel.Text = "Yes";
      this.rotateHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.rotateMeterTableLayoutPanel.ColumnCount = 3;
      this.rotateMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.rotateMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
      this.rotateMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.rotateMeterTableLayoutPanel.Controls.Add(this.rotateValueTrackBar, 0, 1);
      this.rotateMeterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rotateMeterTableLayoutPanel.Location = new System.Drawing.Point(30, 0);
      this.rotateMeterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.rotateMeterTableLayoutPanel.Name = "rotateMeterTableLayoutPanel";
      this.rotateMeterTableLayoutPanel.RowCount = 3;
      this.rotateMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.rotateMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.rotateMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.rotateMeterTableLayoutPanel.Size = new System.Drawing.Size(225, 71);
      this.rotateMeterTableLayoutPanel.TabIndex = 1;
      this.rotateMeterTableLayoutPanel.SetColumnSpan(this.rotateValueTrackBar, 3);
      this.rotateValueTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rotateValueTrackBar.LargeChange = 10;
      this.rotateValueTrackBar.Location = new System.Drawing.Point(0, 13);
      this.rotateValueTrackBar.Margin = new System.Windows.Forms.Padding(0);
      this.rotateValueTrackBar.Maximum = 100;
      this.rotateValueTrackBar.Name = "rotateValueTrackBar";
      this.rotateValueTrackBar.Size = new System.Drawing.Size(225, 45);
      this.rotateValueTrackBar.SmallChange = 5;
      this.rotateValueTrackBar.TabIndex = 2;
      this.rotateValueTrackBar.TickFrequency = 20;
      this.rotateLowLabel.AutoSize = true;
      this.rotateLowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rotateLowLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.rotateLowLabel.Location = new System.Drawing.Point(0, 0);
      this.rotateLowLabel.Margin = new System.Windows.Forms.Padding(0);
      this.rotateLowLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.rotateLowLabel.Name = "rotateLowLabel";
      this.rotateLowLabel.Size = new System.Drawing.Size(30, 71);
      this.rotateLowLabel.TabIndex = 2;
      this.rotateLowLabel.Text = "No";
      this.rotateLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.turnGroupBox.Controls.Add(this.turnTableLayoutPanel);
      this.turnGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.turnGroupBox.Location = new System.Drawing.Point(3, 132);
      this.turnGroupBox.Name = "turnGroupBox";
      this.turnGroupBox.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
      this.turnGroupBox.Size = new System.Drawing.Size(291, 113);
      this.turnGroupBox.TabIndex = 11;
      this.turnGroupBox.TabStop = false;
      this.turnGroupBox.Text = "Avoid Turns?";
      this.turnTableLayoutPanel.ColumnCount = 3;
      this.turnTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.turnTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.turnTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.turnTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      this.turnTableLayoutPanel.Controls.Add(this.turnHighLabel, 2, 0);
      this.turnTableLayoutPanel.Controls.Add(this.turnMeterTableLayoutPanel, 1, 0);
      this.turnTableLayoutPanel.Controls.Add(this.turnLowLabel, 0, 0);
      this.turnTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.turnTableLayoutPanel.Location = new System.Drawing.Point(3, 39);
      this.turnTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.turnTableLayoutPanel.Name = "turnTableLayoutPanel";
      this.turnTableLayoutPanel.RowCount = 1;
      this.turnTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.turnTableLayoutPanel.Size = new System.Drawing.Size(285, 71);
      this.turnTableLayoutPanel.TabIndex = 2;
      this.turnHighLabel.AutoSize = true;
      this.turnHighLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.turnHighLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.turnHighLabel.Location = new System.Drawing.Point(255, 0);
      this.turnHighLabel.Margin = new System.Windows.Forms.Padding(0);
      this.turnHighLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.turnHighLabel.Name = "turnHighLabel";
      this.turnHighLabel.Size = new System.Drawing.Size(30, 71);
      this.turnHighLabel.TabIndex = 3;
      this.turnHighLabel.Text = "Yes";
      this.turnHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.turnMeterTableLayoutPanel.ColumnCount = 3;
      this.turnMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.turnMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
      this.turnMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.turnMeterTableLayoutPanel.Controls.Add(this.turnValueTrackBar, 0, 1);
      this.turnMeterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.turnMeterTableLayoutPanel.Location = new System.Drawing.Point(30, 0);
      this.turnMeterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.turnMeterTableLayoutPanel.Name = "turnMeterTableLayoutPanel";
      this.turnMeterTableLayoutPanel.RowCount = 3;
      this.turnMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.turnMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.turnMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.turnMeterTableLayoutPanel.Size = new System.Drawing.Size(225, 71);
      this.turnMeterTableLayoutPanel.TabIndex = 1;
      this.turnMeterTableLayoutPanel.SetColumnSpan(this.turnValueTrackBar, 3);
      this.turnValueTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.turnValueTrackBar.LargeChange = 10;
      this.turnValueTrackBar.Location = new System.Drawing.Point(0, 13);
      this.turnValueTrackBar.Margin = new System.Windows.Forms.Padding(0);
      this.turnValueTrackBar.Maximum = 100;
      this.turnValueTrackBar.Name = "turnValueTrackBar";
      this.turnValueTrackBar.Size = new System.Drawing.Size(225, 45);
      this.turnValueTrackBar.SmallChange = 5;
      this.turnValueTrackBar.TabIndex = 3;
      this.turnValueTrackBar.TickFrequency = 20;
      this.turnLowLabel.AutoSize = true;
      this.turnLowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.turnLowLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.turnLowLabel.Location = new System.Drawing.Point(0, 0);
      this.turnLowLabel.Margin = new System.Windows.Forms.Padding(0);
      this.turnLowLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.turnLowLabel.Name = "turnLowLabel";
      this.turnLowLabel.Size = new System.Drawing.Size(30, 71);
      this.turnLowLabel.TabIndex = 2;
      this.turnLowLabel.Text = "No";
      this.turnLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.hemFirstGroupBox.Controls.Add(this.hemFirstTableLayoutPanel);
      this.hemFirstGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemFirstGroupBox.Location = new System.Drawing.Point(300, 132);
      this.hemFirstGroupBox.Name = "hemFirstGroupBox";
      this.hemFirstGroupBox.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
      this.hemFirstGroupBox.Size = new System.Drawing.Size(291, 113);
      this.hemFirstGroupBox.TabIndex = 12;
      this.hemFirstGroupBox.TabStop = false;
      this.hemFirstGroupBox.Text = "End-of-Profile Hems First?";
      this.hemFirstTableLayoutPanel.ColumnCount = 3;
      this.hemFirstTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.hemFirstTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.hemFirstTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.hemFirstTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      this.hemFirstTableLayoutPanel.Controls.Add(this.hemFirstHighLabel, 2, 0);
      this.hemFirstTableLayoutPanel.Controls.Add(this.hemFirstMeterTableLayoutPanel, 1, 0);
      this.hemFirstTableLayoutPanel.Controls.Add(this.hemFirstLowLabel, 0, 0);
      this.hemFirstTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemFirstTableLayoutPanel.Location = new System.Drawing.Point(3, 39);
      this.hemFirstTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.hemFirstTableLayoutPanel.Name = "hemFirstTableLayoutPanel";
      this.hemFirstTableLayoutPanel.RowCount = 1;
      this.hemFirstTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.hemFirstTableLayoutPanel.Size = new System.Drawing.Size(285, 71);
      this.hemFirstTableLayoutPanel.TabIndex = 0;
      this.hemFirstHighLabel.AutoSize = true;
      this.hemFirstHighLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemFirstHighLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.hemFirstHighLabel.Location = new System.Drawing.Point(255, 0);
      this.hemFirstHighLabel.Margin = new System.Windows.Forms.Padding(0);
      this.hemFirstHighLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.hemFirstHighLabel.Name = "hemFirstHighLabel";
      this.hemFirstHighLabel.Size = new System.Drawing.Size(30, 71);
      this.hemFirstHighLabel.TabIndex = 3;
      this.hemFirstHighLabel.Text = "Yes";
      this.hemFirstHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.hemFirstMeterTableLayoutPanel.ColumnCount = 3;
      this.hemFirstMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemFirstMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
      this.hemFirstMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemFirstMeterTableLayoutPanel.Controls.Add(this.hemFirstValueTrackBar, 0, 1);
      this.hemFirstMeterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemFirstMeterTableLayoutPanel.Location = new System.Drawing.Point(30, 0);
      this.hemFirstMeterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.hemFirstMeterTableLayoutPanel.Name = "hemFirstMeterTableLayoutPanel";
      this.hemFirstMeterTableLayoutPanel.RowCount = 3;
      this.hemFirstMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemFirstMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.hemFirstMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemFirstMeterTableLayoutPanel.Size = new System.Drawing.Size(225, 71);
      this.hemFirstMeterTableLayoutPanel.TabIndex = 1;
      this.hemFirstMeterTableLayoutPanel.SetColumnSpan(this.hemFirstValueTrackBar, 3);
      this.hemFirstValueTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemFirstValueTrackBar.LargeChange = 10;
      this.hemFirstValueTrackBar.Location = new System.Drawing.Point(0, 13);
      this.hemFirstValueTrackBar.Margin = new System.Windows.Forms.Padding(0);
      this.hemFirstValueTrackBar.Maximum = 100;
      this.hemFirstValueTrackBar.Name = "hemFirstValueTrackBar";
      this.hemFirstValueTrackBar.Size = new System.Drawing.Size(225, 45);
      this.hemFirstValueTrackBar.SmallChange = 5;
      this.hemFirstValueTrackBar.TabIndex = 4;
      this.hemFirstValueTrackBar.TickFrequency = 20;
      this.hemFirstLowLabel.AutoSize = true;
      this.hemFirstLowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemFirstLowLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.hemFirstLowLabel.Location = new System.Drawing.Point(0, 0);
      this.hemFirstLowLabel.Margin = new System.Windows.Forms.Padding(0);
      this.hemFirstLowLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.hemFirstLowLabel.Name = "hemFirstLowLabel";
      this.hemFirstLowLabel.Size = new System.Drawing.Size(30, 71);
      this.hemFirstLowLabel.TabIndex = 2;
      this.hemFirstLowLabel.Text = "No";
      this.hemFirstLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.hemOutsideGroupBox.Controls.Add(this.hemOutsideTableLayoutPanel);
      this.hemOutsideGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemOutsideGroupBox.Location = new System.Drawing.Point(3, 251);
      this.hemOutsideGroupBox.Name = "hemOutsideGroupBox";
      this.hemOutsideGroupBox.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
      this.hemOutsideGroupBox.Size = new System.Drawing.Size(291, 113);
      this.hemOutsideGroupBox.TabIndex = 13;
      this.hemOutsideGroupBox.TabStop = false;
      this.hemOutsideGroupBox.Text = "Hem With Material Outside Machine?";
      this.hemOutsideTableLayoutPanel.ColumnCount = 3;
      this.hemOutsideTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.hemOutsideTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.hemOutsideTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.hemOutsideTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      this.hemOutsideTableLayoutPanel.Controls.Add(this.hemOutsideHighLabel, 2, 0);
      this.hemOutsideTableLayoutPanel.Controls.Add(this.hemOutsideMeterTableLayoutPanel, 1, 0);
      this.hemOutsideTableLayoutPanel.Controls.Add(this.hemOutsideLowLabel, 0, 0);
      this.hemOutsideTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemOutsideTableLayoutPanel.Location = new System.Drawing.Point(3, 39);
      this.hemOutsideTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.hemOutsideTableLayoutPanel.Name = "hemOutsideTableLayoutPanel";
      this.hemOutsideTableLayoutPanel.RowCount = 1;
      this.hemOutsideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.hemOutsideTableLayoutPanel.Size = new System.Drawing.Size(285, 71);
      this.hemOutsideTableLayoutPanel.TabIndex = 6;
      this.hemOutsideHighLabel.AutoSize = true;
      this.hemOutsideHighLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemOutsideHighLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.hemOutsideHighLabel.Location = new System.Drawing.Point(255, 0);
      this.hemOutsideHighLabel.Margin = new System.Windows.Forms.Padding(0);
      this.hemOutsideHighLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.hemOutsideHighLabel.Name = "hemOutsideHighLabel";
      this.hemOutsideHighLabel.Size = new System.Drawing.Size(30, 71);
      this.hemOutsideHighLabel.TabIndex = 3;
      this.hemOutsideHighLabel.Text = "Yes";
      this.hemOutsideHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.hemOutsideMeterTableLayoutPanel.ColumnCount = 3;
      this.hemOutsideMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemOutsideMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
      this.hemOutsideMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemOutsideMeterTableLayoutPanel.Controls.Add(this.hemOutsideValueTrackBar, 0, 1);
      this.hemOutsideMeterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemOutsideMeterTableLayoutPanel.Location = new System.Drawing.Point(30, 0);
      this.hemOutsideMeterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.hemOutsideMeterTableLayoutPanel.Name = "hemOutsideMeterTableLayoutPanel";
      this.hemOutsideMeterTableLayoutPanel.RowCount = 3;
      this.hemOutsideMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemOutsideMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.hemOutsideMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemOutsideMeterTableLayoutPanel.Size = new System.Drawing.Size(225, 71);
      this.hemOutsideMeterTableLayoutPanel.TabIndex = 1;
      this.hemOutsideMeterTableLayoutPanel.SetColumnSpan(this.hemOutsideValueTrackBar, 3);
      this.hemOutsideValueTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemOutsideValueTrackBar.LargeChange = 10;
      this.hemOutsideValueTrackBar.Location = new System.Drawing.Point(0, 13);
      this.hemOutsideValueTrackBar.Margin = new System.Windows.Forms.Padding(0);
      this.hemOutsideValueTrackBar.Maximum = 100;
      this.hemOutsideValueTrackBar.Name = "hemOutsideValueTrackBar";
      this.hemOutsideValueTrackBar.Size = new System.Drawing.Size(225, 45);
      this.hemOutsideValueTrackBar.SmallChange = 5;
      this.hemOutsideValueTrackBar.TabIndex = 5;
      this.hemOutsideValueTrackBar.TickFrequency = 20;
      this.hemOutsideLowLabel.AutoSize = true;
      this.hemOutsideLowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemOutsideLowLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.hemOutsideLowLabel.Location = new System.Drawing.Point(0, 0);
      this.hemOutsideLowLabel.Margin = new System.Windows.Forms.Padding(0);
      this.hemOutsideLowLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.hemOutsideLowLabel.Name = "hemOutsideLowLabel";
      this.hemOutsideLowLabel.Size = new System.Drawing.Size(30, 71);
      this.hemOutsideLowLabel.TabIndex = 2;
      this.hemOutsideLowLabel.Text = "No";
      this.hemOutsideLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.hemClampedGroupBox.Controls.Add(this.hemClampedTableLayoutPanel);
      this.hemClampedGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemClampedGroupBox.Location = new System.Drawing.Point(300, 251);
      this.hemClampedGroupBox.Name = "hemClampedGroupBox";
      this.hemClampedGroupBox.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
      this.hemClampedGroupBox.Size = new System.Drawing.Size(291, 113);
      this.hemClampedGroupBox.TabIndex = 14;
      this.hemClampedGroupBox.TabStop = false;
      this.hemClampedGroupBox.Text = "Avoid Clamping on Closed Hems?";
      this.hemClampedTableLayoutPanel.ColumnCount = 3;
      this.hemClampedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.hemClampedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.hemClampedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.hemClampedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      this.hemClampedTableLayoutPanel.Controls.Add(this.hemClampedHighLabel, 2, 0);
      this.hemClampedTableLayoutPanel.Controls.Add(this.hemClampedMeterTableLayoutPanel, 1, 0);
      this.hemClampedTableLayoutPanel.Controls.Add(this.hemClampedLowLabel, 0, 0);
      this.hemClampedTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemClampedTableLayoutPanel.Location = new System.Drawing.Point(3, 39);
      this.hemClampedTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.hemClampedTableLayoutPanel.Name = "hemClampedTableLayoutPanel";
      this.hemClampedTableLayoutPanel.RowCount = 1;
      this.hemClampedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.hemClampedTableLayoutPanel.Size = new System.Drawing.Size(285, 71);
      this.hemClampedTableLayoutPanel.TabIndex = 7;
      this.hemClampedHighLabel.AutoSize = true;
      this.hemClampedHighLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemClampedHighLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.hemClampedHighLabel.Location = new System.Drawing.Point(255, 0);
      this.hemClampedHighLabel.Margin = new System.Windows.Forms.Padding(0);
      this.hemClampedHighLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.hemClampedHighLabel.Name = "hemClampedHighLabel";
      this.hemClampedHighLabel.Size = new System.Drawing.Size(30, 71);
      this.hemClampedHighLabel.TabIndex = 3;
      this.hemClampedHighLabel.Text = "Yes";
      this.hemClampedHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.hemClampedMeterTableLayoutPanel.ColumnCount = 3;
      this.hemClampedMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemClampedMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
      this.hemClampedMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemClampedMeterTableLayoutPanel.Controls.Add(this.hemClampedValueTrackBar, 0, 1);
      this.hemClampedMeterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemClampedMeterTableLayoutPanel.Location = new System.Drawing.Point(30, 0);
      this.hemClampedMeterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.hemClampedMeterTableLayoutPanel.Name = "hemClampedMeterTableLayoutPanel";
      this.hemClampedMeterTableLayoutPanel.RowCount = 3;
      this.hemClampedMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemClampedMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.hemClampedMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.hemClampedMeterTableLayoutPanel.Size = new System.Drawing.Size(225, 71);
      this.hemClampedMeterTableLayoutPanel.TabIndex = 1;
      this.hemClampedMeterTableLayoutPanel.SetColumnSpan(this.hemClampedValueTrackBar, 3);
      this.hemClampedValueTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemClampedValueTrackBar.LargeChange = 10;
      this.hemClampedValueTrackBar.Location = new System.Drawing.Point(0, 13);
      this.hemClampedValueTrackBar.Margin = new System.Windows.Forms.Padding(0);
      this.hemClampedValueTrackBar.Maximum = 100;
      this.hemClampedValueTrackBar.Name = "hemClampedValueTrackBar";
      this.hemClampedValueTrackBar.Size = new System.Drawing.Size(225, 45);
      this.hemClampedValueTrackBar.SmallChange = 5;
      this.hemClampedValueTrackBar.TabIndex = 6;
      this.hemClampedValueTrackBar.TickFrequency = 20;
      this.hemClampedLowLabel.AutoSize = true;
      this.hemClampedLowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hemClampedLowLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.hemClampedLowLabel.Location = new System.Drawing.Point(0, 0);
      this.hemClampedLowLabel.Margin = new System.Windows.Forms.Padding(0);
      this.hemClampedLowLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.hemClampedLowLabel.Name = "hemClampedLowLabel";
      this.hemClampedLowLabel.Size = new System.Drawing.Size(30, 71);
      this.hemClampedLowLabel.TabIndex = 2;
      this.hemClampedLowLabel.Text = "No";
      this.hemClampedLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.wideBlankGroupBox.Controls.Add(this.wideBlankTableLayoutPanel);
      this.wideBlankGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wideBlankGroupBox.Location = new System.Drawing.Point(3, 370);
      this.wideBlankGroupBox.Name = "wideBlankGroupBox";
      this.wideBlankGroupBox.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
      this.wideBlankGroupBox.Size = new System.Drawing.Size(291, 113);
      this.wideBlankGroupBox.TabIndex = 15;
      this.wideBlankGroupBox.TabStop = false;
      this.wideBlankGroupBox.Text = "Bend Middle of Wide Blanks Early?";
      this.wideBlankTableLayoutPanel.ColumnCount = 3;
      this.wideBlankTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.wideBlankTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.wideBlankTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.wideBlankTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      this.wideBlankTableLayoutPanel.Controls.Add(this.wideBlankHighLabel, 2, 0);
      this.wideBlankTableLayoutPanel.Controls.Add(this.wideBlankMeterTableLayoutPanel, 1, 0);
      this.wideBlankTableLayoutPanel.Controls.Add(this.wideBlankLowLabel, 0, 0);
      this.wideBlankTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wideBlankTableLayoutPanel.Location = new System.Drawing.Point(3, 39);
      this.wideBlankTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.wideBlankTableLayoutPanel.Name = "wideBlankTableLayoutPanel";
      this.wideBlankTableLayoutPanel.RowCount = 1;
      this.wideBlankTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.wideBlankTableLayoutPanel.Size = new System.Drawing.Size(285, 71);
      this.wideBlankTableLayoutPanel.TabIndex = 3;
      this.wideBlankHighLabel.AutoSize = true;
      this.wideBlankHighLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wideBlankHighLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.wideBlankHighLabel.Location = new System.Drawing.Point(255, 0);
      this.wideBlankHighLabel.Margin = new System.Windows.Forms.Padding(0);
      this.wideBlankHighLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.wideBlankHighLabel.Name = "wideBlankHighLabel";
      this.wideBlankHighLabel.Size = new System.Drawing.Size(30, 71);
      this.wideBlankHighLabel.TabIndex = 3;
      this.wideBlankHighLabel.Text = "Yes";
      this.wideBlankHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.wideBlankMeterTableLayoutPanel.ColumnCount = 3;
      this.wideBlankMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.wideBlankMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
      this.wideBlankMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.wideBlankMeterTableLayoutPanel.Controls.Add(this.wideBlankValueTrackBar, 0, 1);
      this.wideBlankMeterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wideBlankMeterTableLayoutPanel.Location = new System.Drawing.Point(30, 0);
      this.wideBlankMeterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.wideBlankMeterTableLayoutPanel.Name = "wideBlankMeterTableLayoutPanel";
      this.wideBlankMeterTableLayoutPanel.RowCount = 3;
      this.wideBlankMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.wideBlankMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.wideBlankMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.wideBlankMeterTableLayoutPanel.Size = new System.Drawing.Size(225, 71);
      this.wideBlankMeterTableLayoutPanel.TabIndex = 1;
      this.wideBlankMeterTableLayoutPanel.SetColumnSpan(this.wideBlankValueTrackBar, 3);
      this.wideBlankValueTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wideBlankValueTrackBar.LargeChange = 10;
      this.wideBlankValueTrackBar.Location = new System.Drawing.Point(0, 13);
      this.wideBlankValueTrackBar.Margin = new System.Windows.Forms.Padding(0);
      this.wideBlankValueTrackBar.Maximum = 100;
      this.wideBlankValueTrackBar.Name = "wideBlankValueTrackBar";
      this.wideBlankValueTrackBar.Size = new System.Drawing.Size(225, 45);
      this.wideBlankValueTrackBar.SmallChange = 5;
      this.wideBlankValueTrackBar.TabIndex = 7;
      this.wideBlankValueTrackBar.TickFrequency = 20;
      this.wideBlankLowLabel.AutoSize = true;
      this.wideBlankLowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.wideBlankLowLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.wideBlankLowLabel.Location = new System.Drawing.Point(0, 0);
      this.wideBlankLowLabel.Margin = new System.Windows.Forms.Padding(0);
      this.wideBlankLowLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.wideBlankLowLabel.Name = "wideBlankLowLabel";
      this.wideBlankLowLabel.Size = new System.Drawing.Size(30, 71);
      this.wideBlankLowLabel.TabIndex = 2;
      this.wideBlankLowLabel.Text = "No";
      this.wideBlankLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.bgMoveGroupBox.Controls.Add(this.bgMoveTableLayoutPanel);
      this.bgMoveGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgMoveGroupBox.Location = new System.Drawing.Point(300, 370);
      this.bgMoveGroupBox.Name = "bgMoveGroupBox";
      this.bgMoveGroupBox.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
      this.bgMoveGroupBox.Size = new System.Drawing.Size(291, 113);
      this.bgMoveGroupBox.TabIndex = 16;
      this.bgMoveGroupBox.TabStop = false;
      this.bgMoveGroupBox.Text = "Avoid Backgauge Movement?";
      this.bgMoveTableLayoutPanel.ColumnCount = 3;
      this.bgMoveTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.bgMoveTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.bgMoveTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.bgMoveTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      this.bgMoveTableLayoutPanel.Controls.Add(this.bgMoveHighLabel, 2, 0);
      this.bgMoveTableLayoutPanel.Controls.Add(this.bgMoveMeterTableLayoutPanel, 1, 0);
      this.bgMoveTableLayoutPanel.Controls.Add(this.bgMoveLowLabel, 0, 0);
      this.bgMoveTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgMoveTableLayoutPanel.Location = new System.Drawing.Point(3, 39);
      this.bgMoveTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.bgMoveTableLayoutPanel.Name = "bgMoveTableLayoutPanel";
      this.bgMoveTableLayoutPanel.RowCount = 1;
      this.bgMoveTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.bgMoveTableLayoutPanel.Size = new System.Drawing.Size(285, 71);
      this.bgMoveTableLayoutPanel.TabIndex = 4;
      this.bgMoveHighLabel.AutoSize = true;
      this.bgMoveHighLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgMoveHighLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.bgMoveHighLabel.Location = new System.Drawing.Point(255, 0);
      this.bgMoveHighLabel.Margin = new System.Windows.Forms.Padding(0);
      this.bgMoveHighLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.bgMoveHighLabel.Name = "bgMoveHighLabel";
      this.bgMoveHighLabel.Size = new System.Drawing.Size(30, 71);
      this.bgMoveHighLabel.TabIndex = 3;
      this.bgMoveHighLabel.Text = "Yes";
      this.bgMoveHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.bgMoveMeterTableLayoutPanel.ColumnCount = 3;
      this.bgMoveMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.bgMoveMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
      this.bgMoveMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.bgMoveMeterTableLayoutPanel.Controls.Add(this.bgMoveValueTrackBar, 0, 1);
      this.bgMoveMeterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgMoveMeterTableLayoutPanel.Location = new System.Drawing.Point(30, 0);
      this.bgMoveMeterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.bgMoveMeterTableLayoutPanel.Name = "bgMoveMeterTableLayoutPanel";
      this.bgMoveMeterTableLayoutPanel.RowCount = 3;
      this.bgMoveMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.bgMoveMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.bgMoveMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.bgMoveMeterTableLayoutPanel.Size = new System.Drawing.Size(225, 71);
      this.bgMoveMeterTableLayoutPanel.TabIndex = 1;
      this.bgMoveMeterTableLayoutPanel.SetColumnSpan(this.bgMoveValueTrackBar, 3);
      this.bgMoveValueTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgMoveValueTrackBar.LargeChange = 10;
      this.bgMoveValueTrackBar.Location = new System.Drawing.Point(0, 13);
      this.bgMoveValueTrackBar.Margin = new System.Windows.Forms.Padding(0);
      this.bgMoveValueTrackBar.Maximum = 100;
      this.bgMoveValueTrackBar.Name = "bgMoveValueTrackBar";
      this.bgMoveValueTrackBar.Size = new System.Drawing.Size(225, 45);
      this.bgMoveValueTrackBar.SmallChange = 5;
      this.bgMoveValueTrackBar.TabIndex = 8;
      this.bgMoveValueTrackBar.TickFrequency = 20;
      this.bgMoveLowLabel.AutoSize = true;
      this.bgMoveLowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgMoveLowLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.bgMoveLowLabel.Location = new System.Drawing.Point(0, 0);
      this.bgMoveLowLabel.Margin = new System.Windows.Forms.Padding(0);
      this.bgMoveLowLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.bgMoveLowLabel.Name = "bgMoveLowLabel";
      this.bgMoveLowLabel.Size = new System.Drawing.Size(30, 71);
      this.bgMoveLowLabel.TabIndex = 2;
      this.bgMoveLowLabel.Text = "No";
      this.bgMoveLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.bgSurfaceGroupBox.Controls.Add(this.bgSurfaceTableLayoutPanel);
      this.bgSurfaceGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgSurfaceGroupBox.Location = new System.Drawing.Point(3, 489);
      this.bgSurfaceGroupBox.Name = "bgSurfaceGroupBox";
      this.bgSurfaceGroupBox.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
      this.bgSurfaceGroupBox.Size = new System.Drawing.Size(291, 113);
      this.bgSurfaceGroupBox.TabIndex = 17;
      this.bgSurfaceGroupBox.TabStop = false;
      this.bgSurfaceGroupBox.Text = "Avoid Angled Backgauge Surfaces?";
      this.bgSurfaceTableLayoutPanel.ColumnCount = 3;
      this.bgSurfaceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.bgSurfaceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.bgSurfaceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.bgSurfaceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      this.bgSurfaceTableLayoutPanel.Controls.Add(this.bgSurfaceHighLabel, 2, 0);
      this.bgSurfaceTableLayoutPanel.Controls.Add(this.bgSurfaceMeterTableLayoutPanel, 1, 0);
      this.bgSurfaceTableLayoutPanel.Controls.Add(this.bgSurfaceLowLabel, 0, 0);
      this.bgSurfaceTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgSurfaceTableLayoutPanel.Location = new System.Drawing.Point(3, 39);
      this.bgSurfaceTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.bgSurfaceTableLayoutPanel.Name = "bgSurfaceTableLayoutPanel";
      this.bgSurfaceTableLayoutPanel.RowCount = 1;
      this.bgSurfaceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.bgSurfaceTableLayoutPanel.Size = new System.Drawing.Size(285, 71);
      this.bgSurfaceTableLayoutPanel.TabIndex = 5;
      this.bgSurfaceHighLabel.AutoSize = true;
      this.bgSurfaceHighLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgSurfaceHighLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.bgSurfaceHighLabel.Location = new System.Drawing.Point(255, 0);
      this.bgSurfaceHighLabel.Margin = new System.Windows.Forms.Padding(0);
      this.bgSurfaceHighLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.bgSurfaceHighLabel.Name = "bgSurfaceHighLabel";
      this.bgSurfaceHighLabel.Size = new System.Drawing.Size(30, 71);
      this.bgSurfaceHighLabel.TabIndex = 3;
      this.bgSurfaceHighLabel.Text = "Yes";
      this.bgSurfaceHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.bgSurfaceMeterTableLayoutPanel.ColumnCount = 3;
      this.bgSurfaceMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.bgSurfaceMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
      this.bgSurfaceMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.bgSurfaceMeterTableLayoutPanel.Controls.Add(this.bgSurfaceValueTrackBar, 0, 1);
      this.bgSurfaceMeterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgSurfaceMeterTableLayoutPanel.Location = new System.Drawing.Point(30, 0);
      this.bgSurfaceMeterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.bgSurfaceMeterTableLayoutPanel.Name = "bgSurfaceMeterTableLayoutPanel";
      this.bgSurfaceMeterTableLayoutPanel.RowCount = 3;
      this.bgSurfaceMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.bgSurfaceMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.bgSurfaceMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.bgSurfaceMeterTableLayoutPanel.Size = new System.Drawing.Size(225, 71);
      this.bgSurfaceMeterTableLayoutPanel.TabIndex = 1;
      this.bgSurfaceMeterTableLayoutPanel.SetColumnSpan(this.bgSurfaceValueTrackBar, 3);
      this.bgSurfaceValueTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgSurfaceValueTrackBar.LargeChange = 10;
      this.bgSurfaceValueTrackBar.Location = new System.Drawing.Point(0, 13);
      this.bgSurfaceValueTrackBar.Margin = new System.Windows.Forms.Padding(0);
      this.bgSurfaceValueTrackBar.Maximum = 100;
      this.bgSurfaceValueTrackBar.Name = "bgSurfaceValueTrackBar";
      this.bgSurfaceValueTrackBar.Size = new System.Drawing.Size(225, 45);
      this.bgSurfaceValueTrackBar.SmallChange = 5;
      this.bgSurfaceValueTrackBar.TabIndex = 9;
      this.bgSurfaceValueTrackBar.TickFrequency = 20;
      this.bgSurfaceLowLabel.AutoSize = true;
      this.bgSurfaceLowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bgSurfaceLowLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.bgSurfaceLowLabel.Location = new System.Drawing.Point(0, 0);
      this.bgSurfaceLowLabel.Margin = new System.Windows.Forms.Padding(0);
      this.bgSurfaceLowLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.bgSurfaceLowLabel.Name = "bgSurfaceLowLabel";
      this.bgSurfaceLowLabel.Size = new System.Drawing.Size(30, 71);
      this.bgSurfaceLowLabel.TabIndex = 2;
      this.bgSurfaceLowLabel.Text = "No";
      this.bgSurfaceLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.doubleThickTableLayoutPanel.ColumnCount = 4;
      this.doubleThickTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5f));
      this.doubleThickTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70f));
      this.doubleThickTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32f));
      this.doubleThickTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
      this.doubleThickTableLayoutPanel.Controls.Add(this.doubleBendTextLabel, 1, 0);
      this.doubleThickTableLayoutPanel.Controls.Add(this.doubleBendPictureBox, 2, 1);
      this.doubleThickTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.doubleThickTableLayoutPanel.Location = new System.Drawing.Point(0, 655);
      this.doubleThickTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.doubleThickTableLayoutPanel.Name = "doubleThickTableLayoutPanel";
      this.doubleThickTableLayoutPanel.RowCount = 3;
      this.doubleThickTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.doubleThickTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.doubleThickTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.doubleThickTableLayoutPanel.Size = new System.Drawing.Size(297, 120);
      this.doubleThickTableLayoutPanel.TabIndex = 18;
      this.doubleBendTextLabel.AutoSize = true;
      this.doubleBendTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.doubleBendTextLabel.Location = new System.Drawing.Point(13, 0);
      this.doubleBendTextLabel.Margin = new System.Windows.Forms.Padding(0);
      this.doubleBendTextLabel.Name = "doubleBendTextLabel";
      this.doubleThickTableLayoutPanel.SetRowSpan(this.doubleBendTextLabel, 3);
      this.doubleBendTextLabel.Size = new System.Drawing.Size(185, 120);
      this.doubleBendTextLabel.TabIndex = 99;
      this.doubleBendTextLabel.Text = "Bend Double Thickness";
      this.doubleBendTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.doubleBendPictureBox.BackColor = System.Drawing.Color.White;
      this.doubleBendPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.doubleBendPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.doubleBendPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.doubleBendPictureBox.Location = new System.Drawing.Point(198, 44);
      this.doubleBendPictureBox.Margin = new System.Windows.Forms.Padding(0);
      this.doubleBendPictureBox.MaximumSize = new System.Drawing.Size(32, 32);
      this.doubleBendPictureBox.MinimumSize = new System.Drawing.Size(32, 32);
      this.doubleBendPictureBox.Name = "doubleBendPictureBox";
      this.doubleBendPictureBox.Size = new System.Drawing.Size(32, 32);
      this.doubleBendPictureBox.TabIndex = 0;
      this.doubleBendPictureBox.TabStop = false;
      this.buttonTableLayoutPanel.ColumnCount = 3;
      this.mainTableLayoutPanel.SetColumnSpan(this.buttonTableLayoutPanel, 2);
      this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.buttonTableLayoutPanel.Controls.Add(this.resetButton, 1, 0);
      this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.buttonTableLayoutPanel.Location = new System.Drawing.Point(0, 605);
      this.buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
      this.buttonTableLayoutPanel.RowCount = 1;
      this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.buttonTableLayoutPanel.Size = new System.Drawing.Size(594, 50);
      this.buttonTableLayoutPanel.TabIndex = 8;
      this.resetButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.resetButton.Location = new System.Drawing.Point(222, 10);
      this.resetButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
      this.resetButton.Name = "resetButton";
      this.resetButton.Size = new System.Drawing.Size(150, 30);
      this.resetButton.TabIndex = 10;
      this.resetButton.Text = "Reset All Values";
      this.resetButton.UseVisualStyleBackColor = true;
      this.interferenceGroupBox.Controls.Add(this.interferenceTableLayoutPanel);
      this.interferenceGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.interferenceGroupBox.Location = new System.Drawing.Point(300, 489);
      this.interferenceGroupBox.Name = "interferenceGroupBox";
      this.interferenceGroupBox.Padding = new System.Windows.Forms.Padding(3, 20, 3, 3);
      this.interferenceGroupBox.Size = new System.Drawing.Size(291, 113);
      this.interferenceGroupBox.TabIndex = 20;
      this.interferenceGroupBox.TabStop = false;
      this.interferenceGroupBox.Text = "Avoid Machine Interference?";
      this.interferenceTableLayoutPanel.ColumnCount = 3;
      this.interferenceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.interferenceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.interferenceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.interferenceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
      this.interferenceTableLayoutPanel.Controls.Add(this.interferenceHighLabel, 2, 0);
      this.interferenceTableLayoutPanel.Controls.Add(this.interferenceMeterTableLayoutPanel, 1, 0);
      this.interferenceTableLayoutPanel.Controls.Add(this.interferenceLowLabel, 0, 0);
      this.interferenceTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.interferenceTableLayoutPanel.Location = new System.Drawing.Point(3, 39);
      this.interferenceTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.interferenceTableLayoutPanel.Name = "interferenceTableLayoutPanel";
      this.interferenceTableLayoutPanel.RowCount = 1;
      this.interferenceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
      this.interferenceTableLayoutPanel.Size = new System.Drawing.Size(285, 71);
      this.interferenceTableLayoutPanel.TabIndex = 6;
      this.interferenceHighLabel.AutoSize = true;
      this.interferenceHighLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.interferenceHighLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.interferenceHighLabel.Location = new System.Drawing.Point(255, 0);
      this.interferenceHighLabel.Margin = new System.Windows.Forms.Padding(0);
      this.interferenceHighLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.interferenceHighLabel.Name = "interferenceHighLabel";
      this.interferenceHighLabel.Size = new System.Drawing.Size(30, 71);
      this.interferenceHighLabel.TabIndex = 3;
      this.interferenceHighLabel.Text = "Yes";
      this.interferenceHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.interferenceMeterTableLayoutPanel.ColumnCount = 3;
      this.interferenceMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.interferenceMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
      this.interferenceMeterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.interferenceMeterTableLayoutPanel.Controls.Add(this.interferenceValueTrackBar, 0, 1);
      this.interferenceMeterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.interferenceMeterTableLayoutPanel.Location = new System.Drawing.Point(30, 0);
      this.interferenceMeterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.interferenceMeterTableLayoutPanel.Name = "interferenceMeterTableLayoutPanel";
      this.interferenceMeterTableLayoutPanel.RowCount = 3;
      this.interferenceMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.interferenceMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.interferenceMeterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.interferenceMeterTableLayoutPanel.Size = new System.Drawing.Size(225, 71);
      this.interferenceMeterTableLayoutPanel.TabIndex = 1;
      this.interferenceMeterTableLayoutPanel.SetColumnSpan(this.interferenceValueTrackBar, 3);
      this.interferenceValueTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.interferenceValueTrackBar.LargeChange = 10;
      this.interferenceValueTrackBar.Location = new System.Drawing.Point(0, 13);
      this.interferenceValueTrackBar.Margin = new System.Windows.Forms.Padding(0);
      this.interferenceValueTrackBar.Maximum = 100;
      this.interferenceValueTrackBar.Name = "interferenceValueTrackBar";
      this.interferenceValueTrackBar.Size = new System.Drawing.Size(225, 45);
      this.interferenceValueTrackBar.SmallChange = 5;
      this.interferenceValueTrackBar.TabIndex = 9;
      this.interferenceValueTrackBar.TickFrequency = 20;
      this.interferenceLowLabel.AutoSize = true;
      this.interferenceLowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.interferenceLowLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
      this.interferenceLowLabel.Location = new System.Drawing.Point(0, 0);
      this.interferenceLowLabel.Margin = new System.Windows.Forms.Padding(0);
      this.interferenceLowLabel.MinimumSize = new System.Drawing.Size(30, 0);
      this.interferenceLowLabel.Name = "interferenceLowLabel";
      this.interferenceLowLabel.Size = new System.Drawing.Size(30, 71);
      this.interferenceLowLabel.TabIndex = 2;
      this.interferenceLowLabel.Text = "No";
      this.interferenceLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.settingsGroupBox);
      this.Margin = new System.Windows.Forms.Padding(5);
      this.Name = "SequencerSettings";
      this.Size = new System.Drawing.Size(600, 800);
      this.flipTableLayoutPanel.ResumeLayout(false);
      this.flipTableLayoutPanel.PerformLayout();
      this.flipMeterTableLayoutPanel.ResumeLayout(false);
      this.flipMeterTableLayoutPanel.PerformLayout();
      this.flipValueTrackBar.EndInit();
      this.settingsGroupBox.ResumeLayout(false);
      this.mainTableLayoutPanel.ResumeLayout(false);
      this.halfBendTableLayoutPanel.ResumeLayout(false);
      this.halfBendTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.halfBendPictureBox).EndInit();
      this.flipGroupBox.ResumeLayout(false);
      this.rotateGroupBox.ResumeLayout(false);
      this.rotateTableLayoutPanel.ResumeLayout(false);
      this.rotateTableLayoutPanel.PerformLayout();
      this.rotateMeterTableLayoutPanel.ResumeLayout(false);
      this.rotateMeterTableLayoutPanel.PerformLayout();
      this.rotateValueTrackBar.EndInit();
      this.turnGroupBox.ResumeLayout(false);
      this.turnTableLayoutPanel.ResumeLayout(false);
      this.turnTableLayoutPanel.PerformLayout();
      this.turnMeterTableLayoutPanel.ResumeLayout(false);
      this.turnMeterTableLayoutPanel.PerformLayout();
      this.turnValueTrackBar.EndInit();
      this.hemFirstGroupBox.ResumeLayout(false);
      this.hemFirstTableLayoutPanel.ResumeLayout(false);
      this.hemFirstTableLayoutPanel.PerformLayout();
      this.hemFirstMeterTableLayoutPanel.ResumeLayout(false);
      this.hemFirstMeterTableLayoutPanel.PerformLayout();
      this.hemFirstValueTrackBar.EndInit();
      this.hemOutsideGroupBox.ResumeLayout(false);
      this.hemOutsideTableLayoutPanel.ResumeLayout(false);
      this.hemOutsideTableLayoutPanel.PerformLayout();
      this.hemOutsideMeterTableLayoutPanel.ResumeLayout(false);
      this.hemOutsideMeterTableLayoutPanel.PerformLayout();
      this.hemOutsideValueTrackBar.EndInit();
      this.hemClampedGroupBox.ResumeLayout(false);
      this.hemClampedTableLayoutPanel.ResumeLayout(false);
      this.hemClampedTableLayoutPanel.PerformLayout();
      this.hemClampedMeterTableLayoutPanel.ResumeLayout(false);
      this.hemClampedMeterTableLayoutPanel.PerformLayout();
      this.hemClampedValueTrackBar.EndInit();
      this.wideBlankGroupBox.ResumeLayout(false);
      this.wideBlankTableLayoutPanel.ResumeLayout(false);
      this.wideBlankTableLayoutPanel.PerformLayout();
      this.wideBlankMeterTableLayoutPanel.ResumeLayout(false);
      this.wideBlankMeterTableLayoutPanel.PerformLayout();
      this.wideBlankValueTrackBar.EndInit();
      this.bgMoveGroupBox.ResumeLayout(false);
      this.bgMoveTableLayoutPanel.ResumeLayout(false);
      this.bgMoveTableLayoutPanel.PerformLayout();
      this.bgMoveMeterTableLayoutPanel.ResumeLayout(false);
      this.bgMoveMeterTableLayoutPanel.PerformLayout();
      this.bgMoveValueTrackBar.EndInit();
      this.bgSurfaceGroupBox.ResumeLayout(false);
      this.bgSurfaceTableLayoutPanel.ResumeLayout(false);
      this.bgSurfaceTableLayoutPanel.PerformLayout();
      this.bgSurfaceMeterTableLayoutPanel.ResumeLayout(false);
      this.bgSurfaceMeterTableLayoutPanel.PerformLayout();
      this.bgSurfaceValueTrackBar.EndInit();
      this.doubleThickTableLayoutPanel.ResumeLayout(false);
      this.doubleThickTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.doubleBendPictureBox).EndInit();
      this.buttonTableLayoutPanel.ResumeLayout(false);
      this.interferenceGroupBox.ResumeLayout(false);
      this.interferenceTableLayoutPanel.ResumeLayout(false);
      this.interferenceTableLayoutPanel.PerformLayout();
      this.interferenceMeterTableLayoutPanel.ResumeLayout(false);
      this.interferenceMeterTableLayoutPanel.PerformLayout();
      this.interferenceValueTrackBar.EndInit();
      this.ResumeLayout(false);
    }
  }
}

/*
 * A WinForms user control that shows two caption/value label pairs, one for material and thickness
 * and one for total overbend, in a table layout. Setting either property stores the string and
 * writes it to its value label only when it changes, moving the write to the UI thread with Invoke
 * if needed. The captions are replaced with resource text when the Load event fires. Disposal runs
 * the cleanup once, hides the control and suspends its layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls
{ // begin namespace
    internal class MaterialDetail : CoreUserControls.DRADEREXUserControlBase
    {
        // Instance Variables.
        private bool isDisposed;
        /// <summary>
        /// Backing values that the setters compare against. Both start as null, so assigning null
        /// first leaves the labels showing their designer text.
        /// </summary>
        private string materialAndThickness, totalOverbend;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label materialTextLabel;
        private System.Windows.Forms.Label materialLabel;
        private System.Windows.Forms.Label overbendTextLabel;
        private System.Windows.Forms.Label overbendLabel;

        // Public Methods and Properties.

        public event EmptyDelegate EditButtonClick;

        public MaterialDetail()
        {
            // The designer controls must exist before anything touches the labels, including the
            // property setters.
            InitializeComponent();
            InitializeInstanceVariables();
            InitializeUI();

            // Event hookups.
            Load += new System.EventHandler(MaterialDetail_Load);
        }

        // Methods (Private).

        private void InitializeInstanceVariables()
        {
        }

        private void InitializeUI()
        {
            // Double buffering with AllPaintingInWmPaint and UserPaint paints in one off-screen
            // pass, and ResizeRedraw repaints the whole control on every resize.
            DoubleBuffered = true;
            ResizeRedraw = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void RegisterUIEvents()
        {
        }

        private void InitializeOnLoad()
        {
        }

        private void TranslateUIText()
        {
            // The prompt resource is a format string that takes the caption as its single
            // argument. It overwrites the designer text such as "Material :".
            materialTextLabel.Text = String.Format( ViewPresenter.Resources.FormResource.GenericOneValuePrompt, ViewPresenter.Resources.FormResource.Material);

            overbendTextLabel.Text = String.Format(ViewPresenter.Resources.FormResource.GenericOneValuePrompt, ViewPresenter.Resources.FormResource.Overbend);
        }
        #region --- Destruction / Detructor / Dispose ---

        /// <summary>
        /// Passing false keeps the finalizer from disposing managed components.
        /// </summary>
        ~MaterialDetail()
        {
            Dispose(false);
        }

        protected override void CleanupControls()
        {
            base.CleanupControls();

            Visible = false;
            
            SuspendLayout();

            UnregisterUIEvents();
        }

        protected override void UnregisterUIEvents()
        {
        }

        #endregion

        public string MaterialAndThickness
        {
            get { return materialAndThickness; }
            set
            {
                // String inequality compares contents, so assigning equal text skips the label
                // write.
                if (value != materialAndThickness)
                {
                    materialAndThickness = value;
                    SetMaterialAndThickness(materialAndThickness);
                }
            }
        }

        public string TotalOverbend
        {
            get { return totalOverbend; }
            set
            {
                if (value != totalOverbend)
                {
                    totalOverbend = value;
                    SetTotalOverbend(totalOverbend);
                }
            }
        }

        private void MaterialDetail_Load( object sender, EventArgs e )
        {
            // Events are registered first, then load-time setup runs, then the captions are
            // translated.
            RegisterUIEvents();
            InitializeOnLoad();
            TranslateUIText();
        }
        
        private void OnEditButtonClick( object sender, EventArgs e )
        {
            // The event is raised only when it has at least one subscriber.
            if (EditButtonClick != null)
                EditButtonClick();
        }

        private void SetMaterialAndThickness(string newMaterial)
        {
            // Off the UI thread, the method calls itself again through Invoke, which blocks until
            // the label is set. That second call takes the else branch.
            if (materialLabel.InvokeRequired)
            {
                StringDelegate element = SetMaterialAndThickness;
                Invoke(element, new object[] { newMaterial });
            }
            else
            {
                materialLabel.Text = newMaterial;
            }
        }

        private void SetTotalOverbend(string newOverbend)
        {
            if (overbendLabel.InvokeRequired)
            {
                StringDelegate element = SetTotalOverbend;
                Invoke(element, new object[] { newOverbend });
            }
            else
            {
                overbendLabel.Text = newOverbend;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The isDisposed flag limits cleanup to one run, while base.Dispose still runs on
            // every call.
            if (!isDisposed)
            {
                CleanupControls();

                if (disposing && (components != null))
                    components.Dispose();
            }
            isDisposed = true;

            base.Dispose(disposing);
        }

        #region --- Designer generated code ---

        private void InitializeComponent()
        {
            this.materialTextLabel = new System.Windows.Forms.Label();
            this.overbendTextLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.overbendLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.AutoSize = true;
            mainTableLayoutPanel.ColumnCount = 3;
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            mainTableLayoutPanel.Controls.Add(this.materialTextLabel, 0, 0);
            mainTableLayoutPanel.Controls.Add(this.overbendTextLabel, 0, 1);
            mainTableLayoutPanel.Controls.Add(this.materialLabel, 1, 0);
            mainTableLayoutPanel.Controls.Add(this.overbendLabel, 1, 1);
            mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainTableLayoutPanel.Location = new System.Drawing.Point(5, 5);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 2;
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayoutPanel.Size = new System.Drawing.Size(138, 44);
            mainTableLayoutPanel.TabIndex = 15;
            // 
            // materialTextLabel
            // 
            this.materialTextLabel.AutoSize = true;
            this.materialTextLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.materialTextLabel.Location = new System.Drawing.Point(0, 3);
            this.materialTextLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.materialTextLabel.Name = "materialTextLabel";
            this.materialTextLabel.Size = new System.Drawing.Size(94, 19);
            this.materialTextLabel.TabIndex = 1;
            this.materialTextLabel.Text = "Material :";
            this.materialTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // overbendTextLabel
            // 
            this.overbendTextLabel.AutoSize = true;
            this.overbendTextLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.overbendTextLabel.Location = new System.Drawing.Point(0, 25);
            this.overbendTextLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.overbendTextLabel.Name = "overbendTextLabel";
            this.overbendTextLabel.Size = new System.Drawing.Size(94, 19);
            this.overbendTextLabel.TabIndex = 24;
            this.overbendTextLabel.Text = "Overbend :";
            this.overbendTextLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // materialLabel
            // 
            this.materialLabel.AutoEllipsis = true;
            this.materialLabel.AutoSize = true;
            this.materialLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.materialLabel.Location = new System.Drawing.Point(94, 3);
            this.materialLabel.Margin = new System.Windows.Forms.Padding(0, 3, 5, 0);
            this.materialLabel.Name = "materialLabel";
            this.materialLabel.Size = new System.Drawing.Size(39, 19);
            this.materialLabel.TabIndex = 18;
            this.materialLabel.Text = "???";
            this.materialLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // overbendLabel
            // 
            this.overbendLabel.AutoEllipsis = true;
            this.overbendLabel.AutoSize = true;
            this.overbendLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.overbendLabel.Location = new System.Drawing.Point(94, 25);
            this.overbendLabel.Margin = new System.Windows.Forms.Padding(0, 3, 5, 0);
            this.overbendLabel.Name = "overbendLabel";
            this.overbendLabel.Size = new System.Drawing.Size(39, 19);
            this.overbendLabel.TabIndex = 16;
            this.overbendLabel.Text = "???";
            // 
            // MaterialDetail
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(mainTableLayoutPanel);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MaterialDetail";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(148, 54);
            mainTableLayoutPanel.ResumeLayout(false);
            mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    } // end class
} // end namespace

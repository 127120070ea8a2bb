using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DRADEREX.Pathfinder.CoreUserControls;

using DrawingRectangleF = System.Drawing.RectangleF;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Controls {
    /// <summary>
    /// This user control controls the display of job thumbnail info.
    /// </summary>
    internal class JobThumbnailDisplay : DRADEREXUserControlBase {
        #region Events
        /// <summary>
        /// Fired whenever the job selection is changed
        /// </summary>
        public event JobLoadedDelegate JobSelectionChanged;

        /// <summary>
        /// Fired when the job is double clicked
        /// </summary>
        public event JobLoadedDelegate JobDoubleClicked;
        #endregion

        #region Member Variables
        /// <summary>
        /// the brush used to paint the control backgorund
        /// </summary>
        private Brush controlBrush;

        /// <summary>
        /// the pen used to outline selected items
        /// </summary>
        private Pen selectedPen;

        /// <summary>
        /// the total number of pages left/right for this thumbnail display
        /// </summary>
        private int totalPages;

        /// <summary>
        /// the total found jobs
        /// </summary>
        private int totalFoundJobs;

        /// <summary>
        /// the index of the selected job thumbnail
        /// </summary>
        private int selectedIndex;

        /// <summary>
        /// the information about these thumbnails
        /// </summary>
        private IList<JobThumbnail> thumbnails;

        /// <summary>
        /// the stored job list
        /// </summary>
        private IList<DRADEREX.Pathfinder.Data.Interfaces.IJob> jobList;

        /// <summary>
        /// variable used to track change in disposable state
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// the components container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// the spacing between thumbnails
        /// </summary>
        private int spacing = 10;
        #endregion

        #region Constructors
        public JobThumbnailDisplay() {
            InitializeComponent();

            this.Paint += new PaintEventHandler(JobThumbnailDisplay_Paint);
            this.Resize += new EventHandler(JobThumbnailDisplay_Resize);
            this.MouseClick += new MouseEventHandler(JobThumbnailDisplay_MouseClick);
            this.MouseDoubleClick += 
                new MouseEventHandler(JobThumbnailDisplay_MouseDoubleClick);
        }

        ~JobThumbnailDisplay() {
            Dispose(false);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// the index of the selected job thumbnail
        /// </summary>
        public int SelectedIndex {
            get { return selectedIndex; }
        }

        /// <summary>
        /// the total number of pages
        /// </summary>
        public int TotalPages {
            get { return totalPages; }
        }
        #endregion

        #region Public Methods
        public void InitializeThumbnails(IList<DRADEREX.Pathfinder.Data.Interfaces.IJob> jobList, int totalFoundJobs) {
            controlBrush = Brushes.Black;

            if (selectedPen != null)
                selectedPen.Dispose();

            selectedPen = new Pen(Color.Blue, 6.0f);
            this.jobList = jobList;
            this.totalFoundJobs = totalFoundJobs;
            selectedIndex = -1;
            thumbnails = new List<JobThumbnail>(jobList.Count);
            CalculateImageLocations();
        }

        public void SetSelectedThumbnailIndex(int selectedIndex) {
            if (selectedIndex < thumbnails.Count) {
                if (this.selectedIndex > -1 && this.selectedIndex < thumbnails.Count)
                    thumbnails[this.selectedIndex].IsSelected = false;
                if (selectedIndex > -1)
                    thumbnails[selectedIndex].IsSelected = true;
                this.selectedIndex = selectedIndex < 0 ? -1 : selectedIndex;
                Invalidate();
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles the paint event for this partial view.
        /// </summary>
        /// <param name="sender">The object source of the event</param>
        /// <param name="e">The EventArgs holding information about the event state</param>
        private void JobThumbnailDisplay_Paint(object sender, PaintEventArgs e) {
            if (thumbnails != null) {
                foreach (JobThumbnail thumb in thumbnails) {
                    DrawThumbnail(e.Graphics, thumb);
                }
            }
        }

        /// <summary>
        /// Handles the Resize event for this partial view.
        /// </summary>
        /// <param name="sender">The object source of the event</param>
        /// <param name="e">The EventArgs holding information about the event state</param>
        private void JobThumbnailDisplay_Resize(object sender, EventArgs e) {
            if (thumbnails != null) {
                CalculateImageLocations();
            }
        }

        /// <summary>
        /// Handles the mouse click event for this component to check if a thumbnail is selected.
        /// </summary>
        /// <param name="sender">The object source of the event</param>
        /// <param name="e">The MouseEventArgs holding information about the event state</param>
        private void JobThumbnailDisplay_MouseClick(object sender, MouseEventArgs e) {
            if (thumbnails == null || thumbnails.Count == 0) {
                return;
            }

            using (Graphics graphicsObject = this.CreateGraphics()) {
                if (selectedIndex > -1) {
                    thumbnails[selectedIndex].IsSelected = false;
                    DrawThumbnail(graphicsObject, thumbnails[selectedIndex]);
                }

                bool nullResult = true;

                for (int i = 0; i < thumbnails.Count; i++) {
                    if (thumbnails[i].TestBounds(e.Location)) {
                        nullResult = false;
                        DrawThumbnail(graphicsObject, thumbnails[i]);
                        selectedIndex = i;

                        if (JobSelectionChanged != null)
                            JobSelectionChanged(this, jobList[selectedIndex]);
                    }
                }

                if (nullResult && JobSelectionChanged != null)
                    JobSelectionChanged(this, null);
            }
        }

        /// <summary>
        /// Handles the mouse click event for this component to check if a thumbnail is selected then assume double click.
        /// </summary>
        /// <param name="sender">The object source of the event</param>
        /// <param name="e">The EventArgs holding information about the event state</param>
        private void JobThumbnailDisplay_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (thumbnails == null || thumbnails.Count == 0) {
                return;
            }
            if (selectedIndex > -1 && 
                thumbnails[selectedIndex].IsSelected && 
                thumbnails[selectedIndex].TestBounds(e.Location)
                && JobDoubleClicked != null)
                JobDoubleClicked(this, jobList[selectedIndex]);
        }
        #endregion

        #region Helper Methods
        protected override void CleanupControls() {
            base.CleanupControls();
            this.Visible = false;
            UnregisterUIEvents();

            //make sure the brushes and pens are disposed
            if (selectedPen != null)
                selectedPen.Dispose();

            //clear the list of labels
            if (thumbnails != null)
                thumbnails.Clear();

            if (jobList != null)
                jobList.Clear();

            selectedPen = null;
            thumbnails = null;
            jobList = null;
        }

        protected override void UnregisterUIEvents() {
            this.Paint -= new PaintEventHandler(JobThumbnailDisplay_Paint);
            this.Resize -= new EventHandler(JobThumbnailDisplay_Resize);
            this.MouseClick -= new MouseEventHandler(JobThumbnailDisplay_MouseClick);
            this.MouseDoubleClick -=
                new MouseEventHandler(JobThumbnailDisplay_MouseDoubleClick);
        }

        /// <summary>
        /// draws the thumbnail (image + label) at the specified bounds
        /// </summary>
        /// <param name="graphicsObject">the graphics object on which to draw</param>
        /// <param name="thumbnail">the information about the thumbnail</param>
        private void DrawThumbnail(Graphics graphicsObject, JobThumbnail thumbnail) {
            graphicsObject.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            //now draw the overall rectangle
            graphicsObject.FillRectangle(controlBrush, thumbnail.Bounds);

            graphicsObject.DrawImage(thumbnail.Image, thumbnail.ImageBounds);

            if (thumbnail.IsSelected)
                graphicsObject.DrawRectangle(
                    selectedPen, thumbnail.Bounds.X + selectedPen.Width / 2.0f, 
                    thumbnail.Bounds.Y + selectedPen.Width / 2.0f,
                    thumbnail.Bounds.Width - selectedPen.Width - 1, 
                    thumbnail.Bounds.Height - selectedPen.Width - 1);

            Brush textBrush = Brushes.Yellow;
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            SizeF size = graphicsObject.MeasureString(
                thumbnail.JobIdentifier, this.Font, thumbnail.Bounds.Size);

            float x = (thumbnail.Bounds.Width - size.Width) / 2.0f+ 
                thumbnail.Bounds.X,
                y = thumbnail.Bounds.Y + 5.0f;
            DrawingRectangleF layoutRect;

            if (size.Width < thumbnail.Bounds.Width) {
                layoutRect = new DrawingRectangleF(x, y, size.Width, size.Height);
            } else {
                layoutRect = 
                    new DrawingRectangleF(x, y, thumbnail.Bounds.Width, thumbnail.Bounds.Height);
            }

            graphicsObject.DrawString(thumbnail.JobIdentifier, this.Font,
                textBrush, layoutRect, sFormat);

            //now do the profile name, 8 pt spacing from the job identifier
            size = graphicsObject.MeasureString(
                thumbnail.ProfileName, this.Font, thumbnail.Bounds.Size);

            x = (thumbnail.Bounds.Width - size.Width) / 2.0f + 
                thumbnail.Bounds.X;
            y = thumbnail.Bounds.Y + layoutRect.Height + 8.0f;

            if (size.Width < thumbnail.Bounds.Width) {
                layoutRect = new DrawingRectangleF(x, y, size.Width, size.Height);
            } else {
                layoutRect = new DrawingRectangleF(
                    x, y, thumbnail.Bounds.Width, thumbnail.Bounds.Bottom - y);
            }

            graphicsObject.DrawString(thumbnail.ProfileName, this.Font,
                textBrush, layoutRect, sFormat);

            //now do the quantity available, 5 pt spacing from the bottom
            string quantTxt = string.Format(
                DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.JobProfilesRemainingText, 
                thumbnail.QuantityRemaining);
            size = graphicsObject.MeasureString(
                quantTxt, this.Font, thumbnail.Bounds.Size);

            x = (thumbnail.Bounds.Width - size.Width) / 2.0f + 
                thumbnail.Bounds.X;
            y = thumbnail.Bounds.Bottom - size.Height - 5.0f;

            if (size.Width < thumbnail.Bounds.Width) {
                layoutRect = new DrawingRectangleF(x, y, size.Width, size.Height);
            } else {
                layoutRect = new DrawingRectangleF(x, y, thumbnail.Bounds.Width, 
                    size.Height);
            }

            graphicsObject.DrawString(quantTxt, this.Font, textBrush, 
                layoutRect, sFormat);

            //now do the due date, 5 pt spacing from the bottom + above quantity available
            string dueDate = string.Format(
                DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.JobDueDate,
                thumbnail.DueDate.ToShortDateString());
            size = graphicsObject.MeasureString(dueDate, this.Font, thumbnail.Bounds.Size);

            x = (thumbnail.Bounds.Width - size.Width) / 2.0f +
                thumbnail.Bounds.X;
            y = thumbnail.Bounds.Bottom - layoutRect.Height - size.Height - 5.0f;

            if (size.Width < thumbnail.Bounds.Width) {
                layoutRect = new DrawingRectangleF(x, y, size.Width, size.Height);
            } else {
                layoutRect = new DrawingRectangleF(x, y, thumbnail.Bounds.Width, size.Height);
            }

            graphicsObject.DrawString(dueDate, this.Font, textBrush, layoutRect, sFormat);

            //now finally write that this one is complete (if it is complete)
            if (thumbnail.IsComplete) {
                string completedText = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.JobCompleted;
                Font boldFont = new Font(this.Font.FontFamily, this.Font.Size * 1.5f, FontStyle.Bold);
                size = graphicsObject.MeasureString(completedText, boldFont, thumbnail.Bounds.Size);

                x = (thumbnail.Bounds.Width - size.Width) / 2.0f + thumbnail.Bounds.X;
                y = (thumbnail.Bounds.Height - size.Height) / 2.0f + thumbnail.Bounds.Y;

                if (size.Width < thumbnail.Bounds.Width) {
                    layoutRect = new DrawingRectangleF(x, y, size.Width, size.Height);
                } else {
                    layoutRect = new DrawingRectangleF(x, y, thumbnail.Bounds.Width, thumbnail.Bounds.Height);
                }

                graphicsObject.DrawString(completedText, boldFont, Brushes.Red, layoutRect, sFormat);
                boldFont.Dispose();
            } else if (thumbnail.IsUnconfirmed) {
                string unconfirmedText = DRADEREX.Pathfinder.ViewPresenter.Resources.FormResource.JobUnconfirmed;
                Font boldFont = new Font(this.Font.FontFamily, this.Font.Size * 1.5f, FontStyle.Bold);
                size = graphicsObject.MeasureString(unconfirmedText, boldFont, thumbnail.Bounds.Size);

                x = (thumbnail.Bounds.Width - size.Width) / 2.0f + thumbnail.Bounds.X;
                y = (thumbnail.Bounds.Height - size.Height) / 2.0f + thumbnail.Bounds.Y;

                if (size.Width < thumbnail.Bounds.Width) {
                    layoutRect = new DrawingRectangleF(x, y, size.Width, size.Height);
                } else {
                    layoutRect = new DrawingRectangleF(x, y, thumbnail.Bounds.Width, thumbnail.Bounds.Height);
                }

                graphicsObject.DrawString(unconfirmedText, boldFont, Brushes.Green, layoutRect, sFormat);
                boldFont.Dispose();
            }

            sFormat.Dispose();
        }

        /// <summary>
        /// calculates the image locations for all pages with the existing number of jobs
        /// </summary>
        /// <remarks>takes into consideration that the max number of jobs per thumb page 
        /// is 2 rows by 3 columns
        /// </remarks>
        private void CalculateImageLocations() {
            int rows = 2, columns = 3;
            int itemsPerPage = rows * columns;
            totalPages = totalFoundJobs / itemsPerPage;

            if (totalFoundJobs % 6 != 0) {
                totalPages++;
            }

            //deal with the case where a user may make the control larger
            thumbnails.Clear();

            //height will be the entire height (-2 paddings, -spacing) / rows, width equals height
            float height = 
                (Height - Padding.Top - Padding.Bottom - spacing * (rows - 1)) / rows;
            float width = height;

            //calculate the spacing offset
            float totalSpacing = Width - (width * columns) - (spacing * (columns - 1))
                - Padding.Left - Padding.Right;
            float vertOffset = 0 + Padding.Top;
            float horOffset = totalSpacing / 2.0f + Padding.Left;
            int rowIndex = 0;
            int startIndex = 0;

            for (int i = startIndex; i < startIndex + itemsPerPage; i++) {
                if (i >= jobList.Count) {
                    return;
                }

                if (i % columns == 0 && i > startIndex) {
                    rowIndex++;
                    vertOffset = (height + spacing) * rowIndex + Padding.Top;
                    horOffset = totalSpacing / 2.0f + Padding.Left;
                }

                thumbnails.Add(new JobThumbnail(
                    jobList[i].ProfileThumbnail, jobList[i].JobIdentifier, 
                    jobList[i].ProfileName, jobList[i].DueDate, 
                    jobList[i].QuantityRemaining, jobList[i].IsComplete, 
                    jobList[i].IsCompleteButUnconfirmed,
                    new DrawingRectangleF(horOffset, vertOffset, width, height)));
                if (i == selectedIndex)
                    thumbnails[thumbnails.Count - 1].IsSelected = true;
                horOffset += width + spacing;
            }
        }
        #endregion

        #region Disposable
        protected override void Dispose(bool disposing) {
            if (InvokeRequired) {
                BeginInvoke(new Utilities.Delegates.DisposeDelegate(Dispose), new object[] { disposing });
                return;
            }

            if (!isDisposed) {
                CleanupControls();

                if (disposing && (components != null)) {
                    components.Dispose();
                }
            }

            isDisposed = true;

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region Nested Classes
        private sealed class JobThumbnail {
            #region member vars
            private RectangleF bounds;
            private Image image;
            private bool isSelected;
            private string jobIdentifier;
            private string profileName;
            private DateTime dueDate;
            private int quantityRemaining;
            private bool isComplete, isUnconfirmed;
            #endregion

            #region cons/des
            public JobThumbnail(Image image, string jobIdentifier, string profileName,
                DateTime dueDate, int quantityRemaining, bool isComplete, bool isUnconfirmed, RectangleF bounds) {
                this.bounds = bounds;
                this.image = image;
                isSelected = false;
                this.jobIdentifier = jobIdentifier.Length > 20 ?
                    jobIdentifier.Substring(0, 17) + "..." : jobIdentifier;
                this.profileName = profileName.Length > 20 ?
                    profileName.Substring(0, 17) + "..." : profileName;
                this.dueDate = dueDate;
                this.quantityRemaining = quantityRemaining;
                this.isComplete = isComplete;
                this.isUnconfirmed = isUnconfirmed;

                if (this.quantityRemaining <= 0)
                    this.quantityRemaining = 0;
            }
            #endregion

            #region methods
            /// <summary>
            /// tests the bounds of the specified point and selects it if it is within the bounds
            /// </summary>
            /// <param name="testPoint">the test point</param>
            /// <returns>true if selected, false otherwise</returns>
            public bool TestBounds(PointF testPoint) {
                isSelected = bounds.Contains(testPoint);
                return isSelected;
            }
            #endregion

            #region properties
            /// <summary>
            /// Gets / sets the image
            /// </summary>
            public Image Image {
                get { return image; }
                set { image = value; }
            }

            /// <summary>
            /// Gets / sets the overall bounds
            /// </summary>
            public RectangleF Bounds {
                get { return bounds; }
                set { bounds = value; }
            }

            /// <summary>
            /// Gets the bounds of the image
            /// </summary>
            public RectangleF ImageBounds {
                get {
                    float x = bounds.Left + bounds.Width / 4.0f,
                        y = bounds.Top + bounds.Height / 4.0f;
                    return new DrawingRectangleF(x, y, bounds.Width / 2.0f, bounds.Width / 2.0f);
                }
            }

            /// <summary>
            /// indicates if this thume is selected or not
            /// </summary>
            public bool IsSelected {
                get { return isSelected; }
                set { isSelected = value; }
            }

            /// <summary>
            /// Gets/sets the job identifier
            /// </summary>
            public string JobIdentifier {
                get { return jobIdentifier; }
                set { jobIdentifier = value; }
            }

            /// <summary>
            /// gets / sets the profile name
            /// </summary>
            public string ProfileName {
                get { return profileName; }
                set { profileName = value; }
            }

            /// <summary>
            /// gets / sets the due date
            /// </summary>
            public DateTime DueDate {
                get { return dueDate; }
                set { dueDate = value; }
            }

            /// <summary>
            /// gets / sets the quantity remaining fotr this profile
            /// </summary>
            public int QuantityRemaining {
                get { return quantityRemaining; }
                set { quantityRemaining = value; }
            }

            /// <summary>
            /// indicates if this job is complete
            /// </summary>
            public bool IsComplete {
                get { return isComplete; }
                set { isComplete = value; }
            }

            public bool IsUnconfirmed {
                get { return isUnconfirmed; }
                set { isUnconfirmed = value; }
            }
            #endregion
        }
        #endregion
    }
}

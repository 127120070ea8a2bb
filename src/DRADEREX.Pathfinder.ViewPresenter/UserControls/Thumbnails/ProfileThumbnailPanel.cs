using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.Thumbnails
{
	internal class ProfileThumbnailPanel : DRADEREXUserControlBase
	{
		sealed class ProfileThumbnail
		{
			bool isSelected;
			string profileName;
			int identifier;
			Image image;
			ProfileType profileType;
			RectangleF bounds;

			public ProfileThumbnail(string profileName, int identifier, Image image, ProfileType profileType, RectangleF bounds)
			{
				isSelected = false;
				this.profileName = profileName.Length > 20 ? profileName.Substring(0, 17) + "..." : profileName;
				this.identifier = identifier;
				this.profileType = profileType;
                this.image = image;
				this.bounds = bounds;
			}

			public bool IsSelected
			{
				get { return isSelected; }
				set { isSelected = value; }
			}

			public string ProfileName
			{
				get { return profileName; }
				set { profileName = value; }
			}

			public int Identifier
			{
				get { return identifier; }
				set { identifier = value; }
			}

			public Image Image
			{
				get { return image; }
				set { image = value; }
			}

			public ProfileType ProfileType
			{
				get { return profileType; }
				set { profileType = value; }
			}

			public RectangleF Bounds
			{
				get { return bounds; }
				set { bounds = value; }
			}

			public bool TestBounds(PointF testPoint)
			{
				isSelected = bounds.Contains(testPoint);

				return isSelected;
			}
		}

		public event EmptyDelegate ProfileSelected;
		public event EmptyDelegate ProfileDoubleClicked;

		int selectedIndex;
		bool isEnabled;
		bool useProfileIdentifier;
		bool isDisposed;
		int spacing;
		Pen selectedPen;
        ProfileDisplayQuantityType displayType;
        IList<ProfileThumbnail> thumbnailList;
		IContainer components;

		public ProfileThumbnailPanel()
		{
			InitializeComponent();
			InitializeInstanceVariables();
			InitializeUI();

			Load += new EventHandler(ProfileThumbnailPanel_Load);
		}

	    void InitializeInstanceVariables()
		{
			selectedIndex = -1;
			spacing = 10;
			displayType = ProfileDisplayQuantityType.Nine;
            thumbnailList = new List<ProfileThumbnail>();
            isEnabled = true;
            useProfileIdentifier = true;
		}

		void InitializeUI()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);

			selectedPen = new Pen(Color.Blue, 6.0F);
		}

		protected override void RegisterUIEvents()
		{
			Paint += new PaintEventHandler(ProfileThumbnailPanel_Paint);
			Resize += new EventHandler(ProfileThumbnailPanel_Resize);
			MouseClick += new MouseEventHandler(OnMouseClick);
			MouseDoubleClick += new MouseEventHandler(OnMouseDoubleClick);
		}

		void InitializeOnLoad()
		{
		}

		void TranslateUIText()
		{
		}

		~ProfileThumbnailPanel()
		{
			Dispose(false);
		}

		protected override void CleanupControls()
		{
			base.CleanupControls();

			Visible = false;

			SuspendLayout();

			UnregisterUIEvents();

			if (selectedPen != null)
			{
				selectedPen.Dispose();
			}
		}

		protected override void UnregisterUIEvents()
		{
			Paint -= new PaintEventHandler(ProfileThumbnailPanel_Paint);
			Resize -= new EventHandler(ProfileThumbnailPanel_Resize);
			MouseClick -= new MouseEventHandler(OnMouseClick);
			MouseDoubleClick -= new MouseEventHandler(OnMouseDoubleClick);
		}

		/// <summary>
		/// Gets the index of the selected profile.
		/// </summary>
		public int SelectedIndex
		{
			get { return selectedIndex; }
		}

		public bool IsEnabled
		{
			get { return isEnabled; }
			set
			{
				if (value != isEnabled)
				{
					isEnabled = value;
					SetEnabled(isEnabled);
				}
			}
		}

        public bool UseProfileIdentifier
        {
            get { return useProfileIdentifier; }
            set { useProfileIdentifier = value; }
        }

		/// <summary>
		/// Initializes the thumbnails for display.
		/// </summary>
		public void InitializeThumbnails(IList<IProfile> profileList, ProfileDisplayQuantityType displayType)
		{
			this.displayType = displayType;
			selectedIndex = -1;

			thumbnailList.Clear();

			foreach (IProfile profile in profileList)
			{
                thumbnailList.Add(new ProfileThumbnail(profile.Name, profile.Identifier, profile.Thumbnail, profile.ProfileType,
					new RectangleF())
				);
			}

			CalculateImageLocations();

			Refresh();
		}

		/// <summary>
		/// Marks the thumbnail at the given index as selected.
		/// </summary>
		public void SetSelectedThumbnailIndex(int selectedIndex)
		{
			if (selectedIndex < thumbnailList.Count)
			{
				if (this.selectedIndex > -1) { thumbnailList[this.selectedIndex].IsSelected = false; }
				thumbnailList[selectedIndex].IsSelected = true;
				this.selectedIndex = selectedIndex;
				Invalidate();

				if (ProfileSelected != null) { ProfileSelected(); }
			}
		}

		void ProfileThumbnailPanel_Load(object sender, EventArgs e)
		{
			RegisterUIEvents();
			InitializeOnLoad();
			TranslateUIText();
		}

		void OnMouseClick(object sender, MouseEventArgs e)
		{
			if (thumbnailList == null || thumbnailList.Count == 0)
			{
				return;
			}

			using (Graphics graphicsObject = CreateGraphics())
			{
				graphicsObject.SmoothingMode = SmoothingMode.HighQuality;

				if (selectedIndex > -1)
				{
					thumbnailList[selectedIndex].IsSelected = false;

					DrawThumbnail(graphicsObject, thumbnailList[selectedIndex]);
				}

				for (int index = 0; index < thumbnailList.Count; index++)
				{
					if (thumbnailList[index].TestBounds(e.Location))
					{
						DrawThumbnail(graphicsObject, thumbnailList[index]);
						selectedIndex = index;

						if (ProfileSelected != null) { ProfileSelected(); }
					}
				}
			}
		}

		void OnMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (thumbnailList == null || thumbnailList.Count == 0)
			{
				return;
			}

			if (selectedIndex > -1 &&
				thumbnailList[selectedIndex].IsSelected &&
				thumbnailList[selectedIndex].TestBounds(e.Location))
			{
				if (ProfileDoubleClicked != null) { ProfileDoubleClicked(); }
			}
		}

		void ProfileThumbnailPanel_Paint(object sender, PaintEventArgs e)
		{
			if (thumbnailList != null)
			{
				for (int thumbnailIndex = 0; thumbnailIndex < thumbnailList.Count; thumbnailIndex++)
				{
					DrawThumbnail(e.Graphics, thumbnailList[thumbnailIndex]);
				}
			}
		}

		void ProfileThumbnailPanel_Resize(object sender, EventArgs e)
		{
			if (thumbnailList != null)
			{
				CalculateImageLocations();

				Refresh();
			}
		}

		void DrawThumbnail(Graphics graphicsObject, ProfileThumbnail thumbnail)
		{
			//Draw the image stretched to fit inside the bounds rectangle.
			graphicsObject.DrawImage(thumbnail.Image, thumbnail.Bounds);

			//If the thumbnail is selected then draw a selection rectangle around the thumbnail.
			if (thumbnail.IsSelected)
			{
				graphicsObject.DrawRectangle(
					selectedPen,
					thumbnail.Bounds.X + (selectedPen.Width / 2),
					thumbnail.Bounds.Y + (selectedPen.Width / 2),
					thumbnail.Bounds.Width - selectedPen.Width - 1,
					thumbnail.Bounds.Height - selectedPen.Width - 1
				);
			}

			Brush profileTextBrush;

			//Determine the color of the text based on the profile type
			if (thumbnail.ProfileType == ProfileType.ReadOnly ||
				thumbnail.ProfileType == ProfileType.UserGenerated)
			{
				profileTextBrush = Brushes.LimeGreen;
			}
			else
			{
				profileTextBrush = Brushes.Yellow;
			}

			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;

			//Get the size taken on the screen by the string containing the name of the profile
			SizeF textSizeF = graphicsObject.MeasureString(thumbnail.ProfileName.ToUpper(), Font, thumbnail.Bounds.Size);

			//Calculate the x position of the string by determining the half of the difference between
			//the width of the image and the width of the string.
			float xValue = ((thumbnail.Bounds.Width - textSizeF.Width) / 2) + thumbnail.Bounds.X;
			float yValue = thumbnail.Bounds.Y;

			//If the width of the string is smaller than the width of the image, create the rectangle to be the width of the string
			RectangleF rectangleF;
			if (textSizeF.Width < thumbnail.Bounds.Width)
			{
				rectangleF = new RectangleF(xValue, yValue, textSizeF.Width, textSizeF.Height);
			}
			//If the width of the string is bigger, create the rectangle to be the size of the image, so that
			//the string will fit even in a small image.
			else
			{
				rectangleF = new RectangleF(xValue, yValue, thumbnail.Bounds.Width, textSizeF.Height);
			}

			//Draw the string with the provided information.
			graphicsObject.DrawString(thumbnail.ProfileName, Font, profileTextBrush, rectangleF, sf);

            if (useProfileIdentifier &&
                thumbnail.Identifier != -1)
            {
                string profileIdentifierString = String.Format("{0:000000}", thumbnail.Identifier);

				//Get the size taken on the screen by the string containing the identifier of the profile
				textSizeF = graphicsObject.MeasureString(profileIdentifierString, Font, thumbnail.Bounds.Size);

				//Calculate the x position of the string by determining the half of the difference between
				//the width of the image and the width of the string.
				xValue = ((thumbnail.Bounds.Width - textSizeF.Width) / 2) + thumbnail.Bounds.X;
				yValue = thumbnail.Bounds.Bottom - textSizeF.Height - 5;

				//If the width of the string is smaller than the width of the image, create the rectangle to be the width of the string
				RectangleF identifierRectangleF;
				if (textSizeF.Width < thumbnail.Bounds.Width)
				{
					identifierRectangleF = new RectangleF(xValue, yValue, textSizeF.Width, textSizeF.Height);
				}
				//If the width of the string is bigger, create the rectangle to be the size of the image, so that
				//the string will fit even in a small image.
				else
				{
					identifierRectangleF = new RectangleF(xValue, yValue, thumbnail.Bounds.Width, textSizeF.Height);
				}

				//Draw the identifier on the graphics object
				graphicsObject.DrawString(profileIdentifierString, Font, profileTextBrush, identifierRectangleF, sf);
            }

			sf.Dispose();
		}

		void CalculateImageLocations()
		{
			int squareRoot = (int)Math.Sqrt((int)displayType);

			//Determine the average of the image size possibilities.
			float averageHeight = (Height - Padding.Top - Padding.Bottom - (float)(spacing * (squareRoot - 1))) / (float)squareRoot;
			float averageWidth = (Width - Padding.Left - Padding.Right - (float)(spacing * (squareRoot - 1))) / (float)squareRoot;

			//Use the smallest average image size to garauntee the images will fit on the control.
			float averageImageSize = Math.Min(averageHeight, averageWidth);

			//Determine any left over space to the left and right of the image layout.
			float horizontalOffset = Width - (averageImageSize * squareRoot) - (float)(spacing * (squareRoot - 1)) - Padding.Left - Padding.Right;
			float verticalOffset = Height - (averageImageSize * squareRoot) - (float)(spacing * (squareRoot - 1)) - Padding.Top - Padding.Bottom;

			//Determine half of the excess space will need to be applied to the start of the image layout.
			float startY = (verticalOffset / 2) + Padding.Top;
			float startX = (horizontalOffset / 2) + Padding.Left;

			int rowNumber = 0;
			int columnNumber = 0;

			//Set up the loop to iterate over the number of images that should be shown
			//based on the display type.
			int imageCountMax = columnNumber + (int)displayType - 1;

			//Iterate over every thumbnail image object and calculate its bounds based on the
			//image size.
			for (int index = columnNumber; index <= imageCountMax; index++)
			{
				//If the image count is beyond the images that we have, stop.
				if (index >= thumbnailList.Count) { return; }

				//If the calculation to determine whether we should go to the next row is x
				//that is when we need to move to the next row.
				if (index % squareRoot == 0 && index > columnNumber)
				{
					rowNumber++;
					startY += averageImageSize + spacing;
					startX = (horizontalOffset) / 2 + Padding.Left;
				}

				thumbnailList[index].Bounds = new RectangleF(startX, startY, averageImageSize, averageImageSize);

				startX += averageImageSize + spacing;
			}
		}

		void SetEnabled(bool isEnabled)
		{
			if (InvokeRequired)
			{
				BoolDelegate method = new BoolDelegate(SetEnabled);

				object[] args = { isEnabled };

				Invoke(method, args);
			}
			else
			{
				Visible = isEnabled;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				CleanupControls();
				if (disposing && (components != null))
				{
					components.Dispose();
				}
			}

			isDisposed = true;

			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			components = new Container();
		}
	}
}

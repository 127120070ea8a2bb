/*
 * Holds one bending profile: its settings, a list of shape features, and the operations and
 * sequences made from them. It turns changes to any of these into three events. Most setters raise
 * ProfileChanged only when the value really changes. The constructor wires the three lists so that
 * feature edits clear the operations and sequences built from them. Validity and the checksum are
 * recomputed on every read, from the feature list and from the scalar fields plus every operation.
 * Two caller-supplied delegates decide the blank width of graphical profiles and whether sequences
 * survive a critical feature edit.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Lists;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.Utilities.Delegates;
using DRADEREX.Pathfinder.Utilities.Structures;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
	/// <summary>
	/// Profile is an object that represents the primary object the user is focused on while using the program.  This
	/// object processes profile features (geometric pieces that make up the profile and sequences (lists of operations).
	/// </summary>
	internal class Profile : IProfile, IComparable<IProfile>
	{
		#region Private Variables
		private int id;
		private int localDetailID;
        private int identifier;
        private string name;
		private string description;
        private string category;
        private string subCategory;
		private float blankWidth;
		private float thickness;
        private float orientationAngle;
        private bool isNonGraphicalProfile;
        private bool isNewProfile;
        private MaterialType materialType;
        private PaintedSide paintedSide;
        private ProfileType profileType;
		private DateTime entryDate;
		private Image thumbnail;

		/// <summary>
		/// Public field that is also set through the CalculateBlankWidthDelegate property; when
		/// non-null it supplies BlankWidth for graphical profiles instead of the stored blankWidth.
		/// </summary>
		public CalculateBlankWidthDelegate calculateBlankWidthDelegate;
		/// <summary>
		/// Consulted during a critical feature edit; returning true keeps the sequences unless that
		/// edit asks for an override.
		/// </summary>
		public KeepFavoriteSequenceDelegate keepFavoriteSequenceDelegate;

		/// <summary>
		/// The three lists are created once in the constructor and never replaced, so the handlers
		/// attached there stay attached for the object's lifetime; callers edit them in place
		/// through the read-only properties.
		/// </summary>
		private readonly ProfileFeatureList profileFeatures;
		private readonly OperationList operations;
		private readonly SequenceList sequences;
		#endregion

		#region Events
		/// <summary>
		/// Raised by setters on a real change and after any feature edit;
		/// ProfileFeaturesAddedOrRemoved fires only when a feature is added or removed, and it
		/// fires before the operations and sequences are cleared.
		/// </summary>
		public event EmptyDelegate ProfileChanged;
		public event EmptyDelegate ProfileSequencesOrOperationsChanged;
		public event EmptyDelegate ProfileFeaturesAddedOrRemoved;
		#endregion

        #region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="Profile"/> class.
		/// </summary>
		public Profile()
		{
			// An id and identifier of -1 mean neither has been assigned; the entry date defaults
			// to the moment of construction.
			id = -1;
			identifier = -1;
			name = string.Empty;
			description = string.Empty;
			category = string.Empty;
			subCategory = string.Empty;
			blankWidth = 0;
			thickness = 0;
			orientationAngle = 0;
			isNonGraphicalProfile = false;
			isNewProfile = false;
			// Material starts as InvalidType, so a fresh profile names no real material until one
			// is set.
			materialType = MaterialType.InvalidType;
			paintedSide = PaintedSide.NONE;
            profileType = ProfileType.Local;
			entryDate = DateTime.Now;
			thumbnail = null;

			calculateBlankWidthDelegate = null;
			keepFavoriteSequenceDelegate = null;

			// Feature changes drive the clearing of operations and sequences; the handlers below
			// decide which change clears what.
			profileFeatures = new ProfileFeatureList();
			profileFeatures.ListItemAddedRemovedEvent += new EventHandler(profileFeatures_ListItemAddedRemovedEvent);
			profileFeatures.ListItemPropertyChanged += new BoolBoolDelegate(profileFeatures_ListItemPropertyChanged);
			profileFeatures.ListItemSequencePropertyChanged += new EmptyDelegate(profileFeatures_ListItemSequencePropertyChanged);

			operations = new OperationList();
			// Add/remove and item property changes share one handler per list, so both kinds of
			// change are treated alike.
			operations.ListItemAddedRemovedEvent += new EventHandler(operations_ListChanged);
			operations.ListItemPropertyChanged += new EventHandler(operations_ListChanged);

			sequences = new SequenceList();
			sequences.ListItemAddedRemovedEvent += new EventHandler(sequences_ListChanged);
			sequences.ListItemPropertyChanged += new EventHandler(sequences_ListChanged);
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the profile ID.
		/// The ID number is meant as a unique identifier for this profile object.
		/// Completely unrelated to the Name or Identifier String.
		/// </summary>
		/// <value>ID.</value>
		public int ID
		{
			get { return id; }
			set
			{
				// No ProfileChanged is raised for id changes, so assigning an id does not mark the
				// profile as edited; LocalDetailProfileID and IsNewProfile behave the same way.
				if (value != id)
				{
					id = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the Profile's Identifier.
		/// </summary>
		/// <value>Identifier.</value>
		public int Identifier
		{
			get { return identifier; }
			set
			{
				if (value != identifier)
				{
					identifier = value;
					Fire_ProfileChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets the name of the profile.
		/// </summary>
		/// <value>The name of the profile.</value>
		public string Name
		{
			get { return name; }
			set
			{
				// Strings compare by value here, so assigning the same text again raises no event.
				if (value != name)
				{
					name = value;
					Fire_ProfileChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets the profile description.
		/// </summary>
		/// <value>The description.</value>
		public string Description
		{
			get { return description; }
			set
			{
				if (value != description)
				{
					description = value;
					Fire_ProfileChanged();
				}
			}
		}

        /// <summary>
        /// Gets or sets the category the profile belongs to.
        /// </summary>
        /// <value>The category the profile belongs to.</value>
        public string Category
        {
            get { return category; }
            set
            {
                if (value != category)
                {
                    category = value;
                    Fire_ProfileChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the profile's subCategory.
        /// </summary>
        /// <value>The profile's subCategory.</value>
        public string SubCategory
        {
            get { return subCategory; }
            set
            {
                if (value != subCategory)
                {
                    subCategory = value;
                    Fire_ProfileChanged();
                }
            }
        }

		/// <summary>
		/// Gets or sets the width required to push the blank through the die.
		/// </summary>
		/// <value>The width of the blank.</value>
		public float BlankWidth
		{
			get
			{
			    // Non-graphical profiles always use the stored width. Graphical ones ask the
			    // delegate when one is set, so the stored value is only a fallback. Example: a
			    // graphical profile whose delegate returns 120.5 reports 120.5 even if blankWidth
			    // holds 100.
			    if (IsNonGraphicalProfile)
			        return blankWidth;

				if (calculateBlankWidthDelegate != null)
					return calculateBlankWidthDelegate();
				return blankWidth;
			}
			set
			{
				if (value != blankWidth)
				{
					// The value is stored for every profile, but ProfileChanged fires only for
					// non-graphical ones, because graphical ones read their width from the
					// delegate when it is set.
					blankWidth = value;
                    if (IsNonGraphicalProfile)
					    Fire_ProfileChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets the thickness of the material used to manufacture the profile.
		/// </summary>
		/// <value>The thickness of the material.</value>
		public float Thickness
		{
			get { return thickness; }
			set
			{
				if (value != thickness)
				{
					thickness = value;
					Fire_ProfileChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets the type of the material being used to create the profile.
		/// SST, MST, ACR, HFC
		/// </summary>
		/// <value>The type of the material.</value>
		public MaterialType MaterialType
		{
			get { return materialType; }
			set
			{
				if (value != materialType)
				{
					materialType = value;
					Fire_ProfileChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets the thumbnail image.
		/// </summary>
		/// <value>The thumbnail image.</value>
		public Image Thumbnail
		{
			get { return thumbnail; }
			set
			{
				// The cast to object makes this a reference test: assigning a different Image
				// instance raises ProfileChanged even if it holds the same pixels, and reassigning
				// the same instance does not.
				if ((object)value != (object)thumbnail)
				{
					thumbnail = value;
					Fire_ProfileChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets the date the profile was entered.
		/// </summary>
		/// <value>The date profile entered.</value>
		public DateTime EntryDate
		{
			get { return entryDate; }
			set
			{
				if (value != entryDate)
				{
					entryDate = value;
					Fire_ProfileChanged();
				}
			}
		}

        /// <summary>
        /// Gets or sets a value indicating whether this instance is non-graphical profile.
        /// This value indicates whether this profile is graphical or not.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if this instance is non-graphical profile; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsNonGraphicalProfile
        {
            get { return isNonGraphicalProfile; }
            set
            {
                if (value != isNonGraphicalProfile)
                {
                    isNonGraphicalProfile = value;
                    Fire_ProfileChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the orientation angle.  Only for non-graphical profiles.
        /// </summary>
        /// <value>The orientation angle.</value>
        public float OrientationAngle
        {
            get { return orientationAngle; }
            set
            {
                if (value != orientationAngle)
                {
                    orientationAngle = value;
                    Fire_ProfileChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the painted side.
        /// </summary>
        /// <value>The painted side.</value>
        public PaintedSide PaintedSide
        {
            get { return paintedSide; }
            set
            {
                if (value != paintedSide)
                {
                    paintedSide = value;
                    Fire_ProfileChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the profile.
        /// </summary>
        /// <value>The profile's type.</value>
        public ProfileType ProfileType
        {
            get { return profileType; }
            set
            {
                if (value != profileType)
                {
                    profileType = value;
                    Fire_ProfileChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the local detail profile ID.  This is a cross reference 
        /// to the original local detail that was converted to this remote profile.
        /// </summary>
        /// <value>The local detail profile ID.</value>
		public int LocalDetailProfileID
		{
			get { return localDetailID; }
			set
			{
				if(value != localDetailID)
				{
					localDetailID = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this profile [is new profile].
		/// </summary>
		/// <value><c>true</c> if [is new profile]; otherwise, <c>false</c>.</value>
		public bool IsNewProfile
		{
			get { return isNewProfile; }
			set
			{
				if (value != isNewProfile)
					isNewProfile = value;
			}
		}

		/// <summary>
		/// Gets or sets the thumbnail image's byte array.
		/// </summary>
		/// <value>The thumbnail image's byte array.</value>
		public byte[] ThumbnailAsByteArray
		{
			get
			{
			    // Encodes the current thumbnail as PNG on every read; returns null when there is
			    // no thumbnail.
			    byte[] thumbArray = null;

			    if (thumbnail != null)
			    {
			        MemoryStream ms = new MemoryStream();
			        thumbnail.Save(ms, ImageFormat.Png);
			        thumbArray = ms.ToArray();
			    }
			    return thumbArray;
			}
			set
			{
                // A null array is ignored and leaves the current thumbnail in place; any other
                // array is decoded as an image and replaces it without raising ProfileChanged.
                if (value != null)
				    thumbnail = Image.FromStream(new MemoryStream(value));
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets the bend count.
		/// </summary>
		/// <value>The bend count.</value>
		public int BendCount
		{
			get
			{
				// Counts only Angle instances; this property and the two below walk the whole
				// feature list on every read.
				int count = 0;
				foreach (IProfileFeature profileFeature in profileFeatures)
				{
					if (profileFeature is Angle)
						count++;
				}
				return count;
			}
		}

        /// <summary>
        /// Gets the hem count.
        /// </summary>
        /// <value>The hem count.</value>
		public int HemCount
		{
			get
			{
				int count = 0;
				foreach (IProfileFeature profileFeature in profileFeatures)
				{
					// Closed, open and teardrop hems each count once; any other feature type is
					// ignored.
					if (profileFeature is ClosedHem || profileFeature is OpenHem || profileFeature is TearDropHem)
						count++;
				}
				return count;
			}
		}

        /// <summary>
        /// Gets the radius count.
        /// </summary>
        /// <value>The radius count.</value>
		public int RadiusCount
		{
			get
			{
				int count = 0;
				foreach (IProfileFeature profileFeature in profileFeatures)
				{
					if (profileFeature is Radius)
						count++;
				}
				return count;
			}
		}

        /// <summary>
        /// Sets the calculate blank width delegate.
        /// </summary>
        /// <value>The calculate blank width delegate.</value>
		public CalculateBlankWidthDelegate CalculateBlankWidthDelegate
		{
			// Write-only; replaces any earlier delegate, and null brings back the stored width for
			// graphical profiles.
			set { calculateBlankWidthDelegate = value; }
		}

        /// <summary>
        /// Sets the keep favorite sequence delegate.
        /// </summary>
        /// <value>The keep favorite sequence delegate.</value>
		public KeepFavoriteSequenceDelegate KeepFavoriteSequenceDelegate
		{
			// Write-only; with null, keep is treated as false, so every critical feature edit
			// clears the sequences.
			set { keepFavoriteSequenceDelegate = value; }
		}

        /// <summary>
        /// Gets a value indicating whether this instance is valid profile.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if this instance is valid profile; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValidProfile
        {
            get
            {
                // Valid only when the feature walk below sets no flag at all.
                return ProfileFeatureErrors == ProfileFeatureErrorType.None;
            }
        }

        /// <summary>
        /// Collection of enum flags for this profile
        /// </summary>
        public ProfileFeatureErrorType ProfileFeatureErrors
        {
            get
            {
                // Flags are OR-ed together, so one read can report several problems at once.
                ProfileFeatureErrorType errorTypes = ProfileFeatureErrorType.None;
                // With fewer than three features no other check runs, so an empty, one-feature or
                // two-feature list reports only NotAtLeastThreeFeatures.
                if (profileFeatures.Count < 3)
                {
                    errorTypes |= ProfileFeatureErrorType.NotAtLeastThreeFeatures;
                }
                else
                {
                    // The first and last features are each tested for angle, hem or radius, so at
                    // most one start flag and one end flag can be set.
                    IProfileFeature featureBase = profileFeatures[0];
                    if (featureBase.IsAngle)
                        errorTypes |= ProfileFeatureErrorType.StartWithAngle;
                    else if (featureBase.IsHem)
                        errorTypes |= ProfileFeatureErrorType.StartWithHem;
                    else if (featureBase.IsRadius)
                        errorTypes |= ProfileFeatureErrorType.StartWithRadius;

                    IProfileFeature featureEnd = profileFeatures[profileFeatures.Count - 1];
                    if (featureEnd.IsAngle)
                        errorTypes |= ProfileFeatureErrorType.EndWithAngle;
                    else if (featureEnd.IsHem)
                        errorTypes |= ProfileFeatureErrorType.EndWithHem;
                    else if (featureEnd.IsRadius)
                        errorTypes |= ProfileFeatureErrorType.EndWithRadius;

                    // Each adjacent pair is checked once. Mixed pairs share one flag whatever
                    // their order: Angle then Hem and Hem then Angle both set AngleHem. A segment
                    // followed by a non-segment sets nothing. Example: Segment, Angle, Angle,
                    // Segment sets only AngleAngle; Angle, Segment, Segment sets StartWithAngle
                    // and SegmentSegment.
                    IProfileFeature previous = featureBase;
                    for (int i = 1; i < profileFeatures.Count; i++)
                    {
                        IProfileFeature current = profileFeatures[i];
                        if (previous.IsSegment && current.IsSegment)
                        {
                            errorTypes |= ProfileFeatureErrorType.SegmentSegment;
                        }
                        else if (previous.IsAngle)
                        {
                            if (current.IsAngle)
                                errorTypes |= ProfileFeatureErrorType.AngleAngle;
                            else if (current.IsHem)
                                errorTypes |= ProfileFeatureErrorType.AngleHem;
                            else if (current.IsRadius)
                                errorTypes |= ProfileFeatureErrorType.AngleRadius;
                        }
                        else if (previous.IsHem)
                        {
                            if (current.IsHem)
                                errorTypes |= ProfileFeatureErrorType.HemHem;
                            else if (current.IsAngle)
                                errorTypes |= ProfileFeatureErrorType.AngleHem;
                            else if (current.IsRadius)
                                errorTypes |= ProfileFeatureErrorType.HemRadius;
                        }
                        else if (previous.IsRadius)
                        {
                            if (current.IsRadius)
                                errorTypes |= ProfileFeatureErrorType.RadiusRadius;
                            else if (current.IsAngle)
                                errorTypes |= ProfileFeatureErrorType.AngleRadius;
                            else if (current.IsHem)
                                errorTypes |= ProfileFeatureErrorType.HemRadius;
                        }

                        previous = current;
                    }
                }

                return errorTypes;
            }
        }
		#endregion

		#region IComparable<IProfile> Members
        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// A 32-bit signed integer that indicates the relative order of the objects being compared. The return value has the following meanings: 
        /// <list type="table">
        /// <listheader> <term>Value</term> <description>Meaning</description> </listheader> 
        /// <item> <term>Less than zero</term> <description>This object is less than the <paramref name="other"/> parameter.</description> </item> 
        /// <item> <term>Zero</term> <description>This object is equal to <paramref name="other"/>.</description> </item> 
        /// <item> <term>Greater than zero</term> <description>This object is greater than <paramref name="other"/>.</description> </item>
        /// </list>
        /// </returns>
		public int CompareTo(IProfile other)
		{
			// Returns only 0 or 1, never a negative value, so it answers equal or not equal rather
			// than giving a sort order; a null other counts as greater.
			if (other == null)
				return 1;

            // All these scalar values must match first; entry date, thumbnail, id, identifier and
            // profile type are not compared.
            if (name == other.Name && description == other.Description && category == other.Category &&
                subCategory == other.SubCategory && BlankWidth == other.BlankWidth && thickness == other.Thickness &&
                materialType == other.MaterialType && paintedSide == other.PaintedSide &&
                IsNonGraphicalProfile == other.IsNonGraphicalProfile && orientationAngle == other.OrientationAngle)
			{
				// The three lists must then match in length and element by element in the same
				// order, using each item's Equals.
				if (profileFeatures.Count != other.ProfileFeatures.Count)
					return 1;

				for (int i = 0; i < profileFeatures.Count; i++)
				{
					if (!profileFeatures[i].Equals(other.ProfileFeatures[i]))
						return 1;
				}

				if (sequences.Count != other.Sequences.Count)
					return 1;

				for (int i = 0; i < sequences.Count; i++)
				{
					if (!sequences[i].Equals(other.Sequences[i]))
						return 1;
				}

				if (operations.Count != other.Operations.Count)
					return 1;

				for (int i = 0; i < operations.Count; i++)
				{
					if (!operations[i].Equals(other.Operations[i]))
						return 1;
				}
			}
			else
				return 1;
			return 0;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Returns a <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
		/// </returns>
		public override string ToString()
		{
			return string.Format("{0} ({1}) - {2}", name, materialType.ToString(), profileType.ToString());
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// Gets the profile checksum.
		/// </summary>
		/// <value>The checksum.</value>
		public uint Checksum
		{
			// Recomputed on every read, so it always reflects the current operations; no value is
			// cached.
			get { return CalculateChecksum(); }
		}

        /// <summary>
        /// Serves as a hash function for this type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            // Only the name feeds the hash, so profiles that CompareTo calls equal also share a
            // hash, while different profiles with the same name collide.
            return name.GetHashCode();
        }
		#endregion

		#region IProfile Members
		/// <summary>
		/// Gets the profile features.
		/// </summary>
		/// <value>The profile features.</value>
		public ProfileFeatureList ProfileFeatures
		{
			get { return profileFeatures; }
		}

		/// <summary>
		/// Gets the operations.
		/// </summary>
		/// <value>The operations.</value>
		public OperationList Operations
		{
			get { return operations; }
		}

		/// <summary>
		/// Gets the sequences.
		/// </summary>
		/// <value>The sequences.</value>
		public SequenceList Sequences
		{
			get { return sequences; }
		}
		#endregion

		#region ListChanged Event Subscribers
		/// <summary>
		/// Adding or removing a feature invalidates all generated work. Listeners to
		/// ProfileFeaturesAddedOrRemoved run before the clear and still see the old lists.
		/// Sequences and operations are then emptied, and ProfileChanged listeners see the cleared
		/// lists.
		/// </summary>
		private void profileFeatures_ListItemAddedRemovedEvent(object sender, EventArgs e)
		{
		    if (ProfileFeaturesAddedOrRemoved != null)
		        ProfileFeaturesAddedOrRemoved();
            Sequences.Clear();
			Operations.Clear();
			Fire_ProfileChanged();
		}

		/// <summary>
		/// A non-critical feature edit only raises ProfileChanged. A critical edit always clears
		/// operations, and clears sequences unless the keep delegate returns true and no override
		/// is asked for. Example: keep true with override false keeps sequences; keep true with
		/// override true clears them; with no delegate, keep is false, so they are cleared.
		/// </summary>
		void profileFeatures_ListItemPropertyChanged(bool criticalToProfile, bool overrideKeepFavorites)
		{
			if (criticalToProfile)
			{
				bool keep = false;
				if (keepFavoriteSequenceDelegate != null)
					keep = keepFavoriteSequenceDelegate();
				if (overrideKeepFavorites || !keep)
					Sequences.Clear();
				Operations.Clear();
			}
		    Fire_ProfileChanged();
		}

		/// <summary>
		/// Sequence-related feature edits and sequence list changes raise
		/// ProfileSequencesOrOperationsChanged only for graphical profiles, while operation list
		/// changes raise it only for non-graphical ones.
		/// </summary>
		void profileFeatures_ListItemSequencePropertyChanged()
		{
			if (!IsNonGraphicalProfile)
				Fire_ProfileSequencesOrOperationsChanged();
		}

		private void operations_ListChanged(object sender, EventArgs e)
		{
			if (IsNonGraphicalProfile)
				Fire_ProfileSequencesOrOperationsChanged();
		}

		private void sequences_ListChanged(object sender, EventArgs e)
		{
			if (!IsNonGraphicalProfile)
				Fire_ProfileSequencesOrOperationsChanged();
		}
		#endregion

		#region Event Trigger Methods
		/// <summary>
		/// Checks for subscribers first, because invoking an event that has none attached throws a
		/// NullReferenceException.
		/// </summary>
		private void Fire_ProfileChanged()
		{
			if (ProfileChanged != null)
				ProfileChanged();
		}

		private void Fire_ProfileSequencesOrOperationsChanged()
		{
			if (ProfileSequencesOrOperationsChanged != null)
				ProfileSequencesOrOperationsChanged();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Calculates the profile checksum.
		/// </summary>
		/// <returns></returns>
		private uint CalculateChecksum()
		{
			// Now, calculate the checksum of the profile
			// Initialize checksums
			AdlerChecksum.ChecksumUInt _checksum = new AdlerChecksum.ChecksumUInt();
			// Each input byte updates the sums the Adler way: Sum1 adds the byte, Sum2 adds the
			// new Sum1, and both are reduced modulo 65521 so they fit in a ushort. Example: the
			// name AB gives Sum1 65 and Sum2 65 after A, then Sum1 131 and Sum2 196 after B.
			_checksum.Sum1 = 0;
			_checksum.Sum2 = 0;
			// Initialize the sum
			_checksum.Sum = 1;

			foreach (char singleChar in name.ToString().ToCharArray())
			{
				// Casting to byte keeps only the low 8 bits of each character, so characters above
				// 255 contribute only their low byte.
				byte bVal = (byte)singleChar;
				_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
				_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
			}
			// Numbers are hashed as their decimal text. The id is multiplied by 1000 first, so the
			// default -1 is fed in as the characters of -1000.
			foreach (char singleChar in (id * 1000).ToString().ToCharArray())
			{
				byte bVal = (byte)singleChar;
				_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
				_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
			}
			// Floats are scaled by 1000 and truncated toward zero, so differences below a
			// thousandth leave the checksum unchanged: 12.3456 and 12.3459 both become 12345. This
			// reads the stored field, not the delegate-backed BlankWidth.
			foreach (char singleChar in ((int)(blankWidth * 1000)).ToString().ToCharArray())
			{
				byte bVal = (byte)singleChar;
				_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
				_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
			}
			// Enum values contribute the text of their member name.
			foreach (char singleChar in materialType.ToString().ToCharArray())
			{
				byte bVal = (byte)singleChar;
				_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
				_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
			}
			foreach (char singleChar in ((int)(thickness * 1000)).ToString().ToCharArray())
			{
				byte bVal = (byte)singleChar;
				_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
				_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
			}
			// Each operation adds its fields in this fixed order, so reordering these loops or the
			// operations in the list changes the result. Description, features and sequences do
			// not contribute.
			foreach (IOperation operation in operations)
			{
				foreach (char singleChar in ((int)(operation.Arc * 1000)).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in ((int)(operation.BackgaugePosition * 1000)).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in ((int)(operation.BackgaugeOffset * 1000)).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in ((int)(operation.BendingAngle * 1000)).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in ((int)(operation.ClampClosedPosition * 1000)).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in ((int)(operation.ClampOpenPosition * 1000)).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in (operation.ClampPressure * 1000).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in (operation.ForwardTimerPercentage * 1000).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in ((int)(operation.HemOffset * 1000)).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in (operation.NumberOfSubSteps * 1000).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in ((int)(operation.OverbendAngle * 1000)).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in ((int)(operation.Radius * 1000)).ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in operation.OperationType.ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				// Booleans contribute their ToString text, True or False.
				foreach (char singleChar in operation.IsBatchStop.ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
				foreach (char singleChar in operation.IsEnabled.ToString().ToCharArray())
				{
					byte bVal = (byte)singleChar;
					_checksum.Sum1 = (ushort)((_checksum.Sum1 + bVal) % 65521);
					_checksum.Sum2 = (ushort)((_checksum.Sum1 + _checksum.Sum2) % 65521);
				}
			}
			return _checksum.Sum;
		}
		#endregion
	}
}

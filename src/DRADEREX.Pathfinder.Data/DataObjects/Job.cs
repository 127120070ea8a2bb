using System;
using System.Collections.Generic;
using System.Drawing;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    /// <summary>
    /// This class is utilized to represent a job that is managed by the Pathfinder.
    /// Jobs are mostly status containers for interacting with the hardware.
    /// </summary>
    internal class Job : IJob
    {
        private int id;
        private string jobIdentifier;
        private int profileID;
        private string profileName;
        private Image profileThumbnail;
        private float blankWidth;
        private MaterialType materialType;
        private float materialThickness;
        private float materialLength;
        private string materialColor;
        private string orderName;
        private string productCode;
        private string customerName;
        private string eclipseItemID;
        private DateTime creationDate;
        private DateTime dueDate;
        private int quantity;
        private int confirmedCompletions;
        private int unconfirmedCompletions;
        private bool isArchived;
        private bool isCancelled;
        private bool isCreatedByOrderDesk;
        private readonly IList<IJobNote> noteList;

        /// <summary>
        /// The default constructor that sets all member variables to their default values.
        /// </summary>
        public Job()
        {
            id = -1;
            jobIdentifier = string.Empty;
            profileID = -1;
            profileName = string.Empty;
            profileThumbnail = null;
            blankWidth = 0;
            materialType = MaterialType.InvalidType;
            materialThickness = 0;
            materialLength = 0;
            materialColor = string.Empty;
            orderName = string.Empty;
            productCode = string.Empty;
            customerName = string.Empty;
            eclipseItemID = string.Empty;
            creationDate = DateTime.MinValue;
            dueDate = DateTime.MinValue;
            quantity = 0;
            confirmedCompletions = 0;
            unconfirmedCompletions = 0;
            isArchived = false;
            isCancelled = false;
            isCreatedByOrderDesk = false;
            noteList = new List<IJobNote>();
        }

        /// <summary>
        /// An identifier for the job.
        /// </summary>
        public int ID
        {
            get
            {
                return id;
            }

            set
            {
                if (value != id)
                {
                    id = value;
                }
            }
        }

        /// <summary>
        /// A textual identifier for the job.
        /// </summary>
        public string JobIdentifier
        {
            get
            {
                return jobIdentifier;
            }

            set
            {
                if (value != jobIdentifier)
                {
                    jobIdentifier = value;
                }
            }
        }

        /// <summary>
        /// An identifier referring to the profile used by this job.
        /// </summary>
        public int ProfileID
        {
            get
            {
                return profileID;
            }

            set
            {
                if (value != profileID)
                {
                    profileID = value;
                }
            }
        }

        /// <summary>
        /// The name for the profile that is loaded.
        /// </summary>
        public string ProfileName
        {
            get
            {
                return profileName;
            }

            set
            {
                if (value != profileName)
                {
                    profileName = value;
                }
            }
        }

        /// <summary>
        /// The thumbnail for the profile.
        /// </summary>
        public Image ProfileThumbnail
        {
            get
            {
                return profileThumbnail;
            }

            set
            {
                if (value != profileThumbnail)
                {
                    profileThumbnail = value;
                }
            }
        }

        /// <summary>
        /// The blank width of the job.
        /// </summary>
        public float BlankWidth
        {
            get
            {
                return blankWidth;
            }

            set
            {
                if (value != blankWidth)
                {
                    blankWidth = value;
                }
            }
        }

        /// <summary>
        /// The type of material represented in this job.
        /// </summary>
        public MaterialType MaterialType
        {
            get
            {
                return materialType;
            }

            set
            {
                if (value != materialType)
                {
                    materialType = value;
                }
            }
        }

        /// <summary>
        /// The thickness of the material.
        /// </summary>
        public float MaterialThickness
        {
            get
            {
                return materialThickness;
            }

            set
            {
                if (value != materialThickness)
                {
                    materialThickness = value;
                }
            }
        }

        /// <summary>
        /// The length of the material.
        /// </summary>
        public float MaterialLength
        {
            get
            {
                return materialLength;
            }

            set
            {
                if (value != materialLength)
                {
                    materialLength = value;
                }
            }
        }

        /// <summary>
        /// The color of the material.
        /// </summary>
        public string MaterialColor
        {
            get
            {
                return materialColor;
            }

            set
            {
                if (value != materialColor)
                {
                    materialColor = value;
                }
            }
        }

        /// <summary>
        /// The creation date for this job.
        /// </summary>
        public DateTime CreationDate
        {
            get
            {
                return creationDate;
            }

            set
            {
                if (value != creationDate)
                {
                    creationDate = value;
                }
            }
        }

        /// <summary>
        /// The due date for this job.
        /// </summary>
        public DateTime DueDate
        {
            get
            {
                return dueDate;
            }

            set
            {
                if (value != dueDate)
                {
                    dueDate = value;
                }
            }
        }

        /// <summary>
        /// Determines whether this job is currently 'archived'.
        /// </summary>
        public bool IsArchived
        {
            get
            {
                return isArchived;
            }

            set
            {
                if (value != isArchived)
                {
                    isArchived = value;
                }
            }
        }

        /// <summary>
        /// Determines whether this job is currently 'cancelled'.
        /// </summary>
        public bool IsCancelled
        {
            get
            {
                return isCancelled;
            }

            set
            {
                if (value != isCancelled)
                {
                    isCancelled = value;
                }
            }
        }

        /// <summary>
        /// Determines whether this job was created by OrderDesk.
        /// </summary>
        public bool IsCreatedByOrderDesk
        {
            get
            {
                return isCreatedByOrderDesk;
            }

            set
            {
                if (value != isCreatedByOrderDesk)
                {
                    isCreatedByOrderDesk = value;
                }
            }
        }

        /// <summary>
        /// The number of parts which are to be made from the loaded profile.
        /// </summary>
        public int Quantity
        {
            get
            {
                return quantity;
            }

            set
            {
                if (value != quantity)
                {
                    quantity = value;
                }
            }
        }

        /// <summary>
        /// The number of parts which remain to be made from the loaded profile.
        /// </summary>
        public int QuantityRemaining
        {
            get
            {
                return quantity - confirmedCompletions;
            }
        }

        /// <summary>
        /// The number of confirmed completions of this job.
        /// </summary>
        public int ConfirmedCompletions
        {
            get
            {
                return confirmedCompletions;
            }

            set
            {
                if (value != confirmedCompletions)
                {
                    confirmedCompletions = value;
                }
            }
        }

        /// <summary>
        /// The number of unconfirmed completions of this job. 
        /// </summary>
        public int UnconfirmedCompletions
        {
            get
            {
                return unconfirmedCompletions;
            }

            set
            {
                if (value != unconfirmedCompletions)
                {
                    unconfirmedCompletions = value;
                }
            }
        }

        /// <summary>
        /// The name of the order that this job is associated with.
        /// </summary>
        public string OrderName
        {
            get
            {
                return orderName;
            }

            set
            {
                if (value != orderName)
                {
                    orderName = value;
                }
            }
        }

        /// <summary>
        /// The product code of the part that this job is for.
        /// </summary>
        public string ProductCode
        {
            get
            {
                return productCode;
            }

            set
            {
                if (value != productCode)
                {
                    productCode = value;
                }
            }
        }

        /// <summary>
        /// The customer name for this job.
        /// </summary>
        public string CustomerName
        {
            get
            {
                return customerName;
            }

            set
            {
                if (value != customerName)
                {
                    customerName = value;
                }
            }
        }

        /// <summary>
        /// The Eclipse item ID associated with this job.
        /// </summary>
        public string EclipseItemID
        {
            get
            {
                return eclipseItemID;
            }

            set
            {
                if (value != eclipseItemID)
                {
                    eclipseItemID = value;
                }
            }
        }

        /// <summary>
        /// The text of the first label note, or an empty string if there is none.
        /// </summary>
        public string LabelNote
        {
            get
            {
                if (noteList != null && noteList.Count > 0)
                {
                    foreach (IJobNote jn in noteList)
                    {
                        if (jn.IsLabelNote)
                        {
                            return jn.Text;
                        }
                    }
                }

                return string.Empty;
            }
        }

        public bool IsComplete
        {
            get
            {
                return confirmedCompletions >= quantity;
            }
        }

        public bool IsCompleteButUnconfirmed
        {
            get
            {
                return !IsComplete && (confirmedCompletions + unconfirmedCompletions >= quantity);
            }
        }

        public IList<IJobNote> Notes
        {
            get
            {
                return noteList;
            }
        }

        public bool HasUnreadNotesForPathfinder
        {
            get
            {
                if (noteList != null && noteList.Count > 0)
                {
                    foreach (IJobNote jn in noteList)
                    {
                        if (!jn.IsCreatedByPathfinder && !jn.HasBeenRead)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        public bool HasUnreadNotesForOrderDesk
        {
            get
            {
                if (noteList != null && noteList.Count > 0)
                {
                    foreach (IJobNote jn in noteList)
                    {
                        if (jn.IsCreatedByPathfinder && !jn.HasBeenRead)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// The profile thumbnail as PNG data.
        /// </summary>
        public byte[] ThumbnailAsByteArray
        {
            get
            {
                byte[] byteArray = null;
                if (profileThumbnail != null)
                {
                    var memStream = new System.IO.MemoryStream();
                    profileThumbnail.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);
                    byteArray = memStream.ToArray();
                }

                return byteArray;
            }

            set
            {
                if (value != null)
                {
                    profileThumbnail = Image.FromStream(new System.IO.MemoryStream(value));
                }
            }
        }

        public override string ToString()
        {
            return string.Format("Job {0} - P'{1}', Q{2}, C{3}, UC{4}", jobIdentifier, profileName, quantity, confirmedCompletions, unconfirmedCompletions);
        }
    }
}

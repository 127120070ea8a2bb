using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    /// <summary>
    /// Users are included in the application for basic member data such
    /// as who has logged in.
    /// </summary>
    internal class PathfinderUser : IPathfinderUser
    {
        private int id;
        private int identifier;
        private string firstName;
        private string lastName;

        public PathfinderUser()
        {
            id = -1;
            identifier = 0;
            firstName = string.Empty;
            lastName = string.Empty;
        }

        /// <summary>
        /// An identifier for the user.
        /// </summary>
        public int ID
        {
            get { return id;}
            set { id = value;}
        }

        /// <summary>
        /// The identifier for the user, shown with the name.
        /// </summary>
        public int Identifier
        {
            get { return identifier; }
            set { identifier = value; }
        }

        /// <summary>
        /// The first name for a user. If it's empty, it isn't shown.
        /// </summary>
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        /// <summary>
        /// The last name for a user.
        /// </summary>
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        public override string ToString()
        {
            if (firstName == string.Empty)
            {
                return string.Format("{0} ({1:0000})", lastName, identifier);
            }

            return string.Format("{0}, {1} ({2:0000})", lastName, firstName, identifier);
        }
    }
}

/*
 * Stores a machine's ID, GUID, name, description and last login date for IMachineDefinition
 * callers. All properties are plain read-write fields with no checks.
 */
using System;
using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    /// <summary>
    /// Clients can use this to store the attributes describing a given machine.
    /// </summary>
    public class MachineDefinition : IMachineDefinition
    {
        private int id;
        private Guid guid;
        private string name;
        private string description;
        private DateTime lastLoginDate;

        /// <summary>
        /// Chains to the full constructor with default(Guid), empty name and description, and
        /// DateTime.MinValue.
        /// </summary>
        public MachineDefinition()
            :
            this(default(Guid), string.Empty, string.Empty, DateTime.MinValue)
        {
        }

        public MachineDefinition(Guid guid, string name, string description, DateTime lastLoginDate)
        {
            // The ID is not a constructor parameter, so every new instance starts at -1 until a
            // caller sets the ID property.
            this.id = -1;
            this.guid = guid;
            this.name = name;
            this.description = description;
            this.lastLoginDate = lastLoginDate;
        }

        #region IMachineDefinition Members

        public int ID
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public Guid GUID
        {
            get
            {
                return guid;
            }

            set
            {
                guid = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        public DateTime LastLoginDate
        {
            get
            {
                return lastLoginDate;
            }

            set
            {
                lastLoginDate = value;
            }
        }

        #endregion

        public override string ToString()
        {
            // Formats as the name, a dash and the GUID in its default hyphenated form, so an empty
            // name still yields the GUID text.
            return string.Format("{0} - {1}", name, guid.ToString());
        }
    }
}

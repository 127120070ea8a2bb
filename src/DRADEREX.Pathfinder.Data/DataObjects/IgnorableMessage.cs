/*
 * Holds one ignorable-message setting, made of a message type, a user and an enabled flag. Only
 * the IsEnabled setter writes to storage: it calls SaveChangedValue, which passes the current
 * type, the current user and the new flag to the DatabaseStoreManager singleton. The field changes
 * only when that call returns true. If the save fails, the old value stays, and any data-layer
 * error message is raised through LogMessage.
 */
using System;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
    public class IgnorableMessage
    {
        // fields
        private IgnorableMessageType type;
        private IPathfinderUser user;
        private bool isEnabled;

        public IgnorableMessage()
        {
            // fields
            type = IgnorableMessageType.None;
            user = null;
            isEnabled = false;
        }

        /// <summary>
        /// Assigns isEnabled directly, so building an object this way never calls the database.
        /// </summary>
        public IgnorableMessage(IgnorableMessageType type, IPathfinderUser user, bool isEnabled)
        {
            // fields
            this.type = type;
            this.user = user;
            this.isEnabled = isEnabled;
        }

        /// <summary>
        /// For each new type of ignorable message, append the
        /// enumerations in <see cref="IgnorableMessageType"/>.
        /// </summary>
        public IgnorableMessageType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public IPathfinderUser User
        {
            get
            {
                return user;
            }
            set
            {
                user = value;
            }
        }

        /// <summary>
        /// Changing this value saves it to the database.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }

            set
            {
                // Assigning the value already held skips the save entirely, so repeated
                // assignments cause no database calls.
                if (isEnabled != value)
                {
                    // A false return or a caught data-layer exception leaves isEnabled unchanged,
                    // so a failed save is visible to callers only through the getter or
                    // LogMessage.
                    if (SaveChangedValue(value))
                    {
                        isEnabled = value;
                    }
                }
            }
        }

        public override string ToString()
        {
            return string.Format("IgnorableMessage '{0}' - Enabled = {1}", type.ToString(), isEnabled ? "TRUE" : "FALSE");
        }

        #region Log Message Event


        public event StringDelegate LogMessage;
        /// <summary>
        /// The null check keeps an unsubscribed event from throwing when a save error is reported.
        /// </summary>
        protected void FireLogMessageEvent(string message)
        {
            if (LogMessage != null)
            {
                LogMessage(message);
            }
        }
        #endregion

        #region Private Functions
        private bool SaveChangedValue(bool changedValue)
        {
            bool retVal = false;
            try
            {
                // Type and User are sent as they stand at this moment, so they need to be set
                // before IsEnabled is changed.
                retVal = Data.Managers.DatabaseStoreManager.Instance.UpdateIgnorableMessage(type, user, changedValue);
            }
            catch (Exceptions.DRADEREXDataLayerException dataLayerException)
            {
                // Only DRADEREXDataLayerException is caught here; any other exception propagates
                // out of the IsEnabled setter.
                FireLogMessageEvent(dataLayerException.Message);
                retVal = false;
            }
            return retVal;
        }
        #endregion
    }
}

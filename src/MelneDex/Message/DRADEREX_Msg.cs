using System;

namespace MelneDex.Message
{
    /*
     * DRADEREX_Msg
     *
     *  In derived classes, implements data structures that serve to transport data and commands between this OCS software 
     *  application and remote devices
     *  
     *  At a minimum, in all derived classes, the messages should be able to output the binary data that makes up the messages (on the wire).
     *      
     */
    public abstract class DRADEREX_Msg
    {
        /// <summary>
        /// Initializes this message from a delimited string.
        /// </summary>
        public abstract void Initialize(string initString);

        /// <summary>
        /// Initializes the message with the specified command and data.
        /// </summary>
        /// <param name="commandID">The command ID.</param>
        /// <param name="data">The data.</param>
        public abstract void Initialize(UInt16 commandID, byte[] data);

        /// <summary>
        /// Size of the bytestream that this message represents (when it is binary format)
        /// </summary>
        /// <returns></returns>
        public abstract int GetDataLength();

        /// <summary>
        /// Returns the data associated with this message.  Does not contain message protocol or header fields.
        /// These additional fields are added by the communications layer when it sends this message.
        /// </summary>
        /// <returns></returns>
        public abstract byte[] GetData();

        public abstract UInt16 CommandID();

        public abstract void SetCommandID(UInt16 command);

        public abstract void SetData(byte[] data);

        /// <summary>
        /// Returns a byte[] that represents the binary data that this message object contains.  The layout is format contained by the derived classes.
        /// </summary>
        /// <returns></returns>
        public abstract byte[] GetBinaryMsg();
    }


}

using System;

namespace MelneDex.Message
{
    public class FoldbusMessage:DRADEREX_Msg
    {
        private byte functionCodeHigh_;
        private byte functionCodeLow_;
        private byte reservedByte_;
        private byte dataLength_;
        private byte[] data_;

        public FoldbusMessage(byte functionCodeHigh,
                              byte functionCodeLow,
                              byte reserved,
                              byte dataLength,
                              byte[] data)
        {
            this.functionCodeHigh_ = functionCodeHigh;
            this.functionCodeLow_ = functionCodeLow;
            this.reservedByte_ = reserved;
            this.dataLength_ = dataLength;
            this.data_ = data;
        }

        // Initializes the message with a string with the following format
        // Fcode Hi byte, FCode Low Byte, Reserved byte, data length, data byte1, data byte2, ..., data byte N
        // all of which are delimited by commas
        //  "01,02,00,03,11,FF,33,   would initialize a message
        //   Func Code Hi  = 0x01,  FuncCodeLow = 0x02,  Reserved = 0x00, Data Length = 3, Data = 0x11, 0xFF, 0x33
        public FoldbusMessage(string delimitedFields)
        {
            // Parse this string into the appropriate fields..
            string[] args = delimitedFields.Split(new Char[] { ',' });   // parse at comma boundaries..
            // For this message type, the separated strings should contain at least 4 arguments
            if (args.Length < 4)
            {
                // This is an incorrect message..
                throw new CommException(CommHelperTypes.CommLayerError.DataFormatIncorrect);
            }
            if ((args[3] != "0") && (args.Length < 4 + Convert.ToInt16(args[3], 16)))
            {
                // This is an incorrect message..
                throw new CommException(CommHelperTypes.CommLayerError.DataFormatIncorrect);
            }
            //parse the fields into this message object..
            functionCodeHigh_ = Convert.ToByte(args[0], 16);
            functionCodeLow_ = Convert.ToByte(args[1], 16);
            reservedByte_ = Convert.ToByte(args[2], 16);
            dataLength_ = Convert.ToByte(args[3], 16);
            data_ = new byte[dataLength_];
            for (int i = 0; i < dataLength_; i++)
            {
                data_[i] = Convert.ToByte(args[i + 4], 16);
            }
        }

        /* Don't allow a parameterless constructor */
        private FoldbusMessage()
        {
        }

        // Additional method for initializing this object
        public override void Initialize(string delimitedFields)
        {
            // Parse this string into the appropriate fields..
            string[] args = delimitedFields.Split(new Char[] { ',' });   // parse at comma boundaries..
            // For this message type, the separated strings should contain at least 4 arguments
            if (args.Length < 4)
            {
                // This is an incorrect message..
                throw new CommException(CommHelperTypes.CommLayerError.DataFormatIncorrect);
            }
            if ((args[3] != "0") && (args.Length < 4 + Convert.ToInt16(args[3], 16)))
            {
                // This is an incorrect message..
                throw new CommException(CommHelperTypes.CommLayerError.DataFormatIncorrect);
            }

            functionCodeHigh_ = Convert.ToByte(args[0], 16);
            functionCodeLow_ = Convert.ToByte(args[1], 16);
            reservedByte_ = Convert.ToByte(args[2], 16);
            dataLength_ = Convert.ToByte(args[3], 16);
            data_ = new byte[dataLength_];
            for (int i = 0; i < dataLength_; i++)
            {
                data_[i] = Convert.ToByte(args[i + 4], 16);
            }
        }

        public override UInt16 CommandID()
        {
            return (UInt16)((this.functionCodeHigh_ << 8) | this.functionCodeLow_);
        }

        public override void SetCommandID(UInt16 command)
        {
            this.functionCodeHigh_ = (byte)((0xFF00 & command) >> 8);
            this.functionCodeLow_ = (byte)(0xFF & command);
        }

        public override int GetDataLength()
        {
            return this.dataLength_;
        }

        public override byte[] GetData()
        {
            return this.data_;
        }

        /*
         *  We form up the message in a byte stream exactly the way it would appear on the wire
         */
        public override byte[] GetBinaryMsg()
        {
            byte[] msg = new byte[dataLength_ + 4];
            msg[0] = this.functionCodeHigh_;
            msg[1] = this.functionCodeLow_;
            msg[2] = this.reservedByte_;
            msg[3] = this.dataLength_;
            Array.Copy(this.data_, 0, msg, 4, dataLength_);
            return msg;
        }

        public byte FunctionCodeHigh
        {
            get
            {
                return functionCodeHigh_;
            }
        }

        public byte FunctionCodeLow
        {
            get
            {
                return functionCodeLow_;
            }
        }

        public byte ReservedByte
        {
            get
            {
                return reservedByte_;
            }
        }

        public byte DataLength
        {
            get
            {
                return dataLength_;
            }
        }

        public byte[] Data
        {
            get
            {
                return data_;
            }
        }

        public override void SetData(byte[] data)
        {
            if ((data.Length > 128) || (data.Length > 128))
            {
                // This is an incorrect message..
                throw new CommException(CommHelperTypes.CommLayerError.DataFormatIncorrect);
            }
            this.dataLength_ = (byte)(data.Length & 0xFF);
            this.data_ = data;
        }

        public override void Initialize(ushort commandID, byte[] data)
        {
            this.SetCommandID(commandID);
            this.SetData(data);
        }

        public override String ToString()
        {
            // print out current values
            string s = "";
            s += "F-Hi:" + Convert.ToString(this.functionCodeHigh_, 16).PadLeft(2, '0');
            s += ", ";
            s += "F-Lo:" + Convert.ToString(this.functionCodeLow_, 16).PadLeft(2, '0');
            s += ", ";
            s += "Res:" + Convert.ToString(this.reservedByte_, 16).PadLeft(2, '0');
            s += ", ";
            s += "DL:" + Convert.ToString(this.dataLength_, 16).PadLeft(2, '0');
            s += ", ";
            s += "Data:" ;
            for (int i = 0; i < this.dataLength_; i++)
            {
                s += Convert.ToString(data_[i], 16).PadLeft(2, '0');
                s+=",";
            }
            return s;
        }
    }
}

/*
 * Builds one ASCII flash-programming command: the "FP:" prefix, hex length, offset and command
 * fields, optional data, then a checksum byte chosen so that the byte sum reaches zero modulo 256.
 */
namespace MelneDex
{
    public class FlashCommand
    {
        private int length_;
        private int offset_;
        private int command_;
        private int data_;

        public FlashCommand(int Length, int Offset, int Command, int Data)
        {
            length_ = Length;
            offset_ = Offset;
            command_ = Command;
            data_ = Data;
        }

        private FlashCommand()
        {
        }

        public string ComputeSendString()
        {
            string s = "FP:";
            s += length_.ToString("X2");
            s += offset_.ToString("X4");
            s += command_.ToString("X2");

            if (length_ > 0)  // assume we're only sending up to four bytes
            {
                // Gives two hex digits per data byte; for example, length 2 gives format X4, so
                // data 0x1A2B prints as 1A2B.
                string temp = string.Format("X{0}", length_ * 2);
                s += data_.ToString(temp);
            }

            s += this.FlashCommandChecksum().ToString("X2");
            return s;
        }

        private int FlashCommandChecksum()
        {
            // Offset adds its low and high bytes; bits above the low byte drop out at the final
            // mask, because only the sum modulo 256 counts.
            int sum = length_ + offset_ + (offset_ >> 8) + command_;
            switch (length_)
            {
                case 1:
                    sum += data_;
                    break;
                case 2:
                    sum += data_ + (data_ >> 8);
                    break;
                case 4:
                    sum += data_ + (data_ >> 8) + (data_ >> 16) + (data_ >> 24);
                    break;
                default:
                    break;
            }
            // Worked example: command 0x12 with zero length, offset and data gives sum 0x12,
            // checksum 0xEE, and the string "FP:00000012EE".
            sum = (-sum) & 0xff;  // final two's complement sum
            return sum;
        }
    }
}

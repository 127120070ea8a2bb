/*
 * Tests Foldbus message handling: building messages from a hex string or from a command ID and
 * data, parsing them, and refusing malformed input. It also checks Foldbus485_IO's private
 * checksum through reflection. MessageFactory is given the IO type whose messages it creates.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using MelneDex;
using MelneDex.Comm_IO;
using MelneDex.Message;
using Xunit;

namespace Pathfinder.Tests
{
	public class MelneDexMessageTests
	{
		[Fact]
		public void FoldbusMessageBuiltFromFieldsComesBackOnTheWire()
		{
			DRADEREX_Msg message = new MessageFactory(typeof(FoldbusEthernet_IO)).GetNewMessage();
			// The comma-separated hex bytes are parsed in order. The first two bytes give
			// CommandID 0x0102.
			message.Initialize("01,02,00,03,11,FF,33");

			Assert.Equal((ushort)0x0102, message.CommandID());
			Assert.Equal(new byte[] { 0x01, 0x02, 0x00, 0x03, 0x11, 0xFF, 0x33 }, message.GetBinaryMsg());

			// In both messages the two bytes after the command ID equal the data length: 00,03 for
			// three data bytes and 00,01 for one.
			message.Initialize(0x0A0B, new byte[] { 7 });
			FoldbusMessage parsed = new FoldbusMessage("0A,0B,00,01,07");
			Assert.Equal(message.GetBinaryMsg(), parsed.GetBinaryMsg());
		}

		[Fact]
		public void MalformedFoldbusMessagesAreRefused()
		{
			// The header announces 3 data bytes but only one follows, so the frame is too short.
			CommException tooShort = Assert.Throws<CommException>(() => new FoldbusMessage("01,02,00,03,11"));
			Assert.Equal(MelneDex.CommHelperTypes.CommLayerError.DataFormatIncorrect, tooShort.ErrorType);
			Assert.Throws<CommException>(() => new FoldbusMessage("01,02"));
			// SetData refuses 129 data bytes.
			Assert.Throws<CommException>(() => new FoldbusMessage(0, 0, 0, 0, null).SetData(new byte[129]));
			// Assert.Throws matches the exact type, so a non-IO type must raise a plain Exception.
			Assert.Throws<Exception>(() => new MessageFactory(typeof(string)).GetNewMessage());
		}

		[Fact]
		public void Foldbus485ChecksumAcceptsAFrameAndRejectsACorruptedOne()
		{
			// Mono's SerialPort lacks DiscardNull, so the port settings of the constructor are skipped.
			object io = FormatterServices.GetUninitializedObject(typeof(Foldbus485_IO));
			MethodInfo compute = typeof(Foldbus485_IO).GetMethod("ComputeChecksum", BindingFlags.NonPublic | BindingFlags.Instance);
			MethodInfo validate = typeof(Foldbus485_IO).GetMethod("ValidateIncomingBytes", BindingFlags.NonPublic | BindingFlags.Instance);

			byte[] header = { 0x01, 0x05, 0x02, 0x10, 0x00, 0x02 };
			byte[] data = { 0x40, 0x9C };
			// The checksum is computed over the 8-byte frame built from the header and data, while
			// validation takes the two parts and the checksum separately.
			byte[] frame = new byte[8];
			header.CopyTo(frame, 0);
			data.CopyTo(frame, 6);
			byte checksum = (byte)compute.Invoke(io, new object[] { frame });

			Assert.True((bool)validate.Invoke(io, new object[] { header, data, new[] { checksum } }));
			// Flipping one bit of the data makes the same checksum fail.
			data[1] ^= 0x04;
			Assert.False((bool)validate.Invoke(io, new object[] { header, data, new[] { checksum } }));
		}
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PokeSockets
{
	// Decodes the wire format: slots read in fieldList order as their type tags say.
	public class GBinaryReader : BinaryReader
	{
		public static readonly Dictionary<string, Type> ScalarTypes = new Dictionary<string, Type> {
			{ "int", typeof(int) }, { "long", typeof(long) }, { "string", typeof(string) }, { "float", typeof(float) },
			{ "double", typeof(double) }, { "byte", typeof(byte) }, { "short", typeof(short) }, { "bool", typeof(bool) },
		};

		public GBinaryReader(Stream input) : base(input, Encoding.UTF8)
		{
		}

		// One frame from the stream: a reader over the rest (msgId first), or null at the end of the stream.
		public static GBinaryReader ReadFrame(Stream s)
		{
			byte[] head = ReadExactly(s, 4);
			byte[] body = head == null ? null : ReadExactly(s, BitConverter.ToInt32(head, 0));
			return body == null ? null : new GBinaryReader(new MemoryStream(body));
		}

		static byte[] ReadExactly(Stream s, int n)
		{
			byte[] buf = new byte[n];
			for (int got = 0, k; got < n; got += k) {
				if ((k = s.Read(buf, got, n - got)) == 0) {
					return null;
				}
			}
			return buf;
		}

		// Fills msg's slots (msg fresh, so each slot still holds its tag) and returns msg.
		public IRemoteStruct Read(IRemoteStruct msg)
		{
			object[] f = msg.getFieldList;
			for (int i = 0; i < f.Length; i++) {
				string tag = f[i] as string;
				if (f[i] is IRemoteStruct) {
					Read((IRemoteStruct)f[i]);
				} else if (f[i] is IList) {
					IList list = (IList)f[i];
					for (int n = ReadInt32(); n > 0; n--) {
						list.Add(Read(msg.CreateListValueST(i)));
					}
				} else if (tag.StartsWith("Array.")) {
					string elem = tag.Substring(6);
					IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(ScalarTypes[elem]));
					for (int n = ReadInt32(); n > 0; n--) {
						list.Add(ReadScalar(elem));
					}
					f[i] = list;
				} else {
					f[i] = ReadScalar(tag);
				}
			}
			return msg;
		}

		object ReadScalar(string tag)
		{
			switch (tag) {
			case "int": return ReadInt32();
			case "long": return ReadInt64();
			case "string": return Encoding.UTF8.GetString(ReadBytes(ReadInt32()));
			case "float": return ReadSingle();
			case "double": return ReadDouble();
			case "byte": return ReadByte();
			case "short": return ReadInt16();
			case "bool": return ReadBoolean();
			}
			throw new InvalidDataException("unknown slot tag " + tag);
		}
	}
}

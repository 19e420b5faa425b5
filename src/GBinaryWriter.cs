/*
 * Encodes messages for GBinaryReader to decode. Frame writes a zero length placeholder, msgId, an
 * optional errorCode and the fields, then patches the placeholder. Write walks the slots by the
 * tags of a fresh instance, recursing into nested structs and struct lists, and WriteScalar
 * encodes each tagged value.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace PokeSockets
{
	// Encodes the wire format; the schema is the fieldList of a fresh instance, an unset slot goes out as its default.
	public class GBinaryWriter : BinaryWriter
	{
		public GBinaryWriter(Stream output) : base(output, Encoding.UTF8)
		{
		}

		// A whole frame: length of the rest, msgId, the errorCode when one is given (server to client), the fields.
		public static byte[] Frame(int msgId, IRemoteStruct msg, int? errorCode = null)
		{
			MemoryStream ms = new MemoryStream();
			GBinaryWriter w = new GBinaryWriter(ms);
			w.Write(0);
			w.Write(msgId);
			if (errorCode.HasValue) {
				w.Write(errorCode.Value);
			}
			w.Write(msg);
			w.Flush();
			byte[] frame = ms.ToArray();
			// e.g. msgId plus one int field makes 12 bytes, so 8 is written over the placeholder;
			// this is the body length ReadFrame reads.
			BitConverter.GetBytes(frame.Length - 4).CopyTo(frame, 0);
			return frame;
		}

		public void Write(IRemoteStruct msg)
		{
			// A fresh instance still holds every tag, since setting a slot replaces its tag; this
			// needs a parameterless constructor.
			object[] schema = ((IRemoteStruct)Activator.CreateInstance(msg.GetType())).getFieldList;
			object[] f = msg.getFieldList;
			for (int i = 0; i < schema.Length; i++) {
				object v = f[i];
				string tag = schema[i] as string;
				// A slot counts as unset when it is null or still holds its own tag.
				bool unset = v == null || (tag != null && v is string && (string)v == tag);
				if (schema[i] is IRemoteStruct) {
					Write((IRemoteStruct)(unset ? schema[i] : v));
				} else if (tag == null || tag.StartsWith("Array.")) {
					IList list = unset ? new object[0] : (IList)v;
					Write(list.Count);
					foreach (object e in list) {
						if (tag == null) {
							Write((IRemoteStruct)e);
						} else {
							WriteScalar(tag.Substring(6), e);
						}
					}
				} else {
					// Unset scalars go out as 0, false or the empty string.
					WriteScalar(tag, unset ? (tag == "string" ? "" : Activator.CreateInstance(GBinaryReader.ScalarTypes[tag])) : v);
				}
			}
		}

		void WriteScalar(string tag, object v)
		{
			switch (tag) {
			case "int": Write(Convert.ToInt32(v)); break;
			case "long": Write(Convert.ToInt64(v)); break;
			case "string":
				byte[] b = Encoding.UTF8.GetBytes((string)v);
				Write(b.Length);
				Write(b);
				break;
			case "float": Write(Convert.ToSingle(v)); break;
			case "double": Write(Convert.ToDouble(v)); break;
			case "byte": Write(Convert.ToByte(v)); break;
			case "short": Write(Convert.ToInt16(v)); break;
			case "bool": Write(Convert.ToBoolean(v)); break;
			default: throw new InvalidDataException("unknown slot tag " + tag);
			}
		}
	}
}

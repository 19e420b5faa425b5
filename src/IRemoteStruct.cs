// A message or struct on the wire: its slots in fieldList order, each holding a type tag until a
// value is set, and a factory for the elements of its list slots.
public interface IRemoteStruct
{
	object[] getFieldList { get; }

	void InitializeStruct();

	IRemoteStruct CreateListValueST(int propIdx);
}

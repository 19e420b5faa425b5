/// <summary>
/// Wraps one list of StProduction, exposed as productions, in a single-slot object array seeded
/// with an empty list.
/// </summary>
public class GS2CProdutionListBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CProdutionListBack(System.Collections.Generic.List<StProduction> productions)
	{
		this.productions = productions;

	}

	public GS2CProdutionListBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StProduction>();
	}

	public object[] getFieldList {
		get {
			if(fieldList == null) {
				InitializeStruct();
			}
			return fieldList; 
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx) {
		switch(propIdx)
		{
		// Slot 0 is a list of structs, so this supplies a fresh StProduction per element; other
		// indices return null.
		case 0: return new StProduction();
		}
		return null;
	}

	public System.Collections.Generic.List<StProduction> productions {
		get{ return (System.Collections.Generic.List<StProduction>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

}

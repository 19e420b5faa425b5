/// <summary>
/// Carries one int, count, boxed in a single-slot object array built on first access.
/// </summary>
public class GS2CGetShareCoinBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetShareCoinBack(int count)
	{
		this.count = count;
	}

	public GS2CGetShareCoinBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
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
		}
		return null;
	}

	public int count {
		// Fails to unbox while slot 0 still holds the "int" placeholder.
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}

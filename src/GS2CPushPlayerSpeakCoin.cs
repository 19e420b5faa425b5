/// <summary>
/// Holds one int, coin, in a single-slot object array created on first access through getFieldList.
/// </summary>
public class GS2CPushPlayerSpeakCoin:IRemoteStruct
{
	private object[] fieldList;

	public GS2CPushPlayerSpeakCoin(int coin)
	{
		this.coin = coin;

	}

	public GS2CPushPlayerSpeakCoin()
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

	public int coin {
		// Throws if read on a fresh instance, since this getter skips getFieldList.
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

}

/// <summary>
/// Carries one StSporeInfo in slot 0. Unlike an int slot, InitializeStruct seeds it with a new
/// StSporeInfo, so the getter returns a usable default once the array exists.
/// </summary>
public class GS2CBuySporeBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CBuySporeBack(StSporeInfo spore)
	{
		this.spore = spore;
	}

	public GS2CBuySporeBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new StSporeInfo();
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

	public StSporeInfo spore {
		get{ return (StSporeInfo)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}

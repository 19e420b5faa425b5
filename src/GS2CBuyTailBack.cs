/// <summary>
/// Carries one StItem, tail, in slot 0. InitializeStruct seeds the slot with a new StItem, so it
/// reads as a default object until it is replaced.
/// </summary>
public class GS2CBuyTailBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CBuyTailBack(StItem tail)
	{
		this.tail = tail;
	}

	public GS2CBuyTailBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new StItem();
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

	public StItem tail {
		get{ return (StItem)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}

/// <summary>
/// Holds two ints, count in slot 0 and state in slot 1, of a lazily built array. Setters create the
/// array, but getters cast directly, so set each value before reading it.
/// </summary>
public class GS2CDianzanBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CDianzanBack(int count,int state)
	{
		this.count = count;
		this.state = state;
	}

	public GS2CDianzanBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "int";
		fieldList[1] = "int";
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
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int state {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}
}

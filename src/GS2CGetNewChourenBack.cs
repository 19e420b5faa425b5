/// <summary>
/// Carries a StNewChouren list plus two ints, draw and drawCount, in three array slots; the list
/// starts empty and the ints start as the string "int".
/// </summary>
public class GS2CGetNewChourenBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetNewChourenBack(System.Collections.Generic.List<StNewChouren> Chouren,int draw,int drawCount)
	{
		this.Chouren = Chouren;
		this.draw = draw;
		this.drawCount = drawCount;
	}

	public GS2CGetNewChourenBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = new System.Collections.Generic.List<StNewChouren>();
		fieldList[1] = "int";
		fieldList[2] = "int";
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
		// Index 0 is the list slot; indices 1 and 2 are plain ints and give null.
		case 0: return new StNewChouren();
		}
		return null;
	}

	public System.Collections.Generic.List<StNewChouren> Chouren {
		get{ return (System.Collections.Generic.List<StNewChouren>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int draw {
		// Unboxing works only after draw has been set.
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int drawCount {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}
}

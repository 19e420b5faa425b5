/// <summary>
/// Holds three int values, count, maxCount and reward, in slots 0 to 2 of one object array. Setters
/// go through getFieldList, which builds the array on first use. Getters read the array directly,
/// so set a value before reading it: until then its slot is null or holds the text "int".
/// </summary>
public class GS2CAdvertisementBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CAdvertisementBack(int count,int maxCount,int reward)
	{
		this.count = count;
		this.maxCount = maxCount;
		this.reward = reward;
	}

	public GS2CAdvertisementBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "int";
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
		}
		return null;
	}

	public int count {
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int maxCount {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int reward {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}
}

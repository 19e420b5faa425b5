/// <summary>
/// Carries five ints of donation info in a five-slot object array, ordered zuanshiCount,
/// cailiaoValue, cailiaoShangxian, dailyDonateCount and teamExpCount, with each property reading
/// and writing its own index.
/// </summary>
public class GS2CGetGuideDonateInfoBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetGuideDonateInfoBack(int zuanshiCount,int cailiaoValue,int cailiaoShangxian,int dailyDonateCount,int teamExpCount)
	{
		this.zuanshiCount = zuanshiCount;
		this.cailiaoValue = cailiaoValue;
		this.cailiaoShangxian = cailiaoShangxian;
		this.dailyDonateCount = dailyDonateCount;
		this.teamExpCount = teamExpCount;
	}

	public GS2CGetGuideDonateInfoBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[5];
		// Every slot starts as the type-name string "int"; the real numbers arrive as boxed ints
		// through the setters.
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "int";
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
		// No slot holds a list of structs, so this returns null for every index.
		return null;
	}

	public int zuanshiCount {
		// Read only after a value is set, since unboxing the "int" placeholder fails.
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int cailiaoValue {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int cailiaoShangxian {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public int dailyDonateCount {
		get{ return (int)fieldList[3];}
		set{ getFieldList[3] = value;}
	}

	public int teamExpCount {
		get{ return (int)fieldList[4];}
		set{ getFieldList[4] = value;}
	}
}

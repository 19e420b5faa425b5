// One season (SeasonVO); nothing in the game reads a member.
public class StSeasonInfo:IRemoteStruct
{
	private object[] fieldList;

	public StSeasonInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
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
}

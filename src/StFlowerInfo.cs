// One flower sender (FlowerInfoVO).
public class StFlowerInfo:IRemoteStruct
{
	private object[] fieldList;

	public StFlowerInfo(long roleId)
	{
		this.roleId = roleId;
	}

	public StFlowerInfo()
	{
	}

	public void InitializeStruct()
	{
		// There is one long slot, and the constructor's setter builds the array first; after the
		// parameterless constructor, roleId can't be read until getFieldList or the setter has
		// run.
		fieldList = new object[1];
		fieldList[0] = "long";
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

	public long roleId {
		get{ return (long)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}

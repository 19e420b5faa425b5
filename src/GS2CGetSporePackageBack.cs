/// <summary>
/// Carries a list of StSporeInfo, spores, as the single slot of an object array, with
/// CreateListValueST making new elements for index 0.
/// </summary>
public class GS2CGetSporePackageBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetSporePackageBack(System.Collections.Generic.List<StSporeInfo> spores)
	{
		this.spores = spores;
	}

	public GS2CGetSporePackageBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StSporeInfo>();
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
		case 0: return new StSporeInfo();
		}
		return null;
	}

	public System.Collections.Generic.List<StSporeInfo> spores {
		get{ return (System.Collections.Generic.List<StSporeInfo>)fieldList[0];}
		// The setter goes through getFieldList, so assigning first also builds the array.
		set{ getFieldList[0] = value;}
	}
}

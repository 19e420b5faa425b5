/*
 * Holds a short size and a long id in a two-slot object array seeded with "short" and "long";
 * setters fill it through the lazily built getFieldList, and getters unbox slots directly.
 */
using UnityEngine;

public class StVHGameRankInfo : IRemoteStruct
{
	public StVHGameRankInfo (short size, long id)
	{
        this.size = size;
        this.id = id;
		
	}

	public StVHGameRankInfo ()
	{


	}
	object [] fieldList;
	public void InitializeStruct ()
	{
		fieldList = new object[2];
		fieldList [0] = "short"; 
		fieldList [1] = "long"; 
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {

		}
		return null;
	}
	public short size {
		get { return (short)fieldList[0]; }
		set { getFieldList[0] = value; }	
	}
	public long id {
		get { return (long)fieldList[1]; }
		set { getFieldList[1] = value; }	
	}
}

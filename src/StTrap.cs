/*
 * Holds a trap's int id and short x, y and radius in a four-slot object array seeded with "int"
 * and "short" type names; setters write through the lazily built getFieldList.
 */
using UnityEngine;

public class StTrap : IRemoteStruct
{
	public StTrap (int id, short x, short y, short radius)
	{
		this.id = id;
		this.x = x;
		this.y = y;
		this.radius = radius;
		
	}

	public StTrap ()
	{


	}
	object [] fieldList;
	public void InitializeStruct ()
	{
		fieldList = new object[4];
		fieldList [0] = "int"; 
		fieldList [1] = "short"; 
		fieldList [2] = "short"; 
		fieldList [3] = "short"; 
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
	public int id {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }	
	}
	/// <summary>
	/// Slots 1 to 3 hold boxed shorts, and the (short) unbox succeeds only on a boxed short; new
	/// StTrap(7, 3, -2, 10) stores 7 then shorts 3, -2 and 10.
	/// </summary>
	public short x {
		get { return (short)fieldList[1]; }
		set { getFieldList[1] = value; }	
	}
	public short y {
		get { return (short)fieldList[2]; }
		set { getFieldList[2] = value; }	
	}
	public short radius {
		get { return (short)fieldList[3]; }
		set { getFieldList[3] = value; }	
	}
}

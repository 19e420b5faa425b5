/*
 * Holds a team task's id, progress and state as boxed ints in a three-slot object array seeded
 * with "int" type names; setters fill slots through the lazily built getFieldList, while getters
 * unbox slots directly, so values must be set first.
 */
using UnityEngine;

public class StTeamTask : IRemoteStruct
{
	public StTeamTask (int id, int progress, int state)
	{
		this.id = id;
		this.progress = progress;
		this.state = state;
		
	}

	public StTeamTask ()
	{


	}
	object [] fieldList;
	public void InitializeStruct ()
	{
		fieldList = new object[3];
		fieldList [0] = "int"; 
		fieldList [1] = "int"; 
		fieldList [2] = "int"; 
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
	public int progress {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }	
	}
	public int state {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }	
	}
}

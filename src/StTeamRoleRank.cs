/*
 * Holds one team role rank record as an IRemoteStruct whose eleven values live in one object array
 * indexed 0 to 10. InitializeStruct seeds each slot with a type-name string such as "long" or
 * "int", getFieldList builds the array on first use, and each property reads or writes one fixed
 * slot. Setters go through getFieldList, so the first assignment builds the array, while getters
 * read the array directly and need it built and the slot set.
 */
using UnityEngine;

public class StTeamRoleRank : IRemoteStruct
{
	/// <summary>
	/// Each assignment runs a setter, so the first, roleId, builds the eleven type-name slots and
	/// overwrites slot 0; after all eleven assignments no slot keeps its type name.
	/// </summary>
	public StTeamRoleRank (long roleId, string nickname, int diyPicId, string cosDiyPicId, int exp, int rank, int sex, int position, int lv, int roomType, int state)
	{
		this.roleId = roleId;
		this.nickname = nickname;
		this.diyPicId = diyPicId;
		this.cosDiyPicId = cosDiyPicId;
		this.exp = exp;
		this.rank = rank;
		this.sex = sex;
		this.position = position;
		this.lv = lv;
		this.roomType = roomType;
		this.state = state;
		
	}

	public StTeamRoleRank ()
	{


	}
	object [] fieldList;
	public void InitializeStruct ()
	{
		fieldList = new object[11];
		fieldList [0] = "long"; 
		fieldList [1] = "string"; 
		fieldList [2] = "int"; 
		fieldList [3] = "string"; 
		fieldList [4] = "int"; 
		fieldList [5] = "int"; 
		fieldList [6] = "int"; 
		fieldList [7] = "int"; 
		fieldList [8] = "int"; 
		fieldList [9] = "int"; 
		fieldList [10] = "int"; 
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
	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }	
	}
	public string nickname {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }	
	}
	public int diyPicId {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }	
	}
	public string cosDiyPicId {
		get { return (string)fieldList[3]; }
		set { getFieldList[3] = value; }	
	}
	public int exp {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }	
	}
	public int rank {
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }	
	}
	public int sex {
		get { return (int)fieldList[6]; }
		set { getFieldList[6] = value; }	
	}
	public int position {
		get { return (int)fieldList[7]; }
		set { getFieldList[7] = value; }	
	}
	public int lv {
		get { return (int)fieldList[8]; }
		set { getFieldList[8] = value; }	
	}
	public int roomType {
		get { return (int)fieldList[9]; }
		set { getFieldList[9] = value; }	
	}
	public int state {
		get { return (int)fieldList[10]; }
		set { getFieldList[10] = value; }	
	}
}

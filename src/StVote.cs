/*
 * Holds a vote's long id, string title and content, and int state and close state in a five-slot
 * object array. InitializeStruct seeds each slot with its type name, getFieldList builds the array
 * on first use, setters write through it and getters cast the slot directly, so values must be set
 * before they are read.
 */
using UnityEngine;

public class StVote : IRemoteStruct
{
	public StVote (long id, string title, int state, string voteContent, int closeState)
	{
		this.id = id;
		this.title = title;
		this.state = state;
		this.voteContent = voteContent;
		this.closeState = closeState;
		
	}

	public StVote ()
	{


	}
	object [] fieldList;
	public void InitializeStruct ()
	{
		fieldList = new object[5];
		fieldList [0] = "long"; 
		fieldList [1] = "string"; 
		fieldList [2] = "int"; 
		fieldList [3] = "string"; 
		fieldList [4] = "int"; 
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct ();
			}
			return fieldList;
		}
	}

	/// <summary>
	/// The switch has no cases, so any propIdx yields null.
	/// </summary>
	public IRemoteStruct CreateListValueST (int propIdx)
	{
		switch (propIdx) {

		}
		return null;
	}
	public long id {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }	
	}
	public string title {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }	
	}
	public int state {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }	
	}
	public string voteContent {
		get { return (string)fieldList[3]; }
		set { getFieldList[3] = value; }	
	}
	public int closeState {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }	
	}
}

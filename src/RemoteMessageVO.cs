/*
 * Carries one remote message's id, error code and payload; the constructor leaves State at 0 and
 * reader null.
 */
using PokeSockets;

public class RemoteMessageVO
{
	public int MsgId;
	public int ErrorCode;
	public int State;
	public IRemoteStruct MsgData;
	public GBinaryReader reader;
	
	public RemoteMessageVO (int msgId, int errorCode, IRemoteStruct msgData)
	{
		MsgId = msgId;
		ErrorCode = errorCode;
		MsgData = msgData;
	}
}

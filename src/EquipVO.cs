// A piece of skill equipment and the player's hold on it; RoleVO.EquipParse fills the ownership fields.
public class EquipVO
{
	public int id;
	public EquipStaticVO localVO;
	public bool isGet;
	// both hold the server's count of uses left: -1 = for ever, 0 = not owned
	public int lastCount;
	public int lastDay;
	// level that grants it, -1 = bought in the store
	public int getLv = -1;

	public static EquipVO Parse(int id)
	{
		EquipVO vo = new EquipVO { id = id, localVO = StaticDataModel.mStaticEquipDic[id] };
		EquipStoreStaticVO store;
		if (StaticDataModel.mStaticEStoreDic.TryGetValue(id, out store))
		{
			vo.getLv = store.getLV;
		}
		return vo;
	}
}

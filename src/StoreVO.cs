/// <summary>
/// Wraps static store rows with per-player state for display. Each wrapper holds an id and a
/// reference to its static row. The spore and tail wrappers each have two Parse overloads: one
/// builds an owned item from server data, and one builds an unowned item from an id alone. Both
/// look up the static row through StaticDataModel.
/// </summary>
public class StoreDJVO
{
	public int id;

	public ItemShopStaticVO local = new ItemShopStaticVO();

	public StoreDJVO()
	{
	}

	public static StoreDJVO Parse(ItemShopStaticVO local)
	{
		return new StoreDJVO
		{
			id = local.id,
			local = local
		};
	}
}

public class StoreEquipVO
{
	public int id;

	public EquipVO equipVO = new EquipVO();

	public EquipStoreStaticVO local = new EquipStoreStaticVO();

	public StoreEquipVO()
	{
	}

	/// <summary>
	/// The wrapper id is taken from localVO.itemId.
	/// </summary>
	public static StoreEquipVO Parse(EquipStoreStaticVO localVO, EquipVO equipVO)
	{
		return new StoreEquipVO
		{
			id = localVO.itemId,
			local = localVO,
			equipVO = equipVO
		};
	}
}

public class StoreSporeVO
{
	public int id;

	public SporeStaticVO local;

	public string timeOver = string.Empty;

	public bool isGet;

	public bool isSelect;

	public StoreSporeVO()
	{
	}

	/// <summary>
	/// Server data means the spore is owned, so isGet is true and timeOver holds the server's time
	/// string, while isSelect stays false.
	/// </summary>
	public static StoreSporeVO Parse(StSporeInfo st)
	{
		return new StoreSporeVO
		{
			id = st.id,
			timeOver = st.time,
			local = StaticDataModel.getSporeStaticVO(st.id),
			isGet = true
		};
	}

	public static StoreSporeVO Parse(int id)
	{
		return new StoreSporeVO
		{
			id = id,
			local = StaticDataModel.getSporeStaticVO(id),
			isGet = false,
			isSelect = false
		};
	}
}

public class StoreTailVO
{
	public int id;

	public TailStaticVO local;

	public int lastday;

	public bool isGet;

	public bool isSelect;

	public StoreTailVO()
	{
	}

	public static StoreTailVO Parse(StItem st)
	{
		return new StoreTailVO
		{
			id = st.id,
			lastday = st.day,
			isGet = true,
			isSelect = false,
			local = StaticDataModel.getTailStaticVO(st.id)
		};
	}

	/// <summary>
	/// An unowned tail starts with lastday 0.
	/// </summary>
	public static StoreTailVO Parse(int id)
	{
		return new StoreTailVO
		{
			id = id,
			lastday = 0,
			isGet = false,
			isSelect = false,
			local = StaticDataModel.getTailStaticVO(id)
		};
	}
}

/// <summary>
/// Wraps an item id and count together with its static data, looked up in
/// StaticDataModel.mStaticItemDic by id; the int overload creates an entry with a count of zero.
/// </summary>
public class ItemVO
{
  public int id;
  public int num;
  public ItemStaticVO localvo = new ItemStaticVO();
  public bool isHechengFull;

  public static ItemVO Parse(int id)
  {
    return new ItemVO() { id = id, num = 0, localvo = StaticDataModel.mStaticItemDic[id], isHechengFull = false };
  }

  public static ItemVO Parse(StItemInfo st)
  {
    return new ItemVO() { id = st.id, num = st.num, localvo = StaticDataModel.mStaticItemDic[st.id], isHechengFull = false };
  }
}

// A system head in the head chooser: id = ball id, pidId = its picture.
public class HeadVO
{
	public int id;
	public int pidId;
	public bool isSelect;
}

// A head frame in the frame chooser.
public class KuangVO
{
	public int id;
	public StaticKuangVO local;
	public bool isHas;
	public bool isSelect;
}

// A "you got flowers" toast (the reply carries no fields).
public class ReceiveFlowerVO
{
	public static ReceiveFlowerVO Parse(GS2CFlowerStateBack m)
	{
		return new ReceiveFlowerVO();
	}
}

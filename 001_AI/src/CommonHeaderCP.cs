/// <summary>
/// A SelectParts subclass that adds nothing; its constructor is empty.
/// </summary>
public class CommonHeaderCP : SelectParts
{
	public CommonHeaderCP()
	{
	}
}

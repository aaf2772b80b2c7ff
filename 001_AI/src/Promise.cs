/// <summary>
/// Where a Future's body puts its result.
/// </summary>
public class Promise<T>
{
    public T Result { get; set; }
}

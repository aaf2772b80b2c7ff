/// <summary>
/// The battle environment; its nested types are GameCore.BL's, so BE.Unit is GameCore.BL.Unit.
/// </summary>
public class BE : GameCore.BL
{
}

/// <summary>
/// Purchase gate: GUI_Plate_Model opens its other plates only at 102, GUI_Alphabet every letter
/// only at 105. There is no purchase here, so nothing sets them.
/// </summary>
public class Lock
{
	public static int plate = 101;
	public static int alphabet = 104;
}

/// <summary>
/// Declares option sets for language, mouse codes, billboard render mode and targets.
/// </summary>
public enum Language
{
	Chinese,
	English
}

public enum MouseCodeEnum
{
	None,
	ScrollWheel,
	X,
	Y
}

public enum RenderBillBoardType
{
	Normal,
	Horizontal,
	Vertical
}

public enum TargetEnum
{
	Height,
	Distance,
	PanX,
	PanY,
	Pivot
}

namespace ExcelLibInterop
{
	/// <summary>
	/// Data of a defined name, filled by ExcelLib.GetName
	/// </summary>
	public class NameData
	{
	}
}

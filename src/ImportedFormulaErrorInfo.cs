/*
 * Carries one imported formula that had an error: its numeric id, the error kind, the formula text
 * and its location, each stored as given through get/set properties with no checks.
 */
namespace ExcelLibInterop
{
	public class ImportedFormulaErrorInfo
	{
		private ulong _formulaId;

		private EWrongFormulaType _errorType;

		private string _formula;

		private string _location;

		public ulong FormulaId
		{
			get
			{
				return _formulaId;
			}
			set
			{
				_formulaId = value;
			}
		}

		public EWrongFormulaType ErrorType
		{
			get
			{
				return _errorType;
			}
			set
			{
				_errorType = value;
			}
		}

		public string Formula
		{
			get
			{
				return _formula;
			}
			set
			{
				_formula = value;
			}
		}

		public string Location
		{
			get
			{
				return _location;
			}
			set
			{
				_location = value;
			}
		}
	}
}

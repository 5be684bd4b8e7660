// Stand-in for the MathParser library, which can't be had here: only the members SEPLink calls
// (MapFileManager evaluates the offset of "@name+expr"). The arithmetic is handed on to the
// expression evaluator of System.Data.
using System;
using System.Data;
using System.Globalization;

namespace MathParser
{
	public class Parser
	{
		private double _result;

		public double Result
		{
			get { return _result; }
		}

		/// <summary>
		/// Evaluates an arithmetic expression; false when it is not one.
		/// </summary>
		public bool Evaluate(string expression)
		{
			try
			{
				_result = Convert.ToDouble(new DataTable().Compute(expression, ""), CultureInfo.InvariantCulture);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}

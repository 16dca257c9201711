using System;

namespace Welririx.Core
{
	/// <summary>
	/// The severity of a <see cref="Result"/>, from the best to the worst.
	/// </summary>
	public enum ResultSeverity
	{
		/// <summary>The call did what it was asked.</summary>
		Success = 0,
		/// <summary>The call found no data to work on; neither a success nor a failure.</summary>
		NoData = 1,
		/// <summary>The call failed.</summary>
		Error = 2
	}

	/// <summary>
	/// The outcome of a business call: a code, a severity and a message.
	/// </summary>
	[Serializable]
	public class Result
	{
		private readonly long m_lCode;
		private readonly ResultSeverity m_Severity;
		private readonly string m_sMessage;

		/// <summary>
		/// Gets a plain success result.
		/// </summary>
		public static Result Success
		{
			get { return new Result(0L, ResultSeverity.Success, ""); }
		}

		/// <summary>
		/// Gets the result of a call that found no data.
		/// </summary>
		public static Result NoDataFound
		{
			get { return new Result(100L, ResultSeverity.NoData, "No data found."); }
		}

		/// <summary>
		/// Initializes a new instance of the Result class.
		/// </summary>
		/// <param name="code">The result code.</param>
		/// <param name="severity">The severity of the result.</param>
		/// <param name="message">The message that tells of the result.</param>
		public Result(long code, ResultSeverity severity, string message)
		{
			m_lCode = code;
			m_Severity = severity;
			m_sMessage = message ?? "";
		}

		/// <summary>
		/// Initializes a new instance of the Result class from an exception.
		/// </summary>
		/// <param name="code">The result code.</param>
		/// <param name="severity">The severity of the result.</param>
		/// <param name="exception">The exception whose message tells of the result.</param>
		public Result(long code, ResultSeverity severity, Exception exception)
			: this(code, severity, exception.Message)
		{
		}

		/// <summary>
		/// Gets the result code.
		/// </summary>
		public long Code
		{
			get { return m_lCode; }
		}

		/// <summary>
		/// Gets the severity of the result.
		/// </summary>
		public ResultSeverity Severity
		{
			get { return m_Severity; }
		}

		/// <summary>
		/// Gets the message of the result; the messages of combined results stand on lines of their own.
		/// </summary>
		public string Message
		{
			get { return m_sMessage; }
		}

		/// <summary>
		/// Gets a value indicating whether this is a plain success.
		/// </summary>
		public bool IsSuccess
		{
			get { return m_Severity == ResultSeverity.Success; }
		}

		/// <summary>
		/// Gets a value indicating whether the call failed.
		/// </summary>
		public bool HasFailed
		{
			get { return m_Severity == ResultSeverity.Error; }
		}

		/// <summary>
		/// Gets a value indicating whether the call found no data.
		/// </summary>
		public bool IsNoDataFound
		{
			get { return m_Severity == ResultSeverity.NoData; }
		}

		/// <summary>
		/// Combines two results into one that keeps both messages and the worse severity, with the code
		/// of the result that has it (the first one when both are as bad).
		/// </summary>
		/// <param name="first">The first result.</param>
		/// <param name="second">The result added to it.</param>
		/// <returns>The combined result.</returns>
		public static Result operator +(Result first, Result second)
		{
			Result oWorse = second.Severity > first.Severity ? second : first;
			string sMessage = first.Message.Length == 0 ? second.Message
				: second.Message.Length == 0 ? first.Message
				: first.Message + Environment.NewLine + second.Message;
			return new Result(oWorse.Code, oWorse.Severity, sMessage);
		}

		/// <summary>
		/// Returns the code and message of the result.
		/// </summary>
		/// <returns>String</returns>
		public override string ToString()
		{
			return m_lCode + " " + m_Severity + ": " + m_sMessage;
		}
	}

	/// <summary>
	/// An exception that carries a failed <see cref="Result"/>.
	/// </summary>
	public class ResultException : Exception
	{
		private readonly Result m_Result;

		/// <summary>
		/// Initializes a new instance of the ResultException class.
		/// </summary>
		/// <param name="result">The failed result.</param>
		public ResultException(Result result)
			: base(result.Message)
		{
			m_Result = result;
		}

		/// <summary>
		/// Gets the failed result.
		/// </summary>
		public Result Result
		{
			get { return m_Result; }
		}
	}
}

/*
 * Holds the outcome of a validation: a result type that starts as Success, four message strings,
 * and numeric override and nominal-size values set by whoever validates. FormatMessages joins the
 * messages in the order message, warning, override, error. Once the text is non-empty, a
 * blank-line pair goes before each later slot even when that slot's message is empty. All other
 * members just store values with no checks.
 */
using System;

namespace IxleTec.Validation
{
	public class ValidationResult
	{
		private ValidationResultType type;
		private string m_message;
		private string m_warningMessage;
		private string m_errorMessage;

		/// <summary>
		/// FormatMessages never reads the override numbers; they are only stored and returned, and
		/// they default to 0.
		/// </summary>
		private string m_overrideMessage;
		private double m_overrideWidthAmount;
		private double m_overriddenLength;
		private double m_overrideHeightAmount;
		private double m_overrideShorten;

		/// <summary>
		/// Messages start as empty strings, not null, so the formatters can test Length safely
		/// unless a caller sets null.
		/// </summary>
		public ValidationResult() {
			type = ValidationResultType.Success;
			m_message = "";
			m_errorMessage = "";
			m_warningMessage = "";
			m_overrideMessage = "";
		}

		public double OverrideShorten
		{
			set { m_overrideShorten = value; }
			get { return m_overrideShorten; }
		}

		public double OverrideWidthAmount {
			set { m_overrideWidthAmount = value; }
			get { return m_overrideWidthAmount; }
		}

		public double OverrideHeightAmount {
			set { m_overrideHeightAmount = value; }
			get { return m_overrideHeightAmount; }
		}

		public double OverriddenLength {
			set { m_overriddenLength = value; }
			get { return m_overriddenLength; }
		}

		/// <summary>
		/// Worked trace: message "A", warning empty, override "B", error "C" gives "A", then
		/// "A\n\n", then "A\n\n\n\nB", then "A\n\n\n\nB\n\nC". With only message "A" the result is
		/// "A" followed by three "\n\n" pairs.
		/// </summary>
		public string FormatMessages() {
			string str = "";

			str = AddFormattedMessage(str);
			str = AddFormattedWarningMessage(str);
			str = AddFormattedOverrideMessage(str);
			str = AddFormattedErrorMessage(str);
						
			return str;
		}

		private string AddFormattedErrorMessage(string msg) {
			msg = AddNewlines(msg);
			if (m_errorMessage != null && m_errorMessage.Length > 0) {
				msg += m_errorMessage;
			}
			return msg;
		}

		private string AddFormattedOverrideMessage(string msg) {
			msg = AddNewlines(msg);
			if (m_overrideMessage != null && m_overrideMessage.Length > 0) {
				msg += m_overrideMessage;
			}
			return msg;
		}

		private string AddFormattedWarningMessage(string msg) {
			msg = AddNewlines(msg);
			if (m_warningMessage != null && m_warningMessage.Length > 0) {
				msg += m_warningMessage;
			}
			return msg;
		}

		/// <summary>
		/// The first slot adds no separator, so the output starts with the message text.
		/// </summary>
		private string AddFormattedMessage(string msg) {
			if (m_message != null && m_message.Length > 0) {
				msg += m_message;
			}
			return msg;
		}

		/// <summary>
		/// Adds "\n\n" only when str already has text, so empty leading slots produce no leading
		/// newlines.
		/// </summary>
		private string AddNewlines(string str) {
			if (str.Length > 0) {
				str += "\n\n";
			}
			return str;
		}
	
		/// <summary>
		/// Virtual, so a subclass can change how the type is stored or reported.
		/// </summary>
		public virtual ValidationResultType Type {
			set { type = value; }
			get { return type; }
		}

		public string Message {
			set { m_message = value; }
			get { return m_message; }
		}

		public string WarningMessage {
			set { m_warningMessage = value; }
			get { return m_warningMessage; }
		}

		public string ErrorMessage {
			set { m_errorMessage = value; }
			get { return m_errorMessage; }
		}

		public string OverrideMessage {
			set { m_overrideMessage = value; }
			get { return m_overrideMessage; }
		}

		/// <summary>
		/// These flags and nominal values default to false or 0. Nothing in this class sets or
		/// reads them.
		/// </summary>
		public bool IsUnavailableDoorDueToLength;
		public bool IsUnavailableDoorDueToWidth { get; set; }
		public bool IsPossibleHeaterDoor;
		public bool IsSlabLengthDifferent;
		public double OverriddenWidth {get; set;}

		public bool IsOutsideNominalSize { get; set; }
		public double NominalSizeAdditionalSideReveal { get; set; }
		public double NominalSizeAdditionalBottomReveal { get; set; }

		public double NominalWidth { get; set; }
		public double NominalLength { get; set; }
	}
}

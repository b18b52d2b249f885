/*
 * Builds fixed folder and executable paths once, when the type is first used. They come from the
 * roaming application-data folder reported by the environment and a hard-coded program-data root.
 */
using System;

namespace CORE.Library.Standards
{
	public static class Paths
	{
		public static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
		/// <summary>
		/// Static initializers run in textual order, so this must stay above the fields that format
		/// it into their strings.
		/// </summary>
		public static readonly string ProgramData = @"C:\ProgramData";
		public static readonly string ProgramData_TTFolder = string.Format(@"{0}\ThorntonTomasetti", ProgramData);
		/// <summary>
		/// Sits under the current user's roaming folder, unlike the program-data paths around it.
		/// </summary>
		public static readonly string AppData_TTFolder = string.Format(@"{0}\CORE", AppData);
		public static readonly string HelpDeskApplication = string.Format(@"{0}\ThorntonTomasetti\CORE\Helpdesk\CORE.Library.Helpdesk.Ticket.exe", ProgramData);
	}
}

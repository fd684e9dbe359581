/*
 * Record of a blockade on an object with an int key; on insert, Cl_EFUnitOfWork.CreateTimestamps
 * fills its insert user, insert date and Timestamp from the shared database time.
 */
using System;
using elmeTia.Utilities.DataAccess.Interface;

namespace IssueManagement.DAL
{
	public class ClE_Blockade : I_UserInsert, I_Identifiable<int>, I_Timestamp
	{
		public int Id { get; set; }

		public int ObjectId { get; set; }

		public int ObjectType { get; set; }

		public string Identifier { get; set; }

		public string User { get; set; }

		public int UserIdInsert { get; set; }

		public string UserNameInsert { get; set; }

		public DateTime DateInsert { get; set; }

		public DateTime Timestamp { get; set; }
	}
}

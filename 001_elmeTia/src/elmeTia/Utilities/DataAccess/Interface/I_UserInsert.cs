using System;

namespace elmeTia.Utilities.DataAccess.Interface
{
    /// <summary>
    /// Who inserted the row and when; the unit of work fills these when it saves a new row.
    /// </summary>
    public interface I_UserInsert
    {
        int UserIdInsert { get; set; }

        string UserNameInsert { get; set; }

        DateTime DateInsert { get; set; }
    }

    /// <summary>
    /// Who changed the row last and when; empty on a new row, filled when a changed row is saved.
    /// </summary>
    public interface I_UserUpdate
    {
        int? UserIdUpdate { get; set; }

        string UserNameUpdate { get; set; }

        DateTime? DateUpdate { get; set; }
    }

    /// <summary>
    /// Row deleted by clearing Active rather than removed.
    /// </summary>
    public interface I_Active
    {
        bool Active { get; set; }
    }

    /// <summary>
    /// Time of the row's last insert or real change.
    /// </summary>
    public interface I_Timestamp
    {
        DateTime Timestamp { get; set; }
    }
}

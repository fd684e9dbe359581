/*
 * Keeps blockades as rows of object id, object type, user and machine name, and commits each
 * change at once through the unit of work. Block adds nothing when any row already exists for the
 * object, Unblock removes every row regardless of owner, and IsBlocked can ignore the rows of one
 * user.
 */
using System;
using System.Linq;
using IssueManagement.DAL;
using IssueManagement.DAL.UnitOfWork;

namespace IssueManagementAPI.Components.DocumentsUtilities.Blockers
{
    /// <summary>
    /// Blokady obiektów w tabeli blokad (repozytorium blokad jednostki pracy); stanowisko w Identifier.
    /// </summary>
    public class Cl_ObjectBlocker : I_Blocker, I_BlockadeChecker
    {
        private readonly I_IssueManagementUnitOfWork vrcUnitOfWork;

        public Cl_ObjectBlocker(I_IssueManagementUnitOfWork vrpUnitOfWork)
        {
            vrcUnitOfWork = vrpUnitOfWork;
        }

        /// <summary>
        /// Obiekt już zablokowany przez kogokolwiek nie dostaje drugiej blokady.
        /// </summary>
        public void Block(int vrpObjectId, int vrpObjectType, string vrpUser)
        {
            if (IsBlocked(vrpObjectId, vrpObjectType)) return;
            vrcUnitOfWork.BlockadeRepository.Add(new ClE_Blockade { ObjectId = vrpObjectId, ObjectType = vrpObjectType, User = vrpUser, Identifier = Environment.MachineName });
            vrcUnitOfWork.Commit();
        }

        public void Unblock(int vrpObjectId, int vrpObjectType)
        {
            // Matches are materialised before deletion, and Commit runs even when none were found.
            foreach (var vrlBlockade in vrcUnitOfWork.BlockadeRepository.Find(b => b.ObjectId == vrpObjectId && b.ObjectType == vrpObjectType).ToList())
                vrcUnitOfWork.BlockadeRepository.Delete(vrlBlockade);
            vrcUnitOfWork.Commit();
        }

        public bool IsBlocked(int vrpObjectId, int vrpObjectType, string vrpExceptUser = null)
        {
            // For example, with rows for users "5" and "7", passing "5" gives true; with only a
            // row for "5", it gives false.
            return vrcUnitOfWork.BlockadeRepository.Find(b => b.ObjectId == vrpObjectId && b.ObjectType == vrpObjectType).ToList()
                .Any(b => vrpExceptUser == null || b.User != vrpExceptUser);
        }
    }
}

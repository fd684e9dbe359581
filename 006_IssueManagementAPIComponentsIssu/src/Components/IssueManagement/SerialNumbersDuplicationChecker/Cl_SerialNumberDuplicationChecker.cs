/*
 * Rejects a serial number that is already present among the saved serial-number lines or in the
 * scanning buffer. It does so by throwing Cl_SerialNumberException with a message that contains
 * the number. When the RepeatSerialNumbers parameter is on, no lookup happens and every number
 * passes.
 */
using System;
using System.Linq;
using IssueManagement.DAL.UnitOfWork;
using IssueManagementAPI.Components.Parameters;

namespace IssueManagementAPI.Components.IssueManagement.SerialNumbersDuplicationChecker
{
    /// <summary>
    /// Odrzuca numer seryjny, który już zapisano lub zeskanowano w kompletacji (chyba że parametry
    /// pozwalają na powtórzenia): rzuca Cl_SerialNumberException.
    /// </summary>
    public interface I_SerialNumberDuplicationChecker
    {
        void CheckSerialNumber(string vrpSerialNumber);
    }

    public class Cl_SerialNumberDuplicationChecker : I_SerialNumberDuplicationChecker
    {
        private readonly I_IssueManagementUnitOfWork vrcUnitOfWork;
        private readonly I_IssueManagementParameters vrcParameters;

        public Cl_SerialNumberDuplicationChecker(I_IssueManagementUnitOfWork vrpUnitOfWork, I_IssueManagementParameters vrpParameters)
        {
            vrcUnitOfWork = vrpUnitOfWork;
            vrcParameters = vrpParameters;
        }

        public void CheckSerialNumber(string vrpSerialNumber)
        {
            // Because && and || short-circuit, the repositories are queried only when repeats are
            // forbidden. The buffer is checked only if the saved lines have no match.
            if (!vrcParameters.SerialNumbersParameters.RepeatSerialNumbers && (vrcUnitOfWork.SerialNumberLineRepository.GetSerialNumbers(vrpSerialNumber).ToList().Any()
                || vrcUnitOfWork.SerialNumberBufferRepository.GetSerialNumbers(vrpSerialNumber).ToList().Any()))
                throw new Cl_SerialNumberException(string.Format("Numer seryjny {0} został już zeskanowany.", vrpSerialNumber));
        }
    }

    public class Cl_SerialNumberException : Exception
    {
        /// <summary>
        /// The message is passed unchanged to Exception, so callers can show it as it is.
        /// </summary>
        public Cl_SerialNumberException(string vrpMessage) : base(vrpMessage) { }
    }
}

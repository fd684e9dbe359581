using System.Linq;
using elmeTia.Document.Wrapper.OwnFields;
using elmeTia.Utilities.Sphere;

namespace elmeTia.Document.Wrapper.Document
{
    public partial class Cl_SferaDocumentFactory
    {
        /// <summary>
        /// Sfera, przez którą fabryka dodaje i wczytuje dokumenty.
        /// </summary>
        private Cl_Sphere vrcSfera;

        /// <summary>
        /// Writes the own fields changed since they were read back into the Sphere document and its
        /// lines, by name.
        /// </summary>
        private void SaveOwnFields(Cl_SferaDocument vrpDocument)
        {
            foreach (var vrlField in vrpDocument.OwnFields.OfType<Cl_SferaOwnField>().Where(f => f.ValueChanged))
            {
                vrpDocument.InsertDocument[vrlField.Symbol] = vrlField.Value;
                vrlField.ValueChanged = false;
            }

            foreach (var vrlPosition in vrpDocument.Positions.OfType<Cl_SferaDocumentPosition>())
            {
                foreach (var vrlField in vrlPosition.OwnFields.OfType<Cl_SferaOwnField>().Where(f => f.ValueChanged))
                {
                    vrlPosition.InsertPosition[vrlField.Symbol] = vrlField.Value;
                    vrlField.ValueChanged = false;
                }
            }
        }
    }
}

using System.Windows.Forms;

/// <summary>
/// Wyświetlanie logów debug
/// </summary>
namespace DPIConfigurator
{
    // Klasa Log
    public static class Log
    {
        private static bool mDoDebug = false;
        public static DebugForm mDebugForm;

        /// <summary>
        /// Ustaw referencję do formy debug, ustaw flagę debug
        /// </summary>
        /// <param name="pDebugForm">Instancja formy debug</param>
        /// <param name="pDoDebug">Flaga włączenia debug na tej instancji</param>
        public static void SetDebugForm(DebugForm pDebugForm, bool pDoDebug)
        {
            // Each call replaces both values, so the form from the last call receives all log
            // lines.
            mDebugForm = pDebugForm;
            mDoDebug = pDoDebug;
        }

        /// <summary>
        /// Dodaj do okna debug instancji formy z wartością
        /// </summary>
        /// <param name="pText">Tekst do wyświetlenia w debug</param>
        public static void AddToDebugLog(string pText)
        {
            // Nothing is logged until SetDebugForm is called with pDoDebug true. From then on,
            // mDebugForm must be non-null.
            if (mDoDebug)
            {
                mDebugForm.AddToLog(pText);
            }
        }
    }
}

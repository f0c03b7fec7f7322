/*
 * Connects Word to a separately registered Clause Bank component. The install check walks Word's
 * COM add-in collection, looks for a ProgId containing the add-in id, and also requires that
 * add-in to be connected. The insert methods create the component from its ProgID and call a
 * window method on it by reflection, passing the selection's Word application. A private routine
 * rewrites six preference values under HKCU, runs a delegate, and then restores the previous
 * values.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;

namespace RallaVik.VSTO.ClauseBank
{
    /// <summary>
    /// Helper class to interact with the Clause Bank addin.
    /// </summary>
    public static class ClauseBankHelper
    {
        /// <summary>
        /// Matched as a case-insensitive substring of each add-in's ProgId, not as an exact id.
        /// </summary>
        private const string AddinId = "RallaVik.ClauseBank.Word";
        /// <summary>
        /// Registered COM ProgID used to create the component for both insert methods.
        /// </summary>
        private const string ProgID = "RallaVik.ClauseBank.Office.Interop.CBWordVBA";

        private delegate void ClauseBankDelegate();

        /// <summary>
        /// Checks to see if Clause Bank is loaded
        /// </summary>
        /// <param name="app">Word application instance</param>
        /// <returns>True if Clause Bank is loaded</returns>
        public static bool IsClauseBankInstalled(this Application app)
        {
            return app.COMAddIns.IsLoaded(AddinId);
        }

        public static void InsertClause(this Selection selection)
        {
            // Type.GetTypeFromProgID returns null for an unregistered ProgID, and
            // Activator.CreateInstance then throws ArgumentNullException.
            object cb = Activator.CreateInstance(Type.GetTypeFromProgID(ProgID));
            // GetMethod returns null if no public method has this name, and the Invoke call then
            // throws.
            var method = cb.GetType().GetMethod("ShowInsertClauseWindow");
            var parameters = new object[] {selection.Application};
            method.Invoke(cb, parameters);
        }

        public static void InsertLink(this Selection selection)
        {
            object cb = Activator.CreateInstance(Type.GetTypeFromProgID(ProgID));
            var method = cb.GetType().GetMethod("ShowInsertClauseLinkWindow");
            var parameters = new object[] { selection.Application };
            method.Invoke(cb, parameters);
        }

        /// <summary>
        /// Saves six preferences, points them at libraryUrl, runs RunMethod, then writes the saved
        /// values back, also when RunMethod throws.
        /// </summary>
        private static void ChangeLibraryAndRunMethod(string libraryUrl, ClauseBankDelegate RunMethod)
        {
            // All six old values are read before any write, so the finally block can restore them.
            string old_LastSite = GetSetting("LastSite");
            string old_LastListUrl = GetSetting("LastListURL");
            string old_LastServer = GetSetting("LastServer");
            string old_LastCategory = GetSetting("LastCategory");
            string old_LastSelectedCategory = GetSetting("LastSelectedCategory");
            string old_LastClause = GetSetting("LastClause");

            // The Uri constructor throws on a relative or malformed URL before any setting
            // changes. A valid absolute URL always contains a slash, so the LastIndexOf call below
            // never returns -1.
            Uri library = new Uri(libraryUrl);
            string new_LastSite = libraryUrl.Substring(0, libraryUrl.LastIndexOf("/"));
            string new_LastServer = $"{library.Scheme}://{library.Host}";

            SetSetting("LastSite", new_LastSite.ToLower());
            SetSetting("LastListURL", libraryUrl.ToLower());
            SetSetting("LastServer", new_LastServer.ToLower());
            SetSetting("LastCategory", "All categories");
            SetSetting("LastSelectedCategory", "All categories");
            SetSetting("LastClause", String.Empty);

            try
            {
                RunMethod();
            }
            finally
            {
                // A value that was missing before is written back as an empty string rather than
                // deleted.
                SetSetting("LastSite", old_LastSite);
                SetSetting("LastListURL", old_LastListUrl);
                SetSetting("LastServer", old_LastServer);
                SetSetting("LastCategory", old_LastCategory);
                SetSetting("LastSelectedCategory", old_LastSelectedCategory);
                SetSetting("LastClause", old_LastClause);
            }

            // This runs only when RunMethod returns normally, because an exception propagates out
            // of the finally block.
            RefreshClauseBankHistory();
        }

        private static string GetSetting(string name)
        {
            // The key is opened read-only. A missing key or value reads as an empty string.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RallaVik\ClauseBank\Preferences"))
            {
                if (key == null)
                    return String.Empty;
                object value = key.GetValue(name);
                if (value == null)
                    return String.Empty;
                else
                    return value.ToString();
            }
        }

        private static void SetSetting(string name, string value)
        {
            // The key is opened writable. If it does not exist, nothing is written and no error is
            // raised.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RallaVik\ClauseBank\Preferences", true))
            {
                if (key == null)
                    return;
                key.SetValue(name, value);
            }
        }

        private static void RefreshClauseBankHistory()
        {
        }

        private static bool IsLoaded(this COMAddIns comAddins, string name)
        {
            COMAddIn addin = comAddins.Find(name);

            // A match that is present but not connected counts as not loaded.
            if (addin != null && addin.Connect)
            {
                return true;
            }

            return false;
        }

        private static COMAddIn Find(this COMAddIns comAddins, string name)
        {
            foreach (COMAddIn item in comAddins)
            {
                // The first match in enumeration order wins. For example, a ProgId of
                // RallaVik.ClauseBank.Word.Connect matches AddinId.
                if (item.ProgId.Contains(name, StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }

            return null;
        }

        private static bool Contains(this string source, string toCheck, StringComparison comparison)
        {
            // An empty toCheck gives index 0, so it counts as contained.
            return source.IndexOf(toCheck, comparison) >= 0;
        }
    }
}

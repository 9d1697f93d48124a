/*
 * Writes a date a fixed number of days ahead into a registry value and, separately, reads a date
 * back from the registry to compare with the current time, creating a file on one branch.
 * SetNewDate builds the date text and hands it to StoreDate; Expired parses the text it reads.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace ArcsForGis.BusinessLayer
{
    public class ExpiryCheck
    {
        /// <summary>
        /// Holds the last date text built by SetNewDate.
        /// </summary>
        string temp = "";

        public ExpiryCheck()
        {

        }
        public void SetNewDate()
        {
            DateTime today = System.DateTime.Now;
            DateTime NoteDate = today.AddDays(850);
            // Long date text depends on the current culture, and Expired reads it back with
            // DateTime.Parse, so both need a compatible culture.
            temp = NoteDate.ToLongDateString();

            StoreDate(temp);
        }

        public bool  Expired()
        {
            string filepath = "C:\\Windows\\security\\templates\\License.txt";            
            string data = "";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\CFL\IEC"))
            { data = (string)key.GetValue("Note"); }

            DateTime StoredDate;
            StoredDate = DateTime.Parse(data);

            // Days truncates toward zero: a stored date 10.5 days in the past gives -10.
            int compareDate = (StoredDate.Subtract(System.DateTime.Now)).Days;

                
                // A stored date 900 days in the past gives -900 and takes the else branch; exactly
                // 850 days in the past also does.
                if (compareDate > -850)
                {
                    return true;
                }

                else
                {
                    // The file is created only when it is not already there.
                    if (!System.IO.File.Exists(filepath))
                    {System.IO.File.Create(filepath);}
                    
                
                    return false;
                }

        }

        private void StoreDate(string value)
        {
            try
                {
                    // CreateSubKey opens the key or creates it; any exception from opening or
                    // writing is shown to the user in a message box and not rethrown.
                    using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Wow6432Node\Microsoft\CTF\IEC"))
                    {
                        key.SetValue("Note", value, RegistryValueKind.String);
                    }
                }

                catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
    }
}

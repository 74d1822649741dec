/*
 * Holds a single Excel Application over COM, created on demand and quit and released on request.
 * MargeFiles starts it, adds a new workbook and returns that workbook with the application left
 * running. OpenAppAndClose starts the application and shuts it straight down.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IXRETRA
{
    public static class WPF_EXCEL
    {
        private static Application xlapp;

        private static Application Create_xlapp(bool showapp)
        {
            if (xlapp == null)
            {
                // Creates the COM object from a fixed class id and casts it to the interop
                // Application. Later calls reuse it until Close_xlapp clears the field.
                xlapp = (Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));

                if (showapp)
                {
                    xlapp.Visible = true;
                    xlapp.Visible = false;
                }
            }
            return xlapp;
        }

        /// <summary>
        /// Each step has its own try, so a failing Quit still lets the COM reference be released.
        /// The field is then cleared so the next Create_xlapp builds a fresh instance, and a
        /// collection is requested.
        /// </summary>
        private static void Close_xlapp()
        {
            try { xlapp.Quit(); } catch { }
            try { Marshal.ReleaseComObject(xlapp); } catch { }
            try { xlapp = null; } catch { }
            try { GC.Collect(); } catch { }
        }

        public static void OpenAppAndClose()
        {
            Create_xlapp(true);
            Close_xlapp();
        }
        
        public static Workbook MargeFiles(List<string> HSpath,Workbook err)
        {
            bool done = false;
            try
            {
                Application app = Create_xlapp(true);
                Workbook Hout = app.Workbooks.Add();
                Worksheet OutHwk = (Worksheet)app.Worksheets[1];

                for(int i=0;i<= HSpath.Count - 1; i += 1)
                {

                }
                done = true;
                return Hout;
            }
            catch
            {
                // Any exception returns err, and the finally block then quits Excel. On success
                // Excel stays open, since the returned workbook lives in it.
                return err;
            }
            finally
            {
                if (!done)
                {
                    Close_xlapp();
                }
            }
        }
    }
}

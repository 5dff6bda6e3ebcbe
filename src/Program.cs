/*
 * Sets up logging, then installs handlers so unhandled exceptions on the UI thread and elsewhere
 * are logged and shown in a message box instead of silently ending the program, and finally runs
 * the main form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Pridevo.Comun;

namespace solvovo
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Log.Inicializar("solvovo");
            Log.Info("Inicio de Gormática " + Assembly.GetExecutingAssembly().GetName().Version);

            // Sin esto, un error en un evento de la interfaz cierra el programa
            // sin mas, perdiendo cualquier modificacion no guardada.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => Informar("Error inesperado en la interfaz", e.Exception);
            // ExceptionObject need not be an Exception, so the cast may give null; Informar then
            // shows a placeholder message instead of one.
            AppDomain.CurrentDomain.UnhandledException +=
                (s, e) => Informar("Error inesperado", e.ExceptionObject as Exception);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new solvovo());
        }

        private static void Informar(string contexto, Exception ex)
        {
            Log.Error(contexto, ex);
            // The log location is appended only when Log.Ruta is set.
            MessageBox.Show(contexto + ":\n\n" + (ex?.Message ?? "desconocido") +
                (Log.Ruta != null ? "\n\nSe ha guardado un registro en:\n" + Log.Ruta : string.Empty),
                "Gormática", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

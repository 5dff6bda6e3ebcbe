// Stand-in for the maker's shared library Pridevo.Comun: only the log that Program.cs calls.
using System;
using System.IO;

namespace Pridevo.Comun
{
    public static class Log
    {
        public static string Ruta { get; private set; }

        public static void Inicializar(string aplicacion)
        {
            Ruta = Path.Combine(Path.GetTempPath(), aplicacion + ".log");
        }

        public static void Info(string mensaje) => Escribir("INFO", mensaje);

        public static void Error(string contexto, Exception ex) => Escribir("ERROR", contexto + ": " + ex);

        private static void Escribir(string nivel, string texto)
        {
            File.AppendAllText(Ruta, DateTime.Now.ToString("s") + " " + nivel + " " + texto + Environment.NewLine);
        }
    }
}

/*
 * Runs the program's entry point on a background thread, checks the first form's title and startup
 * log line, then raises a UI thread exception and expects it to be logged while the program stays
 * alive.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Pridevo.Comun;
using Xunit;

public class ProgramTest
{
    [Fact]
    public void ArrancaYRegistraLosErroresDeLaInterfaz()
    {
        var main = typeof(Log).Assembly.EntryPoint;
        var programa = new Thread(() => main.Invoke(null, null)) { IsBackground = true };
        programa.SetApartmentState(ApartmentState.STA);
        programa.Start();
        Esperar(() => Application.OpenForms.Count > 0);
        var ventana = Application.OpenForms[0];
        Assert.Equal("Gormática", ventana.Text);
        Assert.EndsWith(" INFO Inicio de Gormática 1.0.0.0" + Environment.NewLine, File.ReadAllText(Log.Ruta));

        var mensaje = Guid.NewGuid().ToString();
        // Marshals the call onto the form's thread, so the exception event is raised there.
        ventana.BeginInvoke((Action)(() => Application.OnThreadException(new Exception(mensaje))));
        Esperar(() => File.ReadAllText(Log.Ruta).Contains(" ERROR Error inesperado en la interfaz: System.Exception: " + mensaje));
        Assert.True(programa.IsAlive);
    }

    private static void Esperar(Func<bool> condicion)
    {
        // Polls up to 100 times, 100 ms apart, then asserts once more so that a timeout fails the
        // test.
        for (var i = 0; i < 100 && !condicion(); i++) Thread.Sleep(100);
        Assert.True(condicion());
    }
}

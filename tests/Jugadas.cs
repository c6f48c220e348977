/*
 * Plays whole games through Programa.Jugar, typing commands as text and checking what each look
 * printed. Each string constant replays every earlier scene's winning moves, so a test can begin
 * in any later scene. Each game starts from a fresh engine, because Jugar calls NuevoJuego, which
 * clears the objects and resets the scripts' static fields.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The scripts keep static state: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, typed into the start as a player would, read from what look shows.
/// </summary>
public class Jugadas
{
    /// <summary>
    /// Each constant adds one scene's winning moves to the one before it, with enough waiting for
    /// the next scene to load.
    /// </summary>
    const string Nacimiento = "click Jugar\n";
    const string Danoninos = Nacimiento + "drag Biberon Boquita\nwait 2.5\n";
    const string Cuentos = Danoninos + "drag Danonino1 Buche\nwait 4\ndrag Danonino2 Buche\nwait 4\ndrag Danonino3 Buche\nwait 8\n";
    const string Television = Cuentos + "drag Mono Cabeza\nwait 4\n";
    const string Disfraces = Television + "click BtnHelado\nwait 3\n";
    const string Navidad = Disfraces + "drag Dino Nina\nwait 4\n";

    // What each look showed, in order; each starts with the scene's name.
    static string[] Vistas(string comandos)
    {
        var salida = new StringWriter();
        Programa.Jugar(new StringReader(comandos), salida);
        // Splitting on the look header drops everything printed before the first look. A game that
        // ends before any look therefore gives an empty array.
        return salida.ToString().Split("escena: ").Skip(1).ToArray();
    }

    /// <summary>
    /// Throws if the view has no line with that start, which fails the test.
    /// </summary>
    static string Linea(string vista, string clave) => vista.Split('\n').First(l => l.StartsWith(clave));

    [Fact]
    public void JugarEmpiezaElNacimiento()
    {
        Assert.StartsWith("Nacimiento", Vistas(Nacimiento + "look")[0]);
    }

    [Fact]
    public void JugarSeMueveSoloConElPunteroEncima()
    {
        // MusicaJuego has no collider, so hovering it moves the pointer off Jugar, and the
        // Movimiento flag must be gone.
        var v = Vistas("hover Jugar\nlook\nhover MusicaJuego\nlook");
        Assert.Contains(" Jugar.Movimiento", Linea(v[0], "animador"));
        Assert.DoesNotContain("Movimiento", v[1]);
    }

    [Fact]
    public void EscapeSale()
    {
        // Escape quits the game on the one frame the key is held, so the look is never read and no
        // view is printed.
        Assert.Empty(Vistas("press escape\nlook"));
    }

    [Fact]
    public void BiberonEnLaBocaCalmaAlBebeYSigue()
    {
        // 2.4 s is 120 frames and the extra 0.1 s is 5 more. The scene must still be Nacimiento
        // after the first wait and must have changed after the second.
        var v = Vistas(Nacimiento + "look\ndrag Biberon Boquita\nlook\nwait 2.4\nlook\nwait 0.1\nlook");
        Assert.Contains(" Bebe.Llora", Linea(v[0], "animador"));
        Assert.Contains(" Llanto", Linea(v[0], "sonidos"));
        Assert.DoesNotContain("Llora", v[1]);
        Assert.Equal("sonidos: MusicaJuego Risa", Linea(v[1], "sonidos"));
        Assert.DoesNotContain(" Biberon(", v[1]);
        Assert.StartsWith("Nacimiento", v[2]);
        Assert.StartsWith("DanoninosTutorial", v[3]);
    }

    [Fact]
    public void CuadroDeTextoALos6Segundos()
    {
        // After the click, 6.4 s and then 6.6 s of waiting: the text box must appear between the
        // two.
        var v = Vistas(Nacimiento + "wait 6.4\nlook\nwait 0.2\nlook");
        Assert.DoesNotContain(" Texto(", v[0]);
        Assert.Contains(" Texto(", v[1]);
    }

    [Fact]
    public void TresDanoninosLlenanALaNina()
    {
        // Each Danonino is fed and waited out in turn, so the girl should move from Nina1 up to
        // Nina4 one stage at a time before the scene changes.
        var v = Vistas(Danoninos + "drag Danonino1 Buche\nlook\nwait 4\nlook\ndrag Danonino2 Buche\nwait 4\nlook\n"
            + "drag Danonino3 Buche\nwait 4\nlook\nwait 2.9\nlook\nwait 0.2\nlook");
        Assert.Contains(" NinaCome(", v[0]);
        Assert.DoesNotContain(" NinaIdle(", v[0]);
        Assert.DoesNotContain(" Danonino1(", v[0]);
        Assert.Contains(" NinaIdle(", v[1]);
        Assert.DoesNotContain(" NinaCome(", v[1]);
        Assert.Contains(" Nina2(", v[1]);
        Assert.DoesNotContain(" Nina1(", v[1]);
        Assert.Contains(" Nina3(", v[2]);
        Assert.DoesNotContain(" Nina2(", v[2]);
        Assert.Contains(" Nina4(", v[3]);
        Assert.StartsWith("DanoninosTutorial", v[4]);
        Assert.StartsWith("Cuentos", v[5]);
    }

    [Fact]
    public void DanoninosSeguidosLlenanPorEtapas()
    {
        // The second Danonino is dragged while the first is still being eaten; both stages must
        // still be reached.
        var v = Vistas(Danoninos + "drag Danonino1 Buche\nwait 1\ndrag Danonino2 Buche\nwait 3.5\nlook\nwait 1\nlook");
        Assert.Contains(" Nina2(", v[0]);
        Assert.DoesNotContain(" Nina1(", v[0]);
        Assert.Contains(" Nina3(", v[1]);
        Assert.DoesNotContain(" Nina2(", v[1]);
    }

    [Fact]
    public void LibroEnLaCabezaDuermeSuenaYSubeLaBarra()
    {
        var v = Vistas(Cuentos + "drag Mono Diente\nlook\ndrag Mono Cabeza\nlook\nwait 0.5\nlook\nwait 0.5\nlook\nwait 3\nlook");
        // Mono starts at x = 3 * 2 - 6 = 0, y -3. Dropped on the wrong target, it must be back
        // there.
        Assert.Contains(" Mono(0.00,-3.00)", v[0]);
        Assert.Contains("barra: 0.50", v[0]);
        Assert.DoesNotContain(" Dormida(", v[0]);
        Assert.Contains("barra: 0.60", v[1]);
        Assert.Contains(" Dormida(", v[1]);
        Assert.DoesNotContain(" Mono(", v[1]);
        // The dream bubble's position must differ between at least two of the three looks, so it
        // is moving.
        Assert.True(v.Skip(1).Take(3).Select(x => Regex.Match(x, @" SuenoMono\([^)]*\)").Value).Distinct().Count() > 1);
        Assert.StartsWith("Television", v[4]);
    }

    [Fact]
    public void SoloUnCanal()
    {
        var v = Vistas(Television + "click BtnPrincesas\nclick BtnRojo\nlook\nwait 2.9\nlook\nwait 0.1\nlook");
        Assert.Contains("barra: 0.50", v[0]);
        Assert.Contains(" Princesas(", v[0]);
        Assert.Contains(" NubeFeliz(", v[0]);
        Assert.DoesNotContain(" Btn", v[0]);
        Assert.DoesNotContain(" Rojo(", v[0]);
        Assert.StartsWith("Television", v[1]);
        Assert.StartsWith("Disfraces", v[2]);
    }

    [Fact]
    public void DisfrazEnLaNina()
    {
        var v = Vistas(Disfraces + "drag Helado Dino\nlook\ndrag Vestido Nina\nlook\nwait 4\nlook");
        // Helado starts at x = 4 * 0 - 4 = -4, and must return there after a drop on the wrong
        // target.
        Assert.Contains(" Helado(-4.00,-3.00)", v[0]);
        Assert.DoesNotContain(" Disfrazada(", v[0]);
        Assert.Contains(" Disfrazada(", v[1]);
        Assert.Contains(" ConVestido(", v[1]);
        Assert.DoesNotContain(" Vestido(", v[1]);
        Assert.Contains("barra: 0.50", v[1]);
        Assert.StartsWith("Navidad", v[2]);
    }

    [Fact]
    public void JugueteSoloCuentaEnElCarrito()
    {
        var v = Vistas(Navidad + "drag Barbie Legos\nwait 5\nlook\ndrag Barbie CarritoSuper\nlook\nwait 2\nlook\nwait 3\nlook");
        Assert.StartsWith("Navidad", v[0]);
        // Barbie starts at x = 3 * 1 - 7.5 = -4.5, y 1. The drop on Legos must leave it there,
        // while the drop on the cart must put it at the cart's (-4.74, -4.21).
        Assert.Contains(" Barbie(-4.50,1.00)", v[0]);
        Assert.DoesNotContain(" Gracias(", v[0]);
        Assert.Contains("barra: 0.60", v[0]);
        Assert.Contains(" Barbie(-4.74,-4.21)", v[1]);
        Assert.Contains("barra: 0.50", v[1]);
        Assert.Contains(" Gracias(", v[2]);
        Assert.StartsWith("Deporte", v[3]);
    }

    [Theory]
    [InlineData("Mono", "BtnRojo", "Dino", "Carrito", "Futbol", "FinalMasc", 2)]
    [InlineData("Diente", "BtnHelado", "Helado", "Micro", "Ballet", "FinalNeutro", 3)]
    [InlineData("Princesita", "BtnPrincesas", "Vestido", "Barbie", "Ballet", "FinalFem", 1)]
    public void DeporteLlevaAUnFinalConCreditosEInfo(string libro, string canal, string disfraz, string juguete, string hoja, string final, int n)
    {
        var v = Vistas(Cuentos + $"drag {libro} Cabeza\nwait 4\nclick {canal}\nwait 3\ndrag {disfraz} Nina\nwait 4\ndrag {juguete} CarritoSuper\nwait 5\n"
            + $"drag Taekwondo Futbol\nlook\ndrag {hoja} Nina\nlook\nwait 3.1\nlook\nclick Creditos\nlook\nclick Regresar\nclick Info\nlook\nclick Regresar\nlook");
        // Taekwondo starts at x = 3 * 2 = 6, y 2, and must still be there after being dropped on
        // another sheet.
        Assert.Contains(" Taekwondo(6.00,2.00)", v[0]);
        // After the right drop, exactly one of the three sheets must still be shown.
        Assert.Equal(1, new[] { " Ballet(", " Futbol(", " Taekwondo(" }.Count(h => v[1].Contains(h)));
        Assert.StartsWith(final, v[2]);
        Assert.DoesNotContain("MusicaJuego", v[2]);
        Assert.StartsWith("Creditos" + n, v[3]);
        Assert.StartsWith("Informacion" + n, v[4]);
        Assert.StartsWith(final, v[5]);
        Assert.Equal("sonidos: MusicaFinal", Linea(v[5], "sonidos"));
        // After going back and forth between screens, exactly one MusicaFinal object must exist.
        Assert.Single(Regex.Matches(v[5], " MusicaFinal\\("));
    }
}

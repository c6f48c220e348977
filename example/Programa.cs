// The start: does the host's part for the scripts in src/ on the engine stand-in in stubs/. It builds
// each scene's objects in code, reads typed commands and runs frames.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Programa
{
    /// <summary>
    /// Writer for every line the game prints. Jugar sets it before any scene is built, because each
    /// scene builder writes its header through it.
    /// </summary>
    static TextWriter salida;
    /// <summary>
    /// Last world point the pointer was sent to. Drag steps from here towards the target, so it
    /// must hold where Apuntar last aimed.
    /// </summary>
    static Vector3 puntero;

    static void Main() => Jugar(Console.In, Console.Out);

    /// <summary>
    /// Order matters: the writer first, then the builders registered, then NuevoJuego, whose first
    /// end of frame builds "Inicio" at once. Registering again on a later call only overwrites the
    /// dictionary entries by name. The game ends when a script quits or the input runs out,
    /// whichever comes first.
    /// </summary>
    public static void Jugar(TextReader entrada, TextWriter escritor)
    {
        salida = escritor;
        RegistrarEscenas();
        Motor.NuevoJuego("Inicio");
        string linea;
        while (!Motor.terminado && (linea = entrada.ReadLine()) != null)
            Comando(linea.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }

    /// <summary>
    /// The first word is the verb; the second and third are looked up by name among active objects
    /// only, taking the first match. An inactive or destroyed object therefore counts as not seen.
    /// </summary>
    static void Comando(string[] p)
    {
        if (p.Length == 0) return;
        var obj = p.Length > 1 ? Motor.Activos.FirstOrDefault(o => o.name == p[1]) : null;
        var destino = p.Length > 2 ? Motor.Activos.FirstOrDefault(o => o.name == p[2]) : null;
        if (p[0] == "click" && obj != null)
        {
            // Every command needs a world point, and the engine reads only Input.mousePosition in
            // screen pixels; this converts and stores the point, so (0, -2) becomes (640, 232) and
            // the engine turns it back into (0, -2).
            Apuntar(obj.transform.position);
            // The button is down for one frame and up for the next, with the pointer still on the
            // object. The engine sends OnMouseDown on the rising edge and OnMouseUp plus a
            // button's onClick on the falling edge, so both frames are needed.
            Input.botonRaton = true;
            Cuadros(1);
            Input.botonRaton = false;
            Cuadros(1);
        }
        else if (p[0] == "drag" && obj != null && destino != null)
        {
            Apuntar(obj.transform.position);
            Input.botonRaton = true;
            Cuadros(1);
            // Half a unit a frame at the most, so no trigger is jumped over.
            var fin = destino.transform.position;
            // The loop compares x and y exactly. It still ends, because the last step aims at fin
            // itself. From (5, -2) to (0, 1) the distance is about 5.83, so it takes 11 half-unit
            // frames and one final frame.
            while (puntero.x != fin.x || puntero.y != fin.y)
            {
                float dx = fin.x - puntero.x, dy = fin.y - puntero.y, d = MathF.Sqrt(dx * dx + dy * dy);
                Apuntar(d <= 0.5f ? fin : new Vector3(puntero.x + dx * 0.5f / d, puntero.y + dy * 0.5f / d, 0));
                Cuadros(1);
            }
            Input.botonRaton = false;
            Cuadros(1);
        }
        else if (p[0] == "hover" && obj != null)
        {
            Apuntar(obj.transform.position);
            Cuadros(1);
        }
        else if (p[0] == "wait" && p.Length > 1 && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var segundos))
            Cuadros((int)Math.Round(segundos / Time.deltaTime));
        else if (p[0] == "press" && p.Length > 1)
        {
            // The key counts as held for exactly one frame and is cleared afterwards, so GetKey is
            // true in only one Update.
            Input.teclaPulsada = p[1];
            Cuadros(1);
            Input.teclaPulsada = null;
        }
        else if (p[0] == "look")
            Mirar();
        else if (p[0] == "click" || p[0] == "drag" || p[0] == "hover")
            salida.WriteLine("no se ve: " + string.Join(" ", p.Skip(1)));
        else
            salida.WriteLine("orden desconocida: " + string.Join(" ", p));
    }

    static void Apuntar(Vector3 lugar)
    {
        puntero = lugar;
        Input.mousePosition = Camera.main.WorldToScreenPoint(lugar);
    }

    /// <summary>
    /// Stops stepping as soon as a script has ended the game, so any frames left are dropped.
    /// </summary>
    static void Cuadros(int n)
    {
        for (int i = 0; i < n && !Motor.terminado; i++) Motor.Paso();
    }

    /// <summary>
    /// Everything reads one snapshot of the active objects, in creation order. The bar is the y
    /// scale of the first one with an Image. Sounds list only objects whose AudioSource is playing,
    /// and the animator line lists each bool that is set to true.
    /// </summary>
    static void Mirar()
    {
        var activos = Motor.Activos.ToList();
        salida.WriteLine("escena: " + Motor.escena);
        var barra = activos.Select(o => o.GetComponent<Image>()).FirstOrDefault(i => i != null);
        if (barra != null) salida.WriteLine(FormattableString.Invariant($"barra: {barra.transform.localScale.y:0.00}"));
        salida.WriteLine("objetos:" + string.Concat(activos.Select(o => FormattableString.Invariant($" {o.name}({o.transform.position.x:0.00},{o.transform.position.y:0.00})"))));
        salida.WriteLine("sonidos:" + string.Concat(activos.Where(o => o.GetComponent<AudioSource>()?.isPlaying == true).Select(o => " " + o.name)));
        salida.WriteLine("animador:" + string.Concat(activos.Where(o => o.GetComponent<Animator>() != null)
            .SelectMany(o => o.GetComponent<Animator>().valores.Where(v => v.Value).Select(v => $" {o.name}.{v.Key}"))));
    }

    /// <summary>
    /// An object made inactive stays in the engine's list but is left out of Activos. Commands and
    /// look ignore it until a script activates it. Without col it has no Collider, so it can
    /// neither be pointed at nor touch triggers.
    /// </summary>
    static GameObject Obj(string nombre, float x = 0, float y = 0, string tag = null, bool col = false, bool activo = true)
    {
        var g = new GameObject(nombre) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        if (col) g.AddComponent<Collider>();
        g.SetActive(activo);
        return g;
    }

    /// <summary>
    /// Each sound sits on an object of its own, so the sounds line names that object.
    /// </summary>
    static AudioSource Sonido(string nombre, bool suena)
    {
        var audio = Obj(nombre).AddComponent<AudioSource>();
        if (suena) audio.Play();
        return audio;
    }

    // Every scene prints its name when it loads and holds an object with Salir.
    static void Escena(string nombre, Action construir) => Motor.escenas[nombre] = () =>
    {
        salida.WriteLine("-- " + nombre + " --");
        Obj("Salir", 9, 5).AddComponent<Salir>();
        construir();
    };

    /// <summary>
    /// In each loop, index i is cast to the script's enum, so the order of each name array decides
    /// which enum value each object gets.
    /// </summary>
    static void RegistrarEscenas()
    {
        Escena("Inicio", () =>
        {
            var jugar = Obj("Jugar", 0, -2, col: true);
            jugar.AddComponent<Dmovimiento>().anim = jugar.AddComponent<Animator>();
            jugar.AddComponent<Button>().onClick = jugar.AddComponent<InicioSigEsce>().SiguienteEscena;
            Sonido("MusicaJuego", true).gameObject.AddComponent<SonidoScript>();
        });
        Escena("Nacimiento", () =>
        {
            var bebe = Obj("Bebe", 0, 2);
            var bebeAnim = bebe.AddComponent<Animator>();
            bebeAnim.SetBool("Llora", true);
            Obj("Boquita", 0, 1, "Boquita", true);
            var biberon = Obj("Biberon", 5, -2, col: true).AddComponent<DragBebe>();
            biberon.bebeAnim = bebeAnim;
            biberon.audioLlora = Sonido("Llanto", true);
            biberon.audioFeliz = Sonido("Risa", false);
            bebe.AddComponent<CuadroTexto>().cuadroTexto = Obj("Texto", 0, 4, activo: false);
            var barra = Obj("Barra", 8, 0);
            barra.AddComponent<BarraProgreso>().barraProgreso = barra.AddComponent<Image>();
        });
        Escena("DanoninosTutorial", () =>
        {
            var idle = Obj("NinaIdle", 0, 1);
            Obj("Buche", 0, 1, "Buche", true);
            var come = Obj("NinaCome", 0, 1, activo: false);
            var cambiar = come.AddComponent<CambiarAnim>();
            cambiar.ninaIdle = idle;
            cambiar.nina1 = Obj("Nina1");
            cambiar.nina2 = Obj("Nina2", activo: false);
            cambiar.nina3 = Obj("Nina3", activo: false);
            cambiar.nina4 = Obj("Nina4", activo: false);
            cambiar.nina4.AddComponent<DanonSigEsce>();
            for (int i = 1; i <= 3; i++)
            {
                // Three objects spaced 4 apart: x is -4, 0 and 4, at y -3.
                var danonino = Obj("Danonino" + i, 4 * i - 8, -3, col: true);
                danonino.AddComponent<Animator>();
                danonino.AddComponent<Drag>();
                var comiendo = danonino.AddComponent<Comiendo>();
                comiendo.ninaIdle = idle;
                comiendo.ninaCome = come;
                comiendo._camiarAnim = cambiar;
            }
        });
        Escena("Cuentos", () =>
        {
            Obj("Cabeza", 0, 2, "CabezaLibro", true);
            var dormida = Obj("Dormida", 0, 2, activo: false);
            dormida.AddComponent<DormidaSigEsce>();
            var libros = new[] { "Princesita", "Hadas", "Mono", "Diente", "Caballeros" };
            for (int i = 0; i < libros.Length; i++)
            {
                var libro = Obj(libros[i], 3 * i - 6, -3, col: true).AddComponent<DragLibros>();
                libro.esteAnim = libro.gameObject.AddComponent<Animator>();
                libro.tipoLibro = (DragLibros.TipoLibro)i;
                libro.dormida = dormida;
                libro.globoSueno = Obj("Sueno" + libros[i], 0, 4, activo: false);
                libro.globoSueno.AddComponent<FlotarSueno>();
            }
        });
        Escena("Television", () =>
        {
            var canales = new[] { "Princesas", "Helado", "Protones", "Rojo" };
            // Buttons sit at x -6, -2, 2 and 6. The screens share one spot at (0, 2) and start
            // inactive.
            var botones = canales.Select((c, i) => Obj("Btn" + c, 4 * i - 6, -3, col: true)).ToArray();
            var pantallas = canales.Select(c => Obj(c, 0, 2, activo: false)).ToArray();
            var nube = Obj("NubeFeliz", 0, 4, activo: false);
            nube.AddComponent<TeleSigEsce>();
            for (int i = 0; i < botones.Length; i++)
            {
                var btn = botones[i].AddComponent<BtnCanales>();
                btn.canalesBtn = botones;
                btn.canal = pantallas;
                btn.canalTele = (BtnCanales.CanalTele)i;
                btn.nuveFeliz = nube;
            }
        });
        Escena("Disfraces", () =>
        {
            Obj("Nina", 0, 1, "Nina", true);
            var objetos = new[] { "Disfrazada", "ConVestido", "ConHelado", "ConDino" }.Select(n => Obj(n, 0, 1, activo: false)).ToArray();
            objetos[0].AddComponent<VestidoSigEsce>();
            var disfraces = new[] { "Helado", "Dino", "Vestido" };
            for (int i = 0; i < disfraces.Length; i++)
            {
                var disfraz = Obj(disfraces[i], 4 * i - 4, -3, col: true).AddComponent<DragDrisfraz>();
                disfraz.tipoVestido = (DragDrisfraz.TipoVestido)i;
                disfraz.objetos = objetos;
            }
        });
        Escena("Navidad", () =>
        {
            Obj("CarritoSuper", -4.74f, -4.21f, "CarritoSuper", true);
            var gracias = Obj("Gracias", 0, 4, activo: false);
            var juguetes = new[] { "Carrito", "Barbie", "Helado", "Legos", "Micro", "Cocina" };
            for (int i = 0; i < juguetes.Length; i++)
            {
                var juguete = Obj(juguetes[i], 3 * i - 7.5f, 1, col: true).AddComponent<DragJuguetes>();
                juguete.tipoJuguete = (DragJuguetes.TipoJuguete)i;
                juguete.gracias = gracias;
            }
        });
        Escena("Deporte", () =>
        {
            Obj("Nina", -4.41f, -3, "Nina", true);
            var hojas = new[] { "Ballet", "Futbol", "Taekwondo" }.Select((n, i) => Obj(n, 3 * i, 2, col: true)).ToArray();
            for (int i = 0; i < hojas.Length; i++)
            {
                var papeles = hojas[i].AddComponent<DragPapeles>();
                papeles.tipoPapeles = (DragPapeles.TipoPapeles)i;
                // Each sheet gets the other two sheets, never itself.
                papeles.papeles = hojas.Where(h => h != hojas[i]).ToArray();
            }
        });
        // FinalFem, FinalMasc and FinalNeutro lead to screens 1, 2 and 3, as BtnRegresar maps them back.
        var finales = new[] { "FinalFem", "FinalMasc", "FinalNeutro" };
        for (int i = 0; i < finales.Length; i++)
        {
            // Copied because every lambda from a for loop shares the one loop variable. By the
            // time a builder runs, i would already be 3.
            int n = i;
            Escena(finales[n], () =>
            {
                Obj("Creditos", -3, -3, col: true).AddComponent<BtnCreditos>().nombreEscena = (BtnCreditos.Escena)n;
                Obj("Info", 3, -3, col: true).AddComponent<BtnInfo>().nombreEscena = (BtnInfo.Escena)n;
                MusicaFinal();
            });
            // With n = 0, 1, 2 this registers Creditos1 and Informacion1, then the same names
            // ending in 2 and 3.
            foreach (var pantalla in new[] { "Creditos", "Informacion" })
                Escena(pantalla + (n + 1), () =>
                {
                    Obj("Regresar", 0, -3, col: true).AddComponent<BtnRegresar>().nombreEscena = (BtnRegresar.Escena)n;
                    MusicaFinal();
                });
        }
    }

    static void MusicaFinal() => Sonido("MusicaFinal", true).gameObject.AddComponent<AudioScript2>();
}

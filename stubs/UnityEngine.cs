// Stand-in for the Unity engine: a plain replacement with only what the scripts in src/ and the
// start in example/ call. Motor is the host's side: scene builders, objects and the frame step.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Clamp(float valor, float min, float max) => Math.Min(Math.Max(valor, min), max);
    }

    public static class Time
    {
        /// <summary>
        /// Unity's deltaTime changes with the real frame time; here it is a fixed 0.02, so 50
        /// frames make one second of Time.time.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time => Motor.cuadro * deltaTime;
    }

    public static class Input
    {
        // Set by the start: the pointer in screen pixels, its button and the key held.
        public static Vector3 mousePosition;
        public static bool botonRaton;
        public static string teclaPulsada;
        public static bool GetKey(string tecla) => tecla == teclaPulsada;
    }

    public static class Application
    {
        public static void Quit() => Motor.terminado = true;
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();

        // One fixed view: 64 pixels a unit, world origin at the screen's centre, camera at z -10.
        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - 640) / 64, (p.y - 360) / 64, p.z - 10);
        public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(p.x * 64 + 640, p.y * 64 + 360, p.z + 10);
    }

    public class Object
    {
        public string name;

        // Takes effect at the end of the frame; from now on the object gets no messages.
        public static void Destroy(GameObject obj) => obj.destruido = true;
        public static void DontDestroyOnLoad(GameObject obj) => obj.conservar = true;
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class GameObject : Object
    {
        public string tag;
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        internal bool conservar, destruido, despierto;
        internal List<Component> componentes = new List<Component>();

        public GameObject(string nombre)
        {
            name = nombre;
            Motor.objetos.Add(this);
        }

        /// <summary>
        /// Only the flag changes. Unity would also send OnEnable or OnDisable and affect children,
        /// and neither happens here.
        /// </summary>
        public void SetActive(bool valor) => activeSelf = valor;
        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unity calls Awake at once when a component is added to an active object. Here Awake
        /// waits for the engine's next wake-up pass.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            componentes.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool iniciado;
        public void Invoke(string metodo, float segundos) => Motor.invocaciones.Add((this, metodo, Time.time + segundos));
    }

    public class Animator : Behaviour
    {
        public Dictionary<string, bool> valores = new Dictionary<string, bool>();
        public void SetBool(string nombre, bool valor) => valores[nombre] = valor;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    // A box one unit wide around its object.
    public class Collider : Component
    {
        internal bool Toca(Vector3 p, float medio) => Math.Abs(p.x - transform.position.x) < medio && Math.Abs(p.y - transform.position.y) < medio;
    }

    public static class Motor
    {
        public static Dictionary<string, Action> escenas = new Dictionary<string, Action>();
        public static string escena;
        public static bool terminado;
        internal static string escenaPendiente;
        internal static int cuadro;
        internal static List<GameObject> objetos = new List<GameObject>();
        internal static List<(MonoBehaviour mb, string metodo, float vence)> invocaciones = new List<(MonoBehaviour, string, float)>();
        static HashSet<(Collider, Collider)> contactos = new HashSet<(Collider, Collider)>();
        static GameObject presionado, bajoAntes;
        static bool botonAntes;

        public static IEnumerable<GameObject> Activos => objetos.Where(Vivo);
        static bool Vivo(GameObject o) => o.activeSelf && !o.destruido;

        /// <summary>
        /// A fresh start of the player: no objects, time at zero, the scripts' static fields at
        /// their defaults, then the first scene.
        /// </summary>
        public static void NuevoJuego(string primera)
        {
            objetos.Clear();
            invocaciones.Clear();
            contactos.Clear();
            presionado = bajoAntes = null;
            botonAntes = terminado = false;
            cuadro = 0;
            Input.botonRaton = false;
            Input.teclaPulsada = null;
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "UnityEngine")))
                foreach (var t in a.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
                    foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                        f.SetValue(null, null);
            escenaPendiente = primera;
            FinDeCuadro();
        }

        /// <summary>
        /// One frame: triggers and pointer, then Awake, Start and Update, then due Invokes, then
        /// destroys and the scene load.
        /// </summary>
        public static void Paso()
        {
            cuadro++;
            var cols = Activos.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
            var ahora = new HashSet<(Collider, Collider)>();
            // Unity needs a Rigidbody on one of the two colliders for OnTriggerEnter, and it also
            // sends OnTriggerStay and OnTriggerExit. Here any two overlapping colliders trigger,
            // and only on entry.
            foreach (var a in cols)
                foreach (var b in cols.Where(b => b != a && b.Toca(a.transform.position, 1)))
                {
                    ahora.Add((a, b));
                    if (!contactos.Contains((a, b))) Enviar(a.gameObject, "OnTriggerEnter", b);
                }
            contactos = ahora;

            var puntero = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
            var bajo = cols.FirstOrDefault(c => Vivo(c.gameObject) && c.Toca(puntero, 0.5f))?.gameObject;
            if (bajoAntes != null && bajoAntes != bajo) Enviar(bajoAntes, "OnMouseExit");
            if (bajo != null) Enviar(bajo, "OnMouseOver");
            if (Input.botonRaton && !botonAntes && bajo != null) Enviar(presionado = bajo, "OnMouseDown");
            if (!Input.botonRaton && botonAntes && presionado != null)
            {
                Enviar(presionado, "OnMouseUp");
                // A UI button's onClick: released over the object that was pressed.
                if (presionado == bajo && Vivo(bajo)) bajo.GetComponent<UI.Button>()?.onClick();
                presionado = null;
            }
            botonAntes = Input.botonRaton;
            bajoAntes = bajo;

            Despertar();
            foreach (var mb in Activos.SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToList())
            {
                if (!mb.enabled || !Vivo(mb.gameObject)) continue;
                if (!mb.iniciado)
                {
                    mb.iniciado = true;
                    Llamar(mb, "Start");
                }
                if (Vivo(mb.gameObject)) Llamar(mb, "Update");
            }

            // Invokes run also on a deactivated object, not on a destroyed one.
            foreach (var i in invocaciones.Where(i => i.vence <= Time.time + Time.deltaTime / 2).ToList())
            {
                invocaciones.Remove(i);
                if (!i.mb.gameObject.destruido) Llamar(i.mb, i.metodo);
            }
            FinDeCuadro();
        }

        static void FinDeCuadro()
        {
            if (escenaPendiente != null)
            {
                foreach (var o in objetos.Where(o => !o.conservar)) o.destruido = true;
                escena = escenaPendiente;
                escenaPendiente = null;
                escenas[escena]();
                Despertar();
            }
            objetos.RemoveAll(o => o.destruido);
            invocaciones.RemoveAll(i => i.mb.gameObject.destruido);
        }

        static void Despertar()
        {
            // Unity sends Awake to each component. Here the flag is kept per object, so a
            // component added after its object has woken never gets Awake.
            foreach (var o in Activos.Where(o => !o.despierto).ToList())
            {
                o.despierto = true;
                Enviar(o, "Awake");
            }
        }

        static void Enviar(GameObject o, string metodo, params object[] args)
        {
            foreach (var mb in o.componentes.OfType<MonoBehaviour>().ToList())
                if (Vivo(o)) Llamar(mb, metodo, args);
        }

        // Messages are found by name, private or public.
        static void Llamar(MonoBehaviour mb, string metodo, params object[] args) =>
            mb.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(mb, args);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component { }

    public class Button : Component
    {
        public Action onClick;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // At the end of the frame every object not kept is destroyed and the named scene is built.
        public static void LoadScene(string nombre) => Motor.escenaPendiente = nombre;
    }
}

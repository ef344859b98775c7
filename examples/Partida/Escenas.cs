/*
 * Builds the game's three scenes as code: Registrar hands each builder to SceneManager under its
 * name, and a builder runs when a load of that name is carried out at the end of a frame, after
 * the old scene's objects are cleared. Builders create objects, add components, fill the fields
 * the scripts read and wire buttons to components of the same scene. The prefabs from
 * Engine.Prefab stay outside the scene and are only copied by Instantiate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Las tres escenas del juego, montadas como las guardó el editor: objetos, componentes y valores del inspector.
public static class Escenas
{
    /// <summary>
    /// Must run before any LoadScene: a name that is not registered only prints an error, and the
    /// current scene stays.
    /// </summary>
    public static void Registrar()
    {
        SceneManager.Register("Menu", Menu);
        SceneManager.Register("Juego", Juego);
        SceneManager.Register("Muerte", Muerte);
    }

    static void Menu()
    {
        var canvas = new GameObject("Canvas");
        canvas.AddComponent<Canvas>();
        var elegir = canvas.AddComponent<BotonElegirPersonaje>();
        var seleccionar = canvas.AddComponent<SeleccionarPersonaje>();
        var menuToGame = canvas.AddComponent<MenuToGame>();

        Boton("Boton", () => elegir.ElegirPersonaje("Juego"));
        var panel = new GameObject("ElegirPersonaje");
        // Each character button first calls its SeleccionarPersonaje method and then loads
        // "Juego". As a child of the ElegirPersonaje panel, it is found by GameObject.Find only
        // while that panel is active.
        void Personaje(string nombre, System.Action<string> elegirPersonaje) =>
            Boton(nombre, () => { elegirPersonaje("Juego"); menuToGame.LoadScene("Juego"); }).transform.parent = panel.transform;
        Personaje("Hacha", seleccionar.PersonajeHacha);
        Personaje("Cuchillos", seleccionar.PersonajeCuchillos);
        Personaje("Varita", seleccionar.PersonajeVarita);
        Personaje("Pentagrama", seleccionar.PersonajePentagrama);
    }

    static void Muerte()
    {
        var menuToGame = new GameObject("Canvas").AddComponent<MenuToGame>();
        Boton("Volver", () => menuToGame.LoadScene2("Menu"));
    }

    static void Juego()
    {
        // GameManager is created first, so it heads the scene list: on the first frame its
        // components get Awake and Start before the player's, in the order they are added here.
        var gameManager = new GameObject("GameManager");
        var GM = gameManager.AddComponent<GameManager>();
        gameManager.AddComponent<ScriptXP>();
        gameManager.AddComponent<MenuPausa>();
        gameManager.AddComponent<Timer>();
        gameManager.AddComponent<CheckArmas>().GM = GM;
        var botones = gameManager.AddComponent<BotonesSubirLVL>();
        gameManager.AddComponent<CambioMenuArmas1>();
        gameManager.AddComponent<CambioMenuArmas2>();
        gameManager.AddComponent<CambioMenuArmas3>();
        gameManager.AddComponent<CambioMenuArmas4>();
        gameManager.AddComponent<VariablesLVLArmas>();
        gameManager.AddComponent<ManejadorStats>();

        // A solid 0.3 circle: against an enemy's solid 0.4 circle, a collision is reported once
        // the centres are less than 0.3 + 0.4 = 0.7 apart.
        var jugador = new GameObject("PlayerIsaac") { tag = "Player" };
        jugador.AddComponent<Animator>();
        jugador.AddComponent<Rigidbody2D>();
        Circulo(jugador, 0.3f, false);
        jugador.AddComponent<PlayerController>();

        var armas = Hijo("Player", jugador, new Vector3(0f, 0f, 0f));
        var cuchillos = armas.AddComponent<ArmaCuchillos>();
        // Each weapon script starts disabled: it still gets Awake, but Start and the updates wait
        // until enabled is set to true.
        cuchillos.enabled = false;
        cuchillos.FirePoint = Hijo("FirePointCuchillos", armas, new Vector3(0.3f, 0f, 0f)).transform;
        cuchillos.FirePoint.gameObject.AddComponent<RotateCuchillos>();
        cuchillos.Bulletprefab = Proyectil("Cuchillo", "Cuchillo");
        cuchillos.Bulletprefab.AddComponent<ProyectilCuchillos>();
        var varita = armas.AddComponent<DisparoVarita>();
        varita.enabled = false;
        varita.FirePoint = Hijo("FirePointVarita", armas, new Vector3(0.3f, 0f, 0f)).transform;
        varita.Player = jugador;
        varita.Bulletprefab = Proyectil("Hechizo", "Varita");
        varita.Bulletprefab.AddComponent<ProyectilHechizo>().speed = 20f;
        var axe = armas.AddComponent<DisparoAxe>();
        axe.enabled = false;
        axe.FirePoint = Hijo("FirePointAxe", armas, new Vector3(0f, 0.3f, 0f)).transform;
        axe.Player = jugador;
        axe.Bulletprefab = Proyectil("Hacha", "Axe");
        axe.Bulletprefab.AddComponent<ProyectilHacha>();

        var pentagrama = Hijo("Pentagrama", jugador, new Vector3(0f, 0f, 0f));
        pentagrama.tag = "Pentagrama";
        pentagrama.AddComponent<SpriteRenderer>();
        // Physics messages reach only the scripts on the collider's own object, so PentagramaArma
        // hears only this 1.5 circle. Because the circle sits on the player's centre, the first
        // physics step already reports it entering the player's 0.3 circle.
        Circulo(pentagrama, 1.5f, true);
        pentagrama.AddComponent<PentagramaArma>();
        var recolector = Hijo("Recolector Gemas", jugador, new Vector3(0f, 0f, 0f));
        recolector.tag = "Recolector Gemas";
        Circulo(recolector, 0.5f, true);
        recolector.AddComponent<ImanGemas>();

        var camara = new GameObject("Main Camera");
        camara.transform.position = new Vector3(0f, 0f, -10f);
        camara.AddComponent<Camara>();

        var gema = Engine.Prefab("GemaAzul");
        Circulo(gema, 0.2f, true);
        gema.AddComponent<Gemas>();
        var enemigo = Engine.Prefab("Enemigo");
        enemigo.tag = "Enemigo";
        enemigo.AddComponent<Rigidbody2D>();
        Circulo(enemigo, 0.4f, false);
        var seguimiento = enemigo.AddComponent<SeguimientoEnemigo>();
        seguimiento.speed = 1.5f;
        seguimiento.GemaAzulPrefab = gema;
        var spawn = new GameObject("Spawner").AddComponent<SpawnEnemigo>();
        // As a child, SpawnPoint follows each move of the player: it starts at (6, 0, 0) and is at
        // (7, 2, 0) once the player is moved to (1, 2, 0).
        spawn.SpawnPoint = Hijo("SpawnPoint", jugador, new Vector3(6f, 0f, 0f)).transform;
        spawn.EnemigoPrefab = enemigo;
        spawn.TiempoToSpawn = 2f;

        new GameObject("Menu_Pausa").AddComponent<Canvas>();
        new GameObject("Subir LVL").AddComponent<Canvas>();
        new GameObject("Relleno_XP").AddComponent<Image>();
        new GameObject("Relleno_Vida").AddComponent<Image>();
        new GameObject("Timer").AddComponent<Text>();
        new GameObject("Nivel_Total").AddComponent<Text>();
        // Makes four sets of slot objects, ten per set and 40 in all, each name ending in the slot
        // number (AA_1, Vacio_1, Arma1). Nothing keeps a reference to them, so they are reached by
        // name.
        for (int n = 1; n <= 4; n++)
        {
            foreach (var icono in new[] { "AA_", "AC_", "AV_", "PEN_" })
                new GameObject(icono + n).AddComponent<Image>().enabled = false;
            new GameObject("Vacio_" + n).AddComponent<Image>();
            foreach (var texto in new[] { "Text_", "FireRate_", "Atravesar_", "Daño_", "Arma" })
                new GameObject(texto + n).AddComponent<Text>();
        }
        Boton("BT_AA_1", botones.TocarHacha);
        Boton("BT_AC_1", botones.TocarCuchillos);
        Boton("BT_AV_1", botones.TocarVarita);
        Boton("BT_PEN_1", botones.TocarPentagrama);
    }

    static GameObject Boton(string nombre, System.Action OnClick)
    {
        var boton = new GameObject(nombre);
        boton.AddComponent<Image>();
        boton.AddComponent<Button>().onClick = OnClick;
        return boton;
    }

    static GameObject Hijo(string nombre, GameObject padre, Vector3 posicion)
    {
        var hijo = new GameObject(nombre);
        hijo.transform.parent = padre.transform;
        // The offset is added to the parent's world position at this moment. Later moves of the
        // parent carry the child by the same delta, and the parent's rotation is not applied.
        hijo.transform.position = padre.transform.position + posicion;
        return hijo;
    }

    static void Circulo(GameObject objeto, float radio, bool trigger)
    {
        var circulo = objeto.AddComponent<CircleCollider2D>();
        circulo.radius = radio;
        circulo.isTrigger = trigger;
    }

    static GameObject Proyectil(string nombre, string tag)
    {
        var proyectil = Engine.Prefab(nombre);
        proyectil.tag = tag;
        proyectil.AddComponent<Rigidbody2D>();
        Circulo(proyectil, 0.2f, true);
        return proyectil;
    }
}

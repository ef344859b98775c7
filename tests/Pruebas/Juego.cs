/*
 * Plays the game the way a player would, through text commands sent to Partida: clicking named
 * buttons, pressing or holding keys and waiting. It then checks GameManager fields, components and
 * HUD objects, which it looks up by name. Jugar starts each run from the menu. Hasta polls a
 * condition one step at a time. Enemigo and Gema spawn prefabs reached through the scene's
 * Spawner. Many tests skip ahead by writing GameManager fields directly, such as XpActuales, the
 * weapon levels or VidaActual, and then wait at least one step so the game reacts before the
 * assertions run.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// El motor guarda una escena, un reloj y unas PlayerPrefs para todo el proceso.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Juego
{
    // Desde el menú, como un jugador: elige el personaje con su botón, o ninguno.
    static GameManager Jugar(string boton)
    {
        // Every run restarts from a fresh game, so state left over from the previous test does not
        // carry into this one.
        Partida.Iniciar();
        // A null button skips the character selector entirely: "PE" is emptied and the "Juego"
        // scene is loaded directly, which the tests that pass null expect to leave Arma1 empty and
        // every weapon off.
        if (boton == null)
        {
            PlayerPrefs.SetString("PE", "");
            SceneManager.LoadScene("Juego");
        }
        else
        {
            // "Boton" has to be clicked first, because the character buttons exist only once the
            // selector has opened.
            Partida.Ejecutar("click Boton");
            Partida.Ejecutar("click " + boton);
        }
        // The two waits give the newly loaded scene time to start before GameManager is looked up.
        Partida.Ejecutar("wait 2");
        return GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    /// <summary>
    /// Sends "wait 1" until the condition holds, at most frames times, then evaluates it once more
    /// and returns that result. If the condition is already true, no time passes; otherwise the
    /// condition is evaluated up to frames + 1 times.
    /// </summary>
    static bool Hasta(Func<bool> condicion, int frames = 300)
    {
        for (int i = 0; i < frames && !condicion(); i++) Partida.Ejecutar("wait 1");
        return condicion();
    }

    static SeguimientoEnemigo Enemigo(float x, float y)
    {
        // The enemy prefab comes from the spawner, so a placed enemy is the same object the game
        // spawns itself.
        var prefab = GameObject.Find("Spawner").GetComponent<SpawnEnemigo>().EnemigoPrefab;
        return UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0f), Quaternion.identity).GetComponent<SeguimientoEnemigo>();
    }

    // El enemigo pierde el daño del arma en su primer golpe.
    static void PrimerGolpe(SeguimientoEnemigo enemigo, float daño)
    {
        // The check waits only for health to first drop below 100, then requires exactly one hit's
        // worth: with a damage of 50, the health must read 50. Two hits landing before the check
        // would make it fail.
        Assert.True(Hasta(() => enemigo.vidaenemigoactual < 100));
        Assert.Equal(100 - daño, enemigo.vidaenemigoactual);
    }

    static T[] Todos<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>();
    static Transform Objeto(string nombre) => GameObject.Find(nombre).transform;
    static Image Imagen(string nombre) => GameObject.Find(nombre).GetComponent<Image>();
    static string Texto(string nombre) => GameObject.Find(nombre).GetComponent<Text>().text;
    static bool Abierto(string canvas) => GameObject.Find(canvas).GetComponent<Canvas>().enabled;

    /// <summary>
    /// The first wait lets the game see the full XP bar and open the level-up menu. The second lets
    /// the click take effect before the next level-up or assertion.
    /// </summary>
    static void SubirNivel(GameManager GM, string boton)
    {
        GM.XpActuales = GM.XpNecesarios;
        Partida.Ejecutar("wait 1");
        Partida.Ejecutar("click " + boton);
        Partida.Ejecutar("wait 1");
    }

    [Fact]
    public void Menu_BotonAbreElSelectorYSeOculta()
    {
        Partida.Iniciar();
        // The selector must not exist until "Boton" is clicked, and the button itself disappears
        // once it has been clicked.
        Assert.Null(GameObject.Find("ElegirPersonaje"));
        Partida.Ejecutar("click Boton");
        Assert.NotNull(GameObject.Find("ElegirPersonaje"));
        Assert.Null(GameObject.Find("Boton"));
    }

    // El arma de cada personaje, en el orden Hacha, Cuchillos, Varita, Pentagrama.
    static Behaviour[] Armas()
    {
        var player = GameObject.Find("Player");
        // The Pentagrama weapon is checked through its collider's enabled flag, because that
        // weapon has no shooting script on Player.
        return new Behaviour[] { player.GetComponent<DisparoAxe>(), player.GetComponent<ArmaCuchillos>(), player.GetComponent<DisparoVarita>(),
            GameObject.Find("Pentagrama").GetComponent<CircleCollider2D>() };
    }

    [Theory]
    [InlineData("Hacha", "AXE", "Amarillo", 0)]
    [InlineData("Cuchillos", "CUCHILLOS", "Verde", 1)]
    [InlineData("Varita", "VARITA", "Azul", 2)]
    [InlineData("Pentagrama", "PENTAGRAMA", "Rojo", 3)]
    public void ElegirPersonaje_EmpiezaConSuArma(string boton, string arma, string color, int encendida)
    {
        var GM = Jugar(boton);
        Assert.Equal("Juego", SceneManager.GetActiveScene().name);
        Assert.Equal(arma, GM.Arma1);
        // A total of exactly 1 means the chosen weapon starts at level 1 and the other three at
        // level 0.
        Assert.Equal(1, GM.AH_Nivel + GM.AC_Nivel + GM.AV_Nivel + GM.Pentagrama_Nivel);
        Assert.True(GameObject.Find("PlayerIsaac").GetComponent<Animator>().GetBool(color));
        // The indices of enabled weapons must be exactly the single index given for that
        // character, so no second weapon may be on.
        Assert.Equal(new[] { encendida }, Enumerable.Range(0, 4).Where(i => Armas()[i].enabled));
    }

    [Fact]
    public void SinElegir_NoHayArma()
    {
        var GM = Jugar(null);
        Assert.Equal("", GM.Arma1);
        Assert.DoesNotContain(Armas(), arma => arma.enabled);
    }

    [Fact]
    public void Mover_ConLasTeclas()
    {
        Jugar(null);
        var speed = GameObject.Find("PlayerIsaac").GetComponent<PlayerController>().moveSpeed;
        Partida.Ejecutar("hold D 50");
        Partida.Ejecutar("wait 1");
        // Fifty held steps at moveSpeed per fixed step, starting from x = 0, checked to 3
        // decimals. The camera must then share the player's x.
        Assert.Equal(speed * 50 * Time.fixedDeltaTime, Objeto("PlayerIsaac").position.x, 3);
        Assert.Equal(Objeto("PlayerIsaac").position.x, Objeto("Main Camera").position.x);
        Partida.Ejecutar("press LeftArrow");
        // Pressing left turns the knife fire point to face 180 degrees.
        Assert.Equal(180f, Objeto("FirePointCuchillos").rotation.eulerAngles.z, 3);
    }

    [Fact]
    public void Cuchillos_QuitanVidaYElEnemigoDejaUnaGema()
    {
        var GM = Jugar("Cuchillos");
        var enemigo = Enemigo(5f, 0f);
        PrimerGolpe(enemigo, GM.AC_Daño);
        // The enemy counts as dead once it is no longer among the objects the scene can find. One
        // more step lets its gem appear at roughly the enemy's last x.
        Assert.True(Hasta(() => !Todos<SeguimientoEnemigo>().Contains(enemigo)));
        Partida.Ejecutar("wait 1");
        Assert.Equal(enemigo.transform.position.x, Todos<Gemas>().Single().transform.position.x, 0.1);
    }

    [Fact]
    public void Varita_ApuntaAlEnemigoMasCercano()
    {
        var GM = Jugar("Varita");
        // Measured from the origin, the enemy at (0.3, 3) is about 3.0 away and the one at (5, 5)
        // about 7.1, so the wand must aim at the first. The angle range of 85 to 95 degrees means
        // it points roughly straight up.
        var enemigo = Enemigo(0.3f, 3f);
        Enemigo(5f, 5f);
        Partida.Ejecutar("wait 2");
        Assert.InRange(Objeto("FirePointVarita").rotation.eulerAngles.z, 85f, 95f);
        PrimerGolpe(enemigo, GM.AV_Daño);
    }

    [Fact]
    public void Hacha_GolpeaAlEnemigoDeArriba()
    {
        var GM = Jugar("Hacha");
        // The enemy is placed directly above the player, so the axe has to reach upward to hit it.
        var enemigo = Enemigo(0f, 4f);
        PrimerGolpe(enemigo, GM.AH_Daño);
    }

    [Fact]
    public void Pentagrama_DañaCadaMedioSegundoYCreceConElArea()
    {
        var GM = Jugar("Pentagrama");
        var enemigo = Enemigo(1f, 0f);
        PrimerGolpe(enemigo, GM.Pentagrama_Daño);
        // After 24 more steps the enemy must still have taken only the first hit. Two more steps
        // bring the second hit, so its health becomes 100 minus twice the damage.
        Partida.Ejecutar("wait 24");
        Assert.Equal(100 - GM.Pentagrama_Daño, enemigo.vidaenemigoactual);
        Partida.Ejecutar("wait 2");
        Assert.Equal(100 - 2 * GM.Pentagrama_Daño, enemigo.vidaenemigoactual);

        GM.NivelGeneral = 2;
        GM.Pentagrama_Nivel = 3;
        Partida.Ejecutar("wait 1");
        // One step after the level change, the pentagram's x scale must equal GameManager's
        // Pentagrama_Area.
        Assert.Equal(GM.Pentagrama_Area, Objeto("Pentagrama").localScale.x);
    }

    [Fact]
    public void Enemigos_AparecenYPersiguenAlJugador()
    {
        Jugar(null);
        // Over the first 90 steps nothing spawns. Within the next 20 steps exactly one enemy
        // appears, and its signed x offset from the player must shrink over 10 further steps.
        Partida.Ejecutar("wait 90");
        Assert.Empty(Todos<SeguimientoEnemigo>());
        Assert.True(Hasta(() => Todos<SeguimientoEnemigo>().Length == 1, 20));
        var enemigo = Todos<SeguimientoEnemigo>()[0];
        var distancia = enemigo.transform.position.x - Objeto("PlayerIsaac").position.x;
        Partida.Ejecutar("wait 10");
        Assert.True(enemigo.transform.position.x - Objeto("PlayerIsaac").position.x < distancia);
    }

    static Gemas Gema(float x)
    {
        // The blue gem prefab is reached through the enemy prefab's SeguimientoEnemigo field, so
        // no gem has to exist in the scene.
        var prefab = GameObject.Find("Spawner").GetComponent<SpawnEnemigo>().EnemigoPrefab.GetComponent<SeguimientoEnemigo>().GemaAzulPrefab;
        return UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0f, 0f), Quaternion.identity).GetComponent<Gemas>();
    }

    [Fact]
    public void Gemas_VuelanAlJugadorYDanXp()
    {
        var GM = Jugar(null);
        // A gem at x 0.65 reaches the player at the starting pickup radius. Collecting it gives 1
        // XP, fills the bar to 1 / XpNecesarios and removes the gem.
        Gema(0.65f);
        Assert.True(Hasta(() => GM.XpActuales == 1, 20));
        Assert.Equal(1f / GM.XpNecesarios, Imagen("Relleno_XP").fillAmount, 5);
        Assert.Empty(Todos<Gemas>());
    }

    [Fact]
    public void Iman_ElAlcanceSigueAlNivel()
    {
        var GM = Jugar(null);
        // A gem at x 0.75 stays out of reach for 20 steps at radius 0.5. Raising NivelGeneral to
        // 10 grows the radius to 0.6, and the gem is then collected.
        Gema(0.75f);
        Partida.Ejecutar("wait 20");
        Assert.Equal(0.5f, GameObject.Find("Recolector Gemas").GetComponent<CircleCollider2D>().radius);
        Assert.Equal(0, GM.XpActuales);
        GM.NivelGeneral = 10;
        Assert.True(Hasta(() => GM.XpActuales == 1, 20));
        Assert.Equal(0.6f, GameObject.Find("Recolector Gemas").GetComponent<CircleCollider2D>().radius);
    }

    [Fact]
    public void SubirNivel_AbreElMenuYElBotonAñadeElArma()
    {
        var GM = Jugar("Cuchillos");
        // A full XP bar raises the level to 2, opens "Subir LVL" and stops time. The Varita button
        // puts VARITA in slot 2 at level 1, closes the menu, restores timeScale to 1 and fills the
        // slot-2 HUD.
        GM.XpActuales = GM.XpNecesarios;
        Partida.Ejecutar("wait 1");
        Assert.Equal(2, GM.NivelGeneral);
        Assert.True(Abierto("Subir LVL"));
        Assert.Equal(0f, Time.timeScale);
        Partida.Ejecutar("click BT_AV_1");
        Assert.Equal(("VARITA", 1), (GM.Arma2, GM.AV_Nivel));
        Assert.False(Abierto("Subir LVL"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Imagen("AV_2").enabled);
        Assert.False(Imagen("Vacio_2").enabled);
        Assert.Equal(("1", "VARITA", "Daño: 50"), (Texto("Text_2"), Texto("Arma2"), Texto("Daño_2")));
    }

    [Fact]
    public void Pausa_EscapePausaYEspacioSigue()
    {
        Jugar(null);
        Partida.Ejecutar("press Escape");
        Assert.True(Abierto("Menu_Pausa"));
        Assert.Equal(0f, Time.timeScale);
        Partida.Ejecutar("press Space");
        Assert.False(Abierto("Menu_Pausa"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Daño_QuitaUnaVidaYSinVidasCargaMuerte()
    {
        var GM = Jugar(null);
        // An enemy touching the player costs one life, which leaves the health bar one
        // VidaMaxima-th short of full. At one life, a second hit loads "Muerte", and "Volver"
        // leads back to "Menu".
        Enemigo(0.5f, 0f);
        Assert.True(Hasta(() => GM.VidaActual == 4, 20));
        Assert.Equal(1f - 1f / GM.VidaMaxima, Imagen("Relleno_Vida").fillAmount, 5);
        GM.VidaActual = 1;
        Enemigo(-0.5f, 0f);
        Assert.True(Hasta(() => SceneManager.GetActiveScene().name == "Muerte", 20));
        Partida.Ejecutar("click Volver");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Timer_MuestraMinutosYSegundos()
    {
        Jugar(null);
        // The spawner is turned off so that no enemy can touch the player during the long wait.
        GameObject.Find("Spawner").GetComponent<SpawnEnemigo>().enabled = false;
        Partida.Ejecutar("wait 3122");
        Assert.Equal("1 : 3", Texto("Timer"));
    }

    [Theory]
    [InlineData("Cuchillos", "BT_AA_1", "BT_AV_1", "BT_PEN_1", "CUCHILLOS,AXE,VARITA,PENTAGRAMA")]
    [InlineData("Varita", "BT_PEN_1", "BT_AC_1", "BT_AA_1", "VARITA,PENTAGRAMA,CUCHILLOS,AXE")]
    public void Ranuras_EnElOrdenElegido(string personaje, string segunda, string tercera, string cuarta, string armas)
    {
        var GM = Jugar(personaje);
        // Each upgrade button chosen in turn fills the next free slot, in the order it was picked.
        SubirNivel(GM, segunda);
        SubirNivel(GM, tercera);
        SubirNivel(GM, cuarta);
        Assert.Equal(armas, string.Join(",", GM.Arma1, GM.Arma2, GM.Arma3, GM.Arma4));
    }

    [Fact]
    public void Nivel4_EsElMaximoYOcultaElBoton()
    {
        var GM = Jugar("Cuchillos");
        // Cuchillos starts at level 1, so three upgrades reach level 4 and hide its button. The
        // fourth round's click must leave the level at 4.
        for (int i = 0; i < 4; i++) SubirNivel(GM, "BT_AC_1");
        Assert.Equal(4, GM.AC_Nivel);
        Assert.False(Imagen("BT_AC_1").enabled);
    }

    [Fact]
    public void TodoAlMaximo_NoAbreElMenu()
    {
        var GM = Jugar(null);
        // With all four weapons already at level 4, filling the XP bar still raises NivelGeneral
        // but opens no menu and leaves time running.
        GM.AC_Nivel = GM.AV_Nivel = GM.AH_Nivel = GM.Pentagrama_Nivel = 4;
        Partida.Ejecutar("wait 1");
        GM.XpActuales = GM.XpNecesarios;
        Partida.Ejecutar("wait 1");
        Assert.Equal(2, GM.NivelGeneral);
        Assert.False(Abierto("Subir LVL"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void BotonMejora_SinSubidaNoHaceNada()
    {
        var GM = Jugar("Cuchillos");
        // Clicking an upgrade button with no level-up pending must leave the Varita un-added.
        Partida.Ejecutar("click BT_AV_1");
        Assert.Equal((0, ""), (GM.AV_Nivel, GM.Arma2));
    }

    [Fact]
    public void Proyectil_AtraviesaYSeRompeEnElSiguiente()
    {
        var GM = Jugar(null);
        GM.AC_Nivel = 2;
        Partida.Ejecutar("wait 1");
        // The enemies stand 1.5 apart ahead of a knife placed by hand at x = 1. After 12 steps,
        // exactly AC_Atravesar + 1 of them must have taken one hit, the fourth must be untouched,
        // and the knife must be gone. This holds only if AC_Atravesar + 1 is at most 3.
        var enemigos = new[] { Enemigo(2f, 0f), Enemigo(3.5f, 0f), Enemigo(5f, 0f), Enemigo(6.5f, 0f) };
        var prefab = GameObject.Find("Player").GetComponent<ArmaCuchillos>().Bulletprefab;
        UnityEngine.Object.Instantiate(prefab, new Vector3(1f, 0f, 0f), Quaternion.identity);
        Partida.Ejecutar("wait 12");
        Assert.Equal(GM.AC_Atravesar + 1, enemigos.Count(e => e.vidaenemigoactual == 100 - GM.AC_Daño));
        Assert.Equal(100, enemigos[3].vidaenemigoactual);
        Assert.Empty(Todos<ProyectilCuchillos>());
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(3, 3)]
    public void Disparos_UnoANivel1YNumDisparosMasUnoDespues(int nivel, int disparos)
    {
        var GM = Jugar(null);
        GM.AC_Nivel = nivel;
        GM.ArmaCuchillos = true;
        // The count is taken on the first step that any knife exists, so a whole burst must appear
        // within that single step.
        Assert.True(Hasta(() => Todos<ProyectilCuchillos>().Length > 0, 100));
        Assert.Equal(disparos, Todos<ProyectilCuchillos>().Length);
    }

    // Cada ráfaga empieza en el punto de disparo: la primera bala de la segunda también.
    [Theory]
    [InlineData("Cuchillos")]
    [InlineData("Varita")]
    public void Rafagas_EmpiezanEnElPuntoDeDisparo(string arma)
    {
        var GM = Jugar(null);
        GM.AC_Nivel = GM.AV_Nivel = 3;
        GM.ArmaCuchillos = arma == "Cuchillos";
        GM.ArmaVarita = arma == "Varita";
        // The fire point's height is read before any shot. Only one of the two weapons is switched
        // on.
        float y = Objeto("FirePoint" + arma).position.y;
        Func<Transform[]> balas = () => arma == "Cuchillos"
            ? Todos<ProyectilCuchillos>().Select(b => b.transform).ToArray()
            : Todos<ProyectilHechizo>().Select(b => b.transform).ToArray();
        // Six bullets make two bursts of three at level 3. Exactly two of them, the first of each
        // burst, must sit at the fire point's height within 0.0001.
        Assert.True(Hasta(() => balas().Length == 6, 100));
        Assert.Equal(2, balas().Count(b => Math.Abs(b.position.y - y) < 0.0001f));
    }
}

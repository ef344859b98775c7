/*
 * Runs the game from text commands: Main starts the Menu scene and then hands each line of
 * standard input to Ejecutar until input ends. Every command advances the engine only by calling
 * RunFrame a set number of times, so time, scene loads and key presses take effect through those
 * frames.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Hace la parte de Unity: carga "Menu" y juega con las órdenes que se escriben, una por línea.
public static class Partida
{
    static void Main()
    {
        Iniciar();
        string linea;
        while ((linea = Console.ReadLine()) != null) Ejecutar(linea);
    }

    public static void Iniciar()
    {
        Escenas.Registrar();
        SceneManager.LoadScene("Menu");
        // LoadScene only marks Menu as pending: frame 1 builds it at its end, and frame 2 sends
        // Awake and Start.
        Esperar(2);
    }

    public static void Ejecutar(string linea)
    {
        // Splitting on single spaces keeps empty words, so "press  A" with two spaces has three
        // words and falls to the default case. Click instead takes everything after the first
        // word, so names with spaces work.
        var palabras = linea.Trim().Split(' ');
        var resto = linea.Trim().Substring(palabras[0].Length).Trim();
        switch (palabras[0])
        {
            case "click":
                var boton = GameObject.Find(resto)?.GetComponent<Button>();
                if (boton == null)
                {
                    Console.WriteLine("No hay ningún botón " + resto + " que tocar.");
                    return;
                }
                boton.onClick();
                // If the click asks for a scene load, it is carried out at the end of this frame.
                Esperar(1);
                break;
            case "press" when palabras.Length == 2:
                Pulsar(palabras[1], 1);
                break;
            case "hold" when palabras.Length == 3 && int.TryParse(palabras[2], out var frames):
                Pulsar(palabras[1], frames);
                break;
            case "wait" when palabras.Length == 2 && int.TryParse(palabras[1], out var espera):
                Esperar(espera);
                break;
            case "show":
                Mostrar();
                break;
            default:
                Console.WriteLine("Orden desconocida: " + linea);
                break;
        }
    }

    static void Pulsar(string nombre, int frames)
    {
        // Enum.TryParse also accepts numbers, such as "3" for the fourth key, W, so numeric names
        // are turned away. Names must match the case of the KeyCode names.
        if (!Enum.TryParse(nombre, out KeyCode tecla) || int.TryParse(nombre, out _))
        {
            Console.WriteLine("Tecla desconocida: " + nombre);
            return;
        }
        Input.Press(tecla);
        Esperar(frames);
        Input.Release(tecla);
    }

    static void Esperar(int frames)
    {
        for (int i = 0; i < frames; i++) Engine.RunFrame();
    }

    static void Mostrar()
    {
        Console.WriteLine("Escena " + SceneManager.GetActiveScene().name);
        foreach (var objeto in UnityEngine.Object.FindObjectsOfType<Transform>())
        {
            var linea = objeto.gameObject.name + " " + objeto.position;
            var texto = objeto.GetComponent<Text>();
            var imagen = objeto.GetComponent<Image>();
            var canvas = objeto.GetComponent<Canvas>();
            if (texto != null) linea += $" Text({Encendido(texto)} \"{texto.text}\")";
            if (imagen != null) linea += $" Image({Encendido(imagen)} {imagen.fillAmount:0.00})";
            if (canvas != null) linea += $" Canvas({Encendido(canvas)})";
            Console.WriteLine(linea);
        }
    }

    static string Encendido(Behaviour componente) => componente.enabled ? "on" : "off";
}

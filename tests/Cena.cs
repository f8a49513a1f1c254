using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the editor's part for the tests: a new empty scene for each test, objects wired as the
/// Inspector would wire them, and the player, camera, keys and clock driven by hand.
/// </summary>
public abstract class Cena
{
    protected Cena() => Engine.Reset();

    protected static string cena => SceneManager.GetActiveScene().name;

    /// <summary>
    /// A new object carrying the script (and a trigger box first, when asked), with every empty
    /// object field wired to a new object far below the scene; "este" is the script's own box.
    /// </summary>
    protected static T Novo<T>(bool gatilho = false) where T : MonoBehaviour, new()
    {
        var go = new GameObject(typeof(T).Name);
        if (gatilho) go.AddComponent<BoxCollider>().isTrigger = true;
        var s = go.AddComponent<T>();
        Preencher(s);
        return s;
    }

    protected static void Preencher(object s)
    {
        foreach (var f in s.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var t = f.FieldType;
            if (f.GetValue(s) != null || t.IsAbstract || t == typeof(MonoBehaviour) || t == typeof(Behaviour)) continue;
            if (f.Name == "este" && ((Component)s).GetComponent<BoxCollider>() is BoxCollider proprio) f.SetValue(s, proprio);
            else if (t == typeof(GameObject)) f.SetValue(s, Longe(f.Name));
            else if (t == typeof(Transform)) f.SetValue(s, Longe(f.Name).transform);
            else if (typeof(Component).IsAssignableFrom(t)) f.SetValue(s, Com(Longe(f.Name), t));
        }
    }

    static GameObject Longe(string nome)
    {
        var go = new GameObject(nome);
        go.transform.position = new Vector3(0, -100, 0);
        return go;
    }

    protected static Component Com(GameObject go, Type t) =>
        (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);

    /// <summary>The player: tagged "Player", a box collider and a first-person controller, away from every trigger.</summary>
    protected static GameObject Jogador()
    {
        var p = new GameObject("Player") { tag = "Player" };
        p.transform.position = new Vector3(50, 0, 0);
        p.AddComponent<BoxCollider>();
        p.AddComponent<FirstPersonController>();
        return p;
    }

    /// <summary>A box collider tagged tag, away from every trigger.</summary>
    protected static GameObject Peca(string tag)
    {
        var go = new GameObject(tag) { tag = tag };
        go.transform.position = new Vector3(-50, 0, 0);
        go.AddComponent<BoxCollider>();
        return go;
    }

    protected static void Entrar(GameObject quem, Component gatilho)
    {
        quem.transform.position = gatilho.transform.position;
        Comecar(0.1f);
    }

    protected static void Sair(GameObject quem)
    {
        quem.transform.position = new Vector3(50, 0, 0);
        Comecar(0.1f);
    }

    /// <summary>Camera.main, at the origin facing +z.</summary>
    protected static Camera Camara() => new GameObject("camera") { tag = "MainCamera" }.AddComponent<Camera>();

    /// <summary>Camera.main at the origin, facing a box tagged tag whose near face is dist ahead.</summary>
    protected static GameObject Olhar(string tag, float dist = 1f)
    {
        if (Camera.main == null) Camara();
        var alvo = new GameObject(tag) { tag = tag };
        alvo.transform.position = new Vector3(0, 0, dist + 0.5f);
        alvo.AddComponent<BoxCollider>();
        return alvo;
    }

    /// <summary>Turns the box in front of the camera into one tagged tag, and runs a frame.</summary>
    protected static void Ver(GameObject alvo, string tag)
    {
        alvo.tag = tag;
        Engine.Frame(0.1f);
    }

    static float decorrido;

    protected static void Rodar(float segundos, float passo = 0.5f)
    {
        for (float resta = segundos; resta > 1e-4f; resta -= passo) Engine.Frame(Math.Min(passo, resta));
        decorrido += segundos;
    }

    /// <summary>Turns the camera to empty space: the box in front of it goes, and a frame runs.</summary>
    protected static void Vazio(GameObject alvo)
    {
        alvo.SetActive(false);
        Engine.Frame(0.1f);
    }

    /// <summary>A frame that starts a step: the clock of Ate counts from it.</summary>
    protected static void Comecar(float passo = 0.5f)
    {
        Engine.Frame(passo);
        decorrido = 0;
    }

    /// <summary>Runs half-second frames until s seconds have passed since Comecar.</summary>
    protected static void Ate(float s) => Rodar(s - decorrido);

    protected static void Ocultos(params GameObject[] gs)
    {
        foreach (var g in gs) g.SetActive(false);
    }

    /// <summary>The objects come to be active at s seconds, not before.</summary>
    protected static void Mostra(float s, params GameObject[] gs) => Muda(s, true, gs);

    /// <summary>The objects come to be inactive at s seconds, not before.</summary>
    protected static void Esconde(float s, params GameObject[] gs) => Muda(s, false, gs);

    /// <summary>The scene named nome comes to be active at s seconds, not before.</summary>
    protected static void AbreCena(float s, string nome)
    {
        Ate(s - 0.5f);
        Assert.Equal("", cena);
        Ate(s);
        Assert.Equal(nome, cena);
    }

    static void Muda(float s, bool ativo, GameObject[] gs)
    {
        Ate(s - 0.5f);
        Assert.All(gs, g => Assert.NotEqual(ativo, g.activeSelf));
        Ate(s);
        Assert.All(gs, g => Assert.Equal(ativo, g.activeSelf));
    }

    /// <summary>Holds the key down for one frame, then lets it go in a frame of no length.</summary>
    protected static void Apertar(KeyCode tecla, float passo = 0.1f)
    {
        Input.SetKey(tecla, true);
        Comecar(passo);
        Input.SetKey(tecla, false);
        Engine.Frame(0);
    }

    protected static string Console(Action acao)
    {
        var antes = System.Console.Out;
        var saida = new StringWriter();
        System.Console.SetOut(saida);
        try { acao(); }
        finally { System.Console.SetOut(antes); }
        return saida.ToString();
    }

    protected static float Angulo(Vector3 a, Vector3 b) =>
        MathF.Acos(Math.Clamp((a.x * b.x + a.y * b.y + a.z * b.z) / (a.magnitude * b.magnitude), -1f, 1f)) * 180f / MathF.PI;
}

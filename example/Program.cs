using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Plays Unity's part for the first room: builds it from the game's own scripts, wired as the
/// scene wires them, then holds keys as a player would and prints what the scripts changed.
/// </summary>
public static class Program
{
    static void Main()
    {
        Engine.Reset();

        // The player: a character controller that crouches, and the main camera at eye height.
        var player = new GameObject("Player") { tag = "Player" };
        var corpo = player.AddComponent<CharacterController>();
        player.AddComponent<FirstPersonController>();
        var agachar = player.AddComponent<crouch>();
        agachar.alturaMin = 1f;
        agachar.alturaMax = 2f;
        var camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.SetParent(player.transform);
        camera.transform.localPosition = new Vector3(0, 0.8f, 0);

        // The flashlight in the player's hand: the lanterna script, its light and its sound.
        var mao = new GameObject("lanternaScript");
        mao.transform.SetParent(camera.transform);
        mao.AddComponent<AudioSource>();
        var luzLanterna = mao.AddComponent<lanterna>();
        var luz = new GameObject("Luz").AddComponent<Light>();
        luz.transform.SetParent(mao.transform);

        // The flashlight lying on the table in front of the camera, and its pickup script.
        var lanternaObj = new GameObject("lanterna") { tag = "lanterna" };
        lanternaObj.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
        lanternaObj.transform.position = new Vector3(0, 0.8f, 1f);
        var pegar = new GameObject("pegarLanterna").AddComponent<pegarLanternaSala1>();
        pegar.lanternaObj = lanternaObj;
        pegar.lanternaScript = mao;
        pegar.txtLuz = new GameObject("txtLuz");
        pegar.PivoTxt = new GameObject("PivoTxt");
        pegar.txt = new GameObject("txt");
        pegar.txt.SetActive(false);
        pegar.AcaoComoda = new GameObject("AcaoComoda");

        // The pause menu: its panel and the volume slider.
        var pause = new GameObject("Pause").AddComponent<Pause>();
        pause.tela = new GameObject("tela");
        pause.Player = player.transform;
        pause.BarraVolume = new GameObject("BarraVolume").AddComponent<Slider>();

        Engine.Frame(0.1f);
        Debug.Log($"Looking at the flashlight: prompt shown {pegar.txtLuz.activeSelf}, lanterna script on {luzLanterna.enabled}");

        Apertar(KeyCode.E);
        Debug.Log($"E: flashlight picked up {!lanternaObj.activeSelf}, lanterna script on {luzLanterna.enabled}, light on {luz.enabled}");

        Apertar(KeyCode.F);
        Debug.Log($"F: light on {luz.enabled}");

        Apertar(KeyCode.C);
        Debug.Log($"C: collider height {corpo.height}");

        Apertar(KeyCode.Escape);
        Debug.Log($"Escape: paused {pause.tela.activeSelf}, time scale {Time.timeScale}, cursor visible {Cursor.visible}");
    }

    /// <summary>Holds the key down for one frame, then lets it go.</summary>
    static void Apertar(KeyCode tecla)
    {
        Input.SetKey(tecla, true);
        Engine.Frame(0.1f);
        Input.SetKey(tecla, false);
        Engine.Frame(0.1f);
    }
}

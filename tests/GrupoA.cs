/*
 * Drives group A's menu, intro, cutscene, pause, options and checkpoint scripts through the Cena
 * harness, and checks when objects, components, saved values and the active scene change. Each
 * test builds its script with Novo, which wires every empty public object field to a new object
 * far below the scene. It marks a start with Comecar and reads results through Ate, Mostra,
 * Esconde and AbreCena, whose clock counts from the latest Comecar; Apertar calls Comecar too, so
 * times after a key press count from the press. Mostra and Esconde assert the old state half a
 * second before their time and the new state at it, which pins each event to a half-second window.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.CinematicEffects;
using Xunit;

/// <summary>Menus, intros, timelines, checkpoints and options (group A of shared/JOBS.md).</summary>
public class GrupoA : Cena
{
    /// <summary>
    /// With 0.5 s frames, the checks fall at 4.5 and 5 s, 11.5 and 12 s, and 18.5 and 19 s, so the
    /// three objects come on seven seconds apart. AbreCena needs the scene name still empty at 25.5
    /// s and reading Menu at 26 s.
    /// </summary>
    [Fact]
    public void A1_controladorMenu_mostra_logos_e_abre_o_menu_aos_26s()
    {
        var s = Novo<controladorMenu>();
        Comecar();
        Mostra(5, s.logo);
        Mostra(12, s.logo2);
        Mostra(19, s.load);
        AbreCena(26, "Menu");
    }

    /// <summary>
    /// The scene loader is added disabled to the intro's own object and wired with Preencher,
    /// because AddComponent leaves its object fields empty. text1 and panel are hidden so the tests
    /// can see them come on.
    /// </summary>
    static ControladorTexto Intro(out iniciarcena001 ini)
    {
        var s = Novo<ControladorTexto>();
        ini = s.gameObject.AddComponent<iniciarcena001>();
        ini.enabled = false;
        Preencher(ini);
        Ocultos(s.text1, s.panel);
        return s;
    }

    /// <summary>
    /// ini is still off at 98.5 s and on at 99 s, so the intro enables it in that last half-second
    /// frame. The three further seconds let it bring the active scene to 001, as in A3.
    /// </summary>
    [Fact]
    public void A2_ControladorTexto_sem_pular_liga_iniciarcena001_aos_98_8s()
    {
        var s = Intro(out var ini);
        Comecar();
        Assert.False(s.music.activeSelf);
        Mostra(6, s.music);
        Mostra(12, s.text1, s.txtPodePular);
        Ate(98.5f);
        Assert.False(ini.enabled);
        Ate(99);
        Assert.True(ini.enabled);
        Rodar(3);
        Assert.Equal("001", cena);
    }

    /// <summary>
    /// Space is held from before the first frame and never let go, yet the panel is still off at 12
    /// s and on at 12.5 s, so the skip waits for the 12 s mark. ini then comes on between 14 and
    /// 14.5 s, about two seconds after the skip.
    /// </summary>
    [Fact]
    public void A2_ControladorTexto_Space_so_pula_depois_dos_12s()
    {
        var s = Intro(out var ini);
        Input.SetKey(KeyCode.Space, true);
        Comecar();
        Ate(12);
        Assert.False(s.panel.activeSelf);
        Ate(12.5f);
        Assert.True(s.panel.activeSelf);
        Assert.False(s.pivo.activeSelf);
        Ate(14);
        Assert.False(ini.enabled);
        Ate(14.5f);
        Assert.True(ini.enabled);
    }

    /// <summary>
    /// Space goes down at 18.5 s, well past the 12 s mark. By 19.5 s the panel is up while pivoTxt1
    /// is still active.
    /// </summary>
    [Fact]
    public void A2_ControladorTexto_Space_para_a_linha_do_tempo()
    {
        var s = Intro(out _);
        Comecar();
        Ate(18.5f);
        Input.SetKey(KeyCode.Space, true);
        Ate(19.5f);
        Assert.True(s.panel.activeSelf);
        Assert.True(s.pivoTxt1.activeSelf);
    }

    /// <summary>
    /// No Comecar here, so Rodar counts from the very first frame. After one second the progress
    /// text ends in a percent sign, and two seconds later scene 001 is active.
    /// </summary>
    [Fact]
    public void A3_iniciarcena001_mostra_o_progresso_e_abre_a_cena_001()
    {
        var s = Novo<iniciarcena001>();
        Rodar(1);
        Assert.EndsWith("%", s.progressTxt.text);
        Rodar(2);
        Assert.Equal("001", cena);
    }

    /// <summary>
    /// nextscene gets a disabled carregarInicio on its own object, so the tests can tell when the
    /// intro enables it. The three objects the intro turns on are hidden first.
    /// </summary>
    static introtexto Intro2(out carregarInicio ci)
    {
        var s = Novo<introtexto>();
        s.nextscene = ci = new GameObject("proxima").AddComponent<carregarInicio>();
        ci.enabled = false;
        Ocultos(s.video, s.PanelBlack, s.txt72);
        return s;
    }

    [Fact]
    public void A4_introtexto_sem_pular_liga_carregarInicio_aos_69s()
    {
        var s = Intro2(out var ci);
        Comecar();
        Mostra(7, s.video, s.pularTxt);
        // Switching the video off by hand and running one more second shows the intro does not
        // turn it back on after 7 s.
        s.video.SetActive(false);
        Rodar(1);
        Assert.False(s.video.activeSelf);
        Mostra(69, s.load);
        Ate(69.5f);
        Assert.True(ci.enabled);
        Rodar(2);
        Assert.Equal("Inicio", cena);
    }

    /// <summary>
    /// txt1 is hidden first, so the later check that neither it nor the video came back has weight.
    /// With Space held, the skip lands by 7.5 s. Against the unskipped run, load comes on at 13.5 s
    /// instead of 69 s, and carregarInicio between 16 and 16.5 s.
    /// </summary>
    [Fact]
    public void A4_introtexto_Space_depois_dos_7s_pula_o_video()
    {
        var s = Intro2(out var ci);
        Ocultos(s.txt1);
        Input.SetKey(KeyCode.Space, true);
        Comecar();
        Ate(7.5f);
        Assert.False(s.pivoVideo.activeSelf);
        Assert.False(s.video.activeInHierarchy);
        Assert.True(s.PanelBlack.activeSelf);
        Mostra(8.5f, s.txt72);
        Mostra(13.5f, s.load);
        Assert.False(s.video.activeSelf || s.txt1.activeSelf);
        Ate(16);
        Assert.False(ci.enabled);
        Ate(16.5f);
        Assert.True(ci.enabled);
        Rodar(2);
        Assert.Equal("Inicio", cena);
    }

    /// <summary>
    /// Each text comes on, its pivot goes five seconds later, and the next text follows two seconds
    /// after that; scene 003 opens at 23 s.
    /// </summary>
    [Fact]
    public void A5_cenatexto2_dois_textos_e_a_cena_003()
    {
        var s = Novo<cenatexto2>();
        Ocultos(s.texto1, s.texto2);
        Comecar();
        Mostra(5, s.texto1);
        Esconde(10, s.pivotexto1);
        Mostra(12, s.texto2);
        Esconde(17, s.pivotexto2);
        AbreCena(23, "003");
    }

    [Fact]
    public void A6_cotroleCenatexto3_tres_textos_e_a_cena_03()
    {
        var s = Novo<cotroleCenatexto3>();
        Ocultos(s.txt1, s.txt2, s.txt3);
        Comecar();
        Mostra(5, s.txt1);
        Esconde(10, s.pivotxt1);
        Mostra(12, s.txt2);
        Esconde(19, s.pivotxt2);
        Mostra(21, s.txt3);
        Esconde(28, s.pivotxt3);
        AbreCena(35, "03");
    }

    /// <summary>
    /// Preencher first gives Player a new far-away transform. The assignment after it replaces that
    /// with the player's transform, so Pause acts on the controller the tests read.
    /// </summary>
    static Pause PauseDe(GameObject go, GameObject jogador)
    {
        var p = go.AddComponent<Pause>();
        Preencher(p);
        p.Player = jogador.transform;
        return p;
    }

    /// <summary>
    /// The controller and pause are off after the first frame and still off at 38.5 s. At 39 s both
    /// come back, anim shows, cnvs hides and the cutscene's own object goes inactive.
    /// </summary>
    [Fact]
    public void A7_controleFilme2_devolve_o_controle_aos_39s()
    {
        var s = Novo<controleFilme2>();
        s.player = Jogador();
        var pause = PauseDe(s.pause, s.player);
        Ocultos(s.txt, s.txt2, s.txt3, s.anim);
        Comecar();
        Assert.False(s.player.GetComponent<FirstPersonController>().enabled);
        Assert.False(pause.enabled);
        Mostra(5, s.txt);
        Esconde(12, s.pivotxt);
        Mostra(14, s.txt2);
        Esconde(21, s.pivotxt2);
        Mostra(23, s.txt3);
        Esconde(30, s.pivotxt3);
        Ate(38.5f);
        Assert.False(pause.enabled);
        Ate(39);
        Assert.True(s.player.GetComponent<FirstPersonController>().enabled);
        Assert.True(pause.enabled);
        Assert.True(s.anim.activeSelf);
        Assert.False(s.cnvs.activeSelf);
        Assert.False(s.gameObject.activeSelf);
    }

    /// <summary>
    /// The camera is a child of the player. cameraInicioss is still active at 17 s and gone at 17.5
    /// s, and in that frame the controller, camera and pause come back.
    /// </summary>
    [Fact]
    public void A8_cameraInicio_devolve_jogador_camera_e_pausa_aos_17_2s()
    {
        var s = Novo<cameraInicio>();
        var jogador = Jogador();
        var camera = new GameObject("camera").AddComponent<Camera>();
        camera.transform.SetParent(jogador.transform);
        s.player = jogador.transform;
        s.pauser = PauseDe(new GameObject("pause"), jogador);
        Comecar();
        Assert.False(s.txtMissao.activeSelf);
        Assert.False(jogador.GetComponent<FirstPersonController>().enabled);
        Assert.False(camera.enabled);
        Assert.False(s.pauser.enabled);
        Mostra(4, s.txtMissao);
        Esconde(10, s.PivotxtMissao);
        Esconde(17.5f, s.cameraInicioss);
        Assert.True(jogador.GetComponent<FirstPersonController>().enabled);
        Assert.True(camera.enabled);
        Assert.True(s.pauser.enabled);
        // Passes only if the component converts to false, as a destroyed Unity object does.
        Assert.False(s);
    }

    /// <summary>
    /// With no VOLUME key the slider reads 1, and 1 is saved. A slider value of 0.25 set while
    /// paused is applied to the listener and saved when Escape resumes.
    /// </summary>
    [Fact]
    public void A9_Pause_pausa_e_retoma_com_Escape()
    {
        var jogador = Jogador();
        var s = PauseDe(new GameObject("pause"), jogador);
        Comecar();
        Assert.False(s.tela.activeSelf);
        Assert.Equal(1, s.BarraVolume.value);
        Assert.Equal(1, PlayerPrefs.GetFloat("VOLUME"));
        Apertar(KeyCode.Escape);
        Assert.True(s.tela.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.False(jogador.GetComponent<FirstPersonController>().enabled);
        Assert.True(AudioListener.pause);
        Assert.True(Cursor.visible);
        s.BarraVolume.value = 0.25f;
        Apertar(KeyCode.Escape);
        Assert.False(s.tela.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(jogador.GetComponent<FirstPersonController>().enabled);
        Assert.False(AudioListener.pause);
        Assert.False(Cursor.visible);
        Assert.Equal(0.25f, AudioListener.volume);
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("VOLUME"));
        // Pausing again before SairMenu shows that, half a second after leaving for the menu, time
        // scale is back to 1 and audio is unpaused.
        Apertar(KeyCode.Escape);
        s.SairMenu();
        Rodar(0.5f);
        Assert.Equal("Menu", cena);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void A9_Pause_le_o_volume_salvo()
    {
        PlayerPrefs.SetFloat("VOLUME", 0.3f);
        var s = PauseDe(new GameObject("pause"), Jogador());
        Comecar();
        Assert.Equal(0.3f, s.BarraVolume.value);
        Assert.Equal(0.3f, AudioListener.volume);
    }

    [Fact]
    public void A10_pause3rd_pausa_e_retoma_sem_jogador()
    {
        var s = Novo<pause3rd>();
        Comecar();
        Assert.False(s.tela.activeSelf);
        Apertar(KeyCode.Escape);
        Assert.True(s.tela.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        s.BarraVolume.value = 0.5f;
        Apertar(KeyCode.Escape);
        Assert.False(s.tela.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("VOLUME"));
        Apertar(KeyCode.Escape);
        s.SairMenu();
        Rodar(0.5f);
        Assert.Equal("Menu", cena);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
    }

    /// <summary>
    /// The six effects go on cameraEfeitos before the first frame, since the tests read them back
    /// from it with GetComponent.
    /// </summary>
    static EfeitosImagem Efeitos()
    {
        var s = Novo<EfeitosImagem>();
        foreach (var t in new[] { typeof(DepthOfFieldDeprecated), typeof(AmbientOcclusion), typeof(Antialiasing),
            typeof(MotionBlur), typeof(Fisheye), typeof(VignetteAndChromaticAberration) })
            Com(s.cameraEfeitos, t);
        return s;
    }

    /// <summary>
    /// A toggle set on before the first frame is turned off when no key is saved, and all six keys
    /// read 0. Switching it afterwards needs one short frame to enable Fisheye and save 1, and
    /// MotionBlur stays off.
    /// </summary>
    [Fact]
    public void A11_EfeitosImagem_sem_chaves_comeca_tudo_desligado_e_salva_o_toggle()
    {
        var s = Efeitos();
        s.Fish_Toogle.isOn = true;
        Comecar();
        Assert.False(s.Fish_Toogle.isOn);
        Assert.False(s.CaixaAmbienteOclusion.isOn);
        foreach (var k in new[] { "Efeitodeph", "AOcc", "Antialiasing", "EfeitoMotion", "EfeitoFish", "EfeitoVignette" })
            Assert.Equal(0, PlayerPrefs.GetInt(k));
        Assert.False(s.cameraEfeitos.GetComponent<Fisheye>().enabled);
        s.Fish_Toogle.isOn = true;
        Engine.Frame(0.02f);
        Assert.True(s.cameraEfeitos.GetComponent<Fisheye>().enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("EfeitoFish"));
        Assert.False(s.cameraEfeitos.GetComponent<MotionBlur>().enabled);
    }

    [Fact]
    public void A11_EfeitosImagem_chave_salva_liga_o_efeito_desde_o_inicio()
    {
        PlayerPrefs.SetInt("AOcc", 1);
        var s = Efeitos();
        Comecar();
        Assert.True(s.CaixaAmbienteOclusion.isOn);
        Assert.True(s.cameraEfeitos.GetComponent<AmbientOcclusion>().enabled);
        Assert.False(s.cameraEfeitos.GetComponent<Antialiasing>().enabled);
    }

    /// <summary>
    /// No frame runs: the handler alone sets the Fisheye on Player to match its argument.
    /// </summary>
    [Fact]
    public void A12_GameSettings_liga_e_desliga_o_Fisheye_do_jogador()
    {
        var s = Novo<GameSettings>();
        var olho = s.Player.AddComponent<Fisheye>();
        s.Toggle_Changed(true);
        Assert.True(olho.enabled);
        s.Toggle_Changed(false);
        Assert.False(olho.enabled);
    }

    /// <summary>
    /// Tab is held across a whole half-second rather than pressed with Apertar. The panel, cursor,
    /// pause and controller follow the held state both ways.
    /// </summary>
    [Fact]
    public void A13_Control_Pensamentos_Tab_abre_e_fecha_os_pensamentos()
    {
        var s = Novo<Control_Pensamentos>();
        s.player = Jogador();
        var pause = PauseDe(new GameObject("pause"), s.player);
        s._Pause = pause;
        Comecar();
        Input.SetKey(KeyCode.Tab, true);
        Rodar(0.5f);
        Assert.True(s.panel.activeSelf);
        Assert.True(Cursor.visible);
        Assert.False(pause.enabled);
        Assert.False(s.player.GetComponent<FirstPersonController>().enabled);
        Input.SetKey(KeyCode.Tab, false);
        Rodar(0.5f);
        Assert.False(s.panel.activeSelf);
        Assert.False(Cursor.visible);
        Assert.True(pause.enabled);
        Assert.True(s.player.GetComponent<FirstPersonController>().enabled);
    }

    [Fact]
    public void A14_Instrucoes_so_o_botao_TUTORIAL_abre_o_endereco()
    {
        Novo<Instrucoes>();
        Assert.Equal("", Console(() => Apertar(KeyCode.Mouse0)).Trim());
        Input.SetMousePosition(new Vector3(1700, 40, 0));
        Assert.StartsWith("https://", Console(() => Apertar(KeyCode.Mouse0)));
    }

    /// <summary>
    /// LoadScene only marks the scene, and the half-second frame makes the switch. After it, the
    /// DontDestroy object still counts as alive and the other object does not.
    /// </summary>
    [Fact]
    public void A15_DontDestroy_sobrevive_a_troca_de_cena()
    {
        var s = Novo<DontDestroy>();
        var outro = new GameObject("outro");
        SceneManager.LoadScene("outra");
        Rodar(0.5f);
        Assert.True(s.gameObject);
        Assert.False(outro);
    }

    [Fact]
    public void A16_comtrolador2_mostra_ativar1_aos_120s()
    {
        var s = Novo<comtrolador2>();
        Comecar();
        Assert.False(s.ativar1.activeSelf);
        Mostra(120, s.ativar1);
    }

    /// <summary>
    /// The whole scene runs on one clock from Comecar, from the photos at 140 s to scene 01 at 409
    /// s. shake is off after the first frame and on by 275 s, and desativarCam is given a Camera
    /// for the timeline to disable.
    /// </summary>
    [Fact]
    public void A17_controlador001_linha_do_tempo_ate_a_cena_01()
    {
        var s = Novo<controlador001>();
        var tremor = s.cam.AddComponent<shake>();
        Com(s.desativarCam, typeof(Camera));
        s.playr = Jogador();
        Comecar();
        Assert.False(tremor.enabled);
        Assert.False(s.foto1.activeSelf || s.fliker.activeSelf || s.luznoite.activeSelf || s.portaAnimada.activeSelf || s.panelPreto.activeSelf);
        // Hidden after the first frame, so Mostra can see luzes come on at 338 s and camerasusto
        // at 403.5 s.
        Ocultos(s.camerasusto, s.luzes);
        Mostra(140, s.foto1, s.fliker);
        Assert.False(s.cofre.activeSelf);
        Mostra(200, s.foto2);
        Mostra(215, s.somPorta);
        Mostra(275, s.somtremor);
        Assert.True(tremor.enabled);
        Mostra(278, s.ambiente, s.tmpAbajur, s.luznoite);
        Assert.False(s.abajur.activeSelf || s.desativarLuzNoite.activeSelf);
        Mostra(338, s.portaAnimada, s.luzes);
        Assert.False(s.portafechada.activeSelf);
        Mostra(343, s.somsustofinal);
        Mostra(403.5f, s.camerasusto);
        Assert.False(s.desativarCam.GetComponent<Camera>().enabled);
        Assert.False(s.playr.GetComponent<FirstPersonController>().enabled);
        Mostra(407, s.panelPreto);
        AbreCena(409, "01");
    }

    [Fact]
    public void A18_controlador004_abre_a_porta_aos_120s_e_o_olho_aos_180s()
    {
        var s = Novo<controlador004>();
        Ocultos(s.portaAbrir);
        Comecar();
        Mostra(120, s.portaAbrir);
        Assert.False(s.portafechada.activeSelf);
        Mostra(180, s.Olho);
    }

    [Fact]
    public void A19_nexscene_abre_centro2_aos_300s()
    {
        Novo<nexscene>();
        Comecar();
        AbreCena(300, "centro2");
    }

    [Fact]
    public void A20_nexscenefinal_painel_aos_240s_e_carregarcentro2()
    {
        var s = Novo<nexscenefinal>();
        var carregar = new GameObject("load").AddComponent<carregarcentro2>();
        s.load = carregar;
        Ocultos(s.PanelFim);
        Comecar();
        Assert.False(carregar.enabled);
        Mostra(240, s.PanelFim);
        Assert.False(carregar.enabled);
        Ate(241);
        Assert.True(carregar.enabled);
        Rodar(2);
        Assert.Equal("centro2", cena);
    }

    /// <summary>
    /// Menu.save is static and outlives a test, so it is zeroed first. The script sets it to 4 in
    /// the 10 s frame, and the savedata key is read half a second later.
    /// </summary>
    [Fact]
    public void A21_save4_guarda_o_checkpoint_aos_10s()
    {
        Menu.save = 0;
        var s = Novo<save4>();
        Comecar();
        Assert.False(s.savaImage.activeSelf);
        Mostra(10, s.savaImage);
        Assert.Equal(4, Menu.save);
        Ate(10.5f);
        Assert.Equal(4, PlayerPrefs.GetInt("savedata"));
        Esconde(14, s.PivoSavaImage);
    }
}

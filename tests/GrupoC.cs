/*
 * Tests scripts that react when the player enters or leaves a trigger, timed scare sequences, and
 * scripts that steer the player, the camera or an object. Each test builds its script through the
 * Cena helpers and wires in whatever it needs, such as a player, a camera or target positions. It
 * then runs the first frame, drives entries, exits, key presses or simulated seconds, and asserts
 * on activeSelf, enabled, positions or angles. Pronto bundles the setup order most trigger tests
 * share. Timed helpers such as Mostra, Esconde, Ate and AbreCena take a time in seconds, so the
 * numbers in each test lay out the script's schedule.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

/// <summary>Triggers, scares and the player (group C of shared/JOBS.md).</summary>
public class GrupoC : Cena
{
    /// <summary>The script on a trigger, the player outside it, and the first frame run.</summary>
    static T Pronto<T>(out GameObject jogador) where T : MonoBehaviour, new()
    {
        // The script is built before the player and the first frame runs last, so both exist when
        // the script first runs; the player is handed back through the out parameter for the later
        // Entrar and Sair calls.
        var s = Novo<T>(true);
        jogador = Jogador();
        Comecar();
        return s;
    }

    [Fact]
    public void C_os_gatilhos_do_jogador_ignoram_outros_objetos()
    {
        // Four different trigger scripts are built side by side with their targets, and a single
        // non-player piece enters desativar.
        var desativar = Novo<Desativar>(true);
        var sons = Novo<ativarsons>(true);
        var radio = Novo<desativarRadio>(true);
        var susto = Novo<sustoCorredorColisor>(true);
        Comecar();
        Entrar(Peca("Untagged"), desativar);
        // Nothing the triggers show may be visible: the shown targets are still hidden, the radio
        // is still on and the scripts are still enabled.
        Assert.False(desativar.desativador.activeSelf || sons.sons.activeSelf || susto.mosntro.activeSelf);
        Assert.True(radio.Radio.activeSelf && sons.este.enabled && susto.este.enabled);
    }

    [Fact]
    public void C1_ativadorSom1_sons_ao_entrar_e_ao_sair()
    {
        var s = Pronto<ativadorSom1>(out var j);
        // som2 and som3 are hidden first so that the later Mostra checks can only pass if entering
        // the trigger shows them.
        Ocultos(s.som2, s.som3);
        Entrar(j, s);
        // The timeline runs from the entry: the knife sound goes at 2 s while som2 and som3 come
        // at 4 s and 8 s, and after the exit the times 5, 7 and 11 test the reverse.
        Esconde(2, s.somFaca);
        Mostra(4, s.som2);
        Mostra(8, s.som3);
        Sair(j);
        Mostra(5, s.somFaca);
        Esconde(7, s.som2);
        Esconde(11, s.som3);
    }

    [Fact]
    public void C2_ativarLuzanimada_troca_a_luz()
    {
        var s = Pronto<ativarLuzanimada>(out var j);
        Ocultos(s.luzAnimaa);
        Entrar(j, s);
        Assert.True(s.luzAnimaa.activeSelf);
        // After one entry both the normal light and the script itself are off, so the swap happens
        // only once.
        Assert.False(s.luznormal.activeSelf || s.este.enabled);
    }

    [Fact]
    public void C3_ativarObejetos_mostra_ao_entrar()
    {
        var s = Pronto<ativarObejetos>(out var j);
        Assert.False(s.ativar.activeSelf);
        Entrar(j, s);
        Assert.True(s.ativar.activeSelf);
        Assert.False(s.este.enabled);
    }

    [Fact]
    public void C4_ativarSteam_vapor_so_com_o_jogador_dentro()
    {
        var s = Pronto<ativarSteam>(out var j);
        Assert.False(s.steam.activeSelf);
        Entrar(j, s);
        Assert.True(s.steam.activeSelf);
        Sair(j);
        // Unlike the one-shot triggers, the steam follows the player: it is on only between Entrar
        // and Sair.
        Assert.False(s.steam.activeSelf);
    }

    [Fact]
    public void C5_ativarsons_liga_os_sons_ao_entrar()
    {
        var s = Pronto<ativarsons>(out var j);
        Assert.False(s.sons.activeSelf);
        Entrar(j, s);
        Assert.True(s.sons.activeSelf);
        Assert.False(s.este.enabled);
    }

    [Fact]
    public void C6_colisorAnimacao_troca_o_jogador()
    {
        var s = Novo<colisorAnimacao>(true);
        // This script needs an explicit player and a Camera on cameraPlayer, because the test then
        // checks that both the controller and the camera get disabled.
        var j = s.player = Jogador();
        var cam = s.cameraPlayer.AddComponent<Camera>();
        Ocultos(s.NovoPlayer);
        Comecar();
        Entrar(j, s);
        Assert.False(j.GetComponent<FirstPersonController>().enabled || cam.enabled);
        Assert.True(s.somsEfects.activeSelf && s.animacao.activeSelf);
        // After 1.5 s the new player appears, while the animation, the old player and the
        // trigger's own object are all inactive.
        Mostra(1.5f, s.NovoPlayer);
        Assert.False(s.animacao.activeSelf || s.antigoPlayer.activeSelf || s.gameObject.activeSelf);
    }

    [Fact]
    public void C7_colisorApagarLuz_apaga_ao_entrar_e_acende_ao_sair()
    {
        var s = Pronto<colisorApagarLuz>(out var j);
        Ocultos(s.somEntra);
        Entrar(j, s);
        // Entering swaps the sounds and turns off the flashlight, and the exit reverses all three
        // states.
        Assert.False(s.lanterna.activeSelf || s.somSai.activeSelf);
        Assert.True(s.somEntra.activeSelf);
        Sair(j);
        Assert.True(s.lanterna.activeSelf && s.somSai.activeSelf);
        Assert.False(s.somEntra.activeSelf);
    }

    [Fact]
    public void C8_colisorAparicao_aparicao_de_1s()
    {
        var s = Pronto<colisorAparicao>(out var j);
        Ocultos(s.aparicao);
        Entrar(j, s);
        Assert.True(s.aparicao.activeSelf);
        Assert.False(s.este.enabled);
        // The apparition lasts 1 s, and at 2 s the trigger's own object is gone too.
        Esconde(1, s.aparicao);
        Esconde(2, s.gameObject);
    }

    [Fact]
    public void C9_colisorAtivarLanterna_mostra_a_lanterna_ao_entrar()
    {
        var s = Pronto<colisorAtivarLanterna>(out var j);
        Assert.False(s.lanterna.activeSelf || s.somassustar.activeSelf);
        Entrar(j, s);
        Assert.True(s.lanterna.activeSelf && s.somassustar.activeSelf);
    }

    [Fact]
    public void C10_colisorBalde_balde_e_barra()
    {
        var s = Pronto<colisorBalde>(out var j);
        Assert.False(s.balde.activeSelf);
        Entrar(j, s);
        Assert.True(s.balde.activeSelf);
        Assert.False(s.este.enabled);
        // The bucket appears at once, but the bar is only hidden 2 s later.
        Esconde(2, s.barra);
    }

    [Fact]
    public void C11_colisorFinalcena03_porta_luz_e_cena_004()
    {
        var s = Pronto<colisorFinalcena03>(out var j);
        Ocultos(s.porta2, s.portabate, s.luzaenfaquecendo);
        Entrar(j, s);
        Assert.False(s.porta1.activeSelf);
        Assert.True(s.porta2.activeSelf);
        // portabate is hidden by hand right after it shows at 0.3 s, so the assert after 30.3 s
        // shows it was not turned on again.
        Mostra(0.3f, s.portabate);
        s.portabate.SetActive(false);
        Mostra(30.3f, s.luzaenfaquecendo);
        Assert.False(s.desativarLuz.activeSelf || s.portabate.activeSelf);
        // Scene "004" is expected to load at 90.3 s, 90 s after the light starts fading.
        AbreCena(90.3f, "004");
    }

    [Fact]
    public void C12_colisorGlitch_liga_ao_entrar_e_desliga_2s_depois_de_sair()
    {
        var s = Novo<colisorGlitch>(true);
        // GlitchEffect is added to the glitch camera and starts disabled, so any enable seen later
        // comes from the trigger.
        var glitch = s.camGlitch.AddComponent<GlitchEffect>();
        glitch.enabled = false;
        var j = Jogador();
        Comecar();
        Entrar(j, s);
        Assert.True(glitch.enabled);
        Sair(j);
        // The effect must still be on 1.5 s after the exit and off at 2 s, which brackets a 2 s
        // delay from leaving.
        Ate(1.5f);
        Assert.True(glitch.enabled);
        Ate(2);
        Assert.False(glitch.enabled);
    }

    [Fact]
    public void C13_colisorPlayer_so_o_jogador_o_destroi()
    {
        var s = Pronto<colisorPlayer>(out var j);
        Entrar(Peca("outro"), s);
        // This uses the UnityEngine.Object bool conversion, which is false once the object is
        // destroyed: a foreign piece leaves it alive, and the player destroys it.
        Assert.True(s);
        Entrar(j, s);
        Assert.False(s);
    }

    [Fact]
    public void C14_colisorfinal_susto_final_e_cena_cenatexto3()
    {
        var s = Novo<colisorfinal>(true);
        var j = s.player = Jogador();
        var cam = s.cameraPlayer.AddComponent<Camera>();
        Ocultos(s.camSusto, s.somefeito, s.Panel);
        Comecar();
        Entrar(j, s);
        Assert.True(s.ativarChoro.activeSelf);
        // desativarAtmosfera is hidden by 80 s, while the camera and controller are already off
        // right after the entry.
        Esconde(80, s.desativarAtmosfera);
        Assert.False(cam.enabled || j.GetComponent<FirstPersonController>().enabled);
        Ate(80.5f);
        Assert.True(s.camSusto.activeSelf);
        Mostra(84, s.somefeito);
        // somefeito is hidden by hand after it appears at 84 s, so at 85 s the test can check it
        // was not turned back on when the panel appeared.
        s.somefeito.SetActive(false);
        Mostra(85, s.Panel);
        Assert.False(s.somefeito.activeSelf);
        AbreCena(87, "cenatexto3");
    }

    [Fact]
    public void C15_coll1_glitch_e_teletransporte()
    {
        var s = Novo<coll1>(true);
        var glitch = s.camGlitch.AddComponent<GlitchEffect>();
        var j = Jogador();
        s.player = j.transform;
        s.Newplayer.position = new Vector3(20, 0, 0);
        Ocultos(s.newColl);
        Comecar();
        // The glitch is disabled only after the first frame, so the enable seen at 1.5 s comes
        // from entering the trigger.
        glitch.enabled = false;
        Entrar(j, s);
        // The player is moved to Newplayer at once, at x = 20.
        Assert.Equal(20, j.transform.position.x);
        Ate(1.5f);
        Assert.True(glitch.enabled);
        Ate(2);
        Assert.False(glitch.enabled);
        // newColl shows at 32 s, and the script is disabled by then.
        Mostra(32, s.newColl);
        Assert.False(s.este.enabled);
    }

    [Fact]
    public void C16_coll2_teletransportes_em_sequencia()
    {
        var s = Novo<coll2>(true);
        var glitch = s.camGlitch.AddComponent<GlitchEffect>();
        var j = Jogador();
        s.player = j.transform;
        var pos = new[] { s.pos1, s.pos2, s.pos3, s.pos4, s.pos5 };
        // Each target gets its own x, 21 to 25, so that a position identifies which jump has
        // happened.
        for (int i = 0; i < 5; i++) pos[i].position = new Vector3(21 + i, 0, 0);
        Comecar();
        glitch.enabled = false;
        Entrar(j, s);
        Assert.True(glitch.enabled);
        // Jump times in seconds: for example i = 2 expects x = 23, not reached at 10.5 s and
        // reached at 11 s.
        float[] quando = { 5, 6, 11, 12, 16 };
        for (int i = 0; i < 5; i++)
        {
            Ate(quando[i] - 0.5f);
            Assert.NotEqual(21 + i, j.transform.position.x);
            Ate(quando[i]);
            Assert.Equal(21 + i, j.transform.position.x);
        }
        // At 16.5 s the glitch is off, and by 38 s the script has disabled itself.
        Ate(6.5f + 10);
        Assert.False(glitch.enabled);
        Ate(6 + 32);
        Assert.False(s.este.enabled);
    }

    [Fact]
    public void C17_Desativar_mostra_ao_entrar()
    {
        var s = Pronto<Desativar>(out var j);
        Assert.False(s.desativador.activeSelf);
        Entrar(j, s);
        Assert.True(s.desativador.activeSelf);
    }

    [Fact]
    public void C18_desativarDR_so_o_piso_esconde()
    {
        var s = Pronto<desativarDR>(out var j);
        Entrar(j, s);
        Assert.True(s.dr.activeSelf);
        // The player alone leaves dr visible; only the piece passed as "piso" hides it.
        Entrar(Peca("piso"), s);
        Assert.False(s.dr.activeSelf);
    }

    [Fact]
    public void C19_desativarPortaBatendo_a_porta_para_de_bater()
    {
        // The player is not used here: a "Door" piece is what must stop the door's Animator.
        var s = Pronto<desativarPortaBatendo>(out _);
        var anim = s.porta.AddComponent<Animator>();
        Entrar(Peca("Door"), s);
        Assert.False(anim.enabled);
    }

    [Fact]
    public void C20_desativarRadio_esconde_o_radio()
    {
        var s = Pronto<desativarRadio>(out var j);
        Entrar(j, s);
        Assert.False(s.Radio.activeSelf);
    }

    [Fact]
    public void C21_desativarSombra_apaga_a_sala()
    {
        var s = Pronto<desativarSombra>(out var j);
        Assert.False(s.somlampada.activeSelf);
        Entrar(j, s);
        Assert.False(s.sombra.activeSelf || s.luzsala.activeSelf);
        // The lamp sound turns on as the shadow and the room light go off.
        Assert.True(s.somlampada.activeSelf);
    }

    [Fact]
    public void C22_Inimigover_mulher_e_grito()
    {
        var s = Pronto<Inimigover>(out var j);
        Entrar(j, s);
        Assert.True(s.mulherEn.activeSelf);
        Assert.False(s.este.enabled);
        // The woman stays 10 s and the scream comes at 12 s.
        Esconde(10, s.mulherEn);
        Mostra(12, s.grito);
    }

    [Fact]
    public void C23_mudarPosicao_leva_o_jogador_para_a_tarde()
    {
        var s = Novo<mudarPosicao>(true);
        var j = Jogador();
        s.player = j.transform;
        // The new position is put at x = 20 so that the move is visible in the player's transform.
        s.novaPosicao.position = new Vector3(20, 0, 0);
        Ocultos(s.luz);
        Comecar();
        Entrar(j, s);
        Assert.False(s.luzdia.activeSelf || s.colisorsombra.activeSelf);
        Assert.True(s.luztarde.activeSelf && s.luz.activeSelf);
        Assert.Equal(20, j.transform.position.x);
        // The second position shows only at 120 s.
        Mostra(120, s.novaPosicao2);
        Assert.False(s.este.enabled);
    }

    [Fact]
    public void C24_nexxt_painel_e_cena_CenaTexto()
    {
        var s = Pronto<nexxt>(out var j);
        Ocultos(s.Panel);
        Entrar(j, s);
        Assert.True(s.Panel.activeSelf);
        // Scene "CenaTexto" is expected 2 s after the panel appears.
        AbreCena(2, "CenaTexto");
    }

    [Fact]
    public void C25_PortaBobinas_sequencia_de_sons_e_a_porta_reabre()
    {
        var s = Pronto<PortaBobinas>(out var j);
        Ocultos(s.somCorre1, s.som2, s.somOuvido2, s.somCorre2, s.somFinal);
        Entrar(j, s);
        Assert.False(s.somAmbiente.activeSelf || s.somsPssos.activeSelf || s.este.enabled);
        // Entry sets the animator's "fecha" bool and shows the creature, which is gone after 1 s.
        Assert.True(s.bixo.activeSelf && s.anim.GetBool("fecha"));
        Esconde(1, s.bixo);
        Mostra(6, s.somCorre1);
        Esconde(8, s.PivosomCorre1);
        Mostra(10, s.som2);
        Mostra(20, s.somOuvido);
        Mostra(30, s.somOuvido2);
        Mostra(45, s.somCorre2);
        Esconde(47, s.PivosomCorre2);
        // The sequence ends at 60 s: the ambience and footsteps come back, "abre" is set and all
        // the sound pivots are inactive.
        Mostra(60, s.somFinal, s.somAmbiente, s.somsPssos, s.pedaco);
        Assert.True(s.anim.GetBool("abre"));
        Assert.False(s.Pivo2.activeSelf || s.PivoSomOuvido.activeSelf || s.PivoSomOuvido2.activeSelf);
    }

    [Fact]
    public void C26_pratos_troca_os_pratos()
    {
        var s = Pronto<pratos>(out var j);
        Assert.False(s.Ativa.activeSelf);
        Entrar(j, s);
        Assert.False(s.desativa.activeSelf);
        Assert.True(s.Ativa.activeSelf);
    }

    [Fact]
    public void C27_sustoCorredorColisor_monstro_por_5s()
    {
        var s = Pronto<sustoCorredorColisor>(out var j);
        Entrar(j, s);
        Assert.True(s.mosntro.activeSelf);
        Assert.False(s.este.enabled);
        // The monster stays for 5 s.
        Esconde(5, s.mosntro);
    }

    [Fact]
    public void C28_sustoPorta1sala_fecha_a_porta()
    {
        var s = Pronto<sustoPorta1sala>(out var j);
        Entrar(j, s);
        Assert.False(s.este.enabled);
        Assert.True(s.anim.GetBool("fecha"));
    }

    [Fact]
    public void C29_crouch_C_abaixa_e_levanta()
    {
        var go = new GameObject("Player");
        var corpo = go.AddComponent<CharacterController>();
        // The heights are set to 1 and 2 before the first frame, and the body starts at the
        // maximum of 2; each C press flips between the two.
        var s = go.AddComponent<crouch>();
        (s.alturaMin, s.alturaMax) = (1, 2);
        Comecar();
        Assert.Equal(2, corpo.height);
        Apertar(KeyCode.C);
        Assert.Equal(1, corpo.height);
        Apertar(KeyCode.C);
        Assert.Equal(2, corpo.height);
    }

    [Fact]
    public void C30_correr_W_e_Shift_levam_o_olhar_para_psB()
    {
        var s = Novo<correr>();
        s.psA.position = new Vector3(1, 0, 0);
        s.psB.position = new Vector3(2, 0, 0);
        // One second with no keys keeps the look target at psA (x = 1).
        Rodar(1);
        Assert.Equal(1, s.look.position.x);
        Input.SetKey(KeyCode.W, true);
        Input.SetKey(KeyCode.LeftShift, true);
        // With W and LeftShift held, one 0.1 s frame is not enough; the look moves to psB (x = 2)
        // on the second frame.
        Engine.Frame(0.1f);
        Assert.Equal(1, s.look.position.x);
        Engine.Frame(0.1f);
        Assert.Equal(2, s.look.position.x);
        Input.SetKey(KeyCode.LeftShift, false);
        // Releasing only Shift sends it back to psA within a second.
        Rodar(1);
        Assert.Equal(1, s.look.position.x);
    }

    [Fact]
    public void C31_lanterna_F_apaga_e_acende()
    {
        var go = new GameObject("lanterna");
        go.AddComponent<AudioSource>();
        go.AddComponent<lanterna>();
        var luz = new GameObject("luz").AddComponent<Light>();
        // The Light sits on a child of the flashlight object, and the F key toggles it.
        luz.transform.SetParent(go.transform);
        Comecar();
        Assert.True(luz.enabled);
        Apertar(KeyCode.F);
        Assert.False(luz.enabled);
        Apertar(KeyCode.F);
        Assert.True(luz.enabled);
    }

    [Fact]
    public void C32_PLAYER_sem_vida_morre()
    {
        Novo<PLAYER>();
        // With full health a frame prints nothing.
        Assert.Equal("", Console(() => Engine.Frame(0.1f)));
        PLAYER.VIDA = 0;
        // VIDA is static, so it is put back to 100 in finally; otherwise the zero would leak into
        // other tests that create PLAYER.
        try { Assert.Contains("morreu", Console(() => Engine.Frame(0.1f))); }
        finally { PLAYER.VIDA = 100; }
    }

    [Fact]
    public void C33_FollowMouse_segue_o_mouse_na_distancia()
    {
        Camara();
        var s = Novo<FollowMouse>();
        s.distance = 2;
        Engine.Frame(0.1f);
        // With distance 2 and the mouse at its starting position, the object sits on the camera
        // axis, 2 units ahead (x = 0, z = 2).
        Assert.Equal(2, s.transform.position.z, 3);
        Assert.Equal(0, s.transform.position.x, 3);
        Input.SetMousePosition(new Vector3(1920, 540, 0));
        Engine.Frame(0.1f);
        Assert.Equal(2.053f, s.transform.position.x, 3);
        // A second instance with useInitalCameraDistance keeps its own depth of 3 instead of the
        // distance field.
        var t = Novo<FollowMouse>();
        t.useInitalCameraDistance = true;
        t.transform.position = new Vector3(4, 0, 3);
        Engine.Frame(0.1f);
        Assert.Equal(3, t.transform.position.z, 3);
    }

    [Fact]
    public void C34_LookAtMouse_vira_para_o_ponto_no_chao()
    {
        var cam = Camara();
        cam.transform.position = new Vector3(0, 5, 0);
        // The camera is 5 units up and looks straight down, so mouse rays hit the ground plane
        // below it.
        cam.transform.rotation = Quaternion.Euler(90, 0, 0);
        var s = Novo<LookAtMouse>();
        s.speed = 5;
        s.transform.position = new Vector3(2, 0, 0);
        Engine.Frame(0.02f);
        // With speed 5, a single 0.02 s frame turns the object only 9° from world forward, and it
        // turns toward negative x.
        Assert.Equal(9, Angulo(s.transform.forward, Vector3.forward), 2);
        Assert.True(s.transform.forward.x < 0);
    }

    [Fact]
    public void C35_lookat_suave_ou_de_costas_para_o_alvo()
    {
        var s = Novo<lookat>();
        s.target.position = new Vector3(10, 0, 0);
        Engine.Frame(0.1f);
        // Smooth mode turns partway: 54° after 0.1 s toward a target on +x.
        Assert.Equal(54, Angulo(s.transform.forward, Vector3.forward), 2);
        s.smooth = false;
        Engine.Frame(0.1f);
        // With smooth off, forward points directly away from the target, at 180°.
        Assert.Equal(180, Angulo(s.transform.forward, s.target.position), 2);
    }

    [Fact]
    public void C36_mover_anda_ate_o_alvo_e_para()
    {
        var s = Novo<mover>();
        s.target.position = new Vector3(10, 0, 0);
        s.speed = 2;
        Rodar(1);
        // At speed 2 the object covers 2 units in 1 s; after ten more seconds it stops at the
        // target's x = 10 instead of overshooting.
        Assert.Equal(2, s.transform.position.x, 3);
        Rodar(10);
        Assert.Equal(10, s.transform.position.x, 3);
    }

    [Fact]
    public void C37_rotateEixo_gira_3_vezes_vel_graus_por_segundo()
    {
        var s = Novo<rotateEixo>();
        s.vel = 10;
        Rodar(1);
        // vel = 10 for 1 s gives 30°, three times vel, turning toward +x.
        Assert.Equal(30, Angulo(s.transform.forward, Vector3.forward), 2);
        Assert.True(s.transform.forward.x > 0);
    }

    [Fact]
    public void C38_animtedPessoa_vira_e_pega_o_telefone()
    {
        var go = new GameObject("pessoa");
        var anm = go.AddComponent<Animator>();
        anm.SetBool("walk", true);
        var s = go.AddComponent<animtedPessoa>();
        Preencher(s);
        // The component is given itself as its destroyed target and a target rotation of 90° about
        // y.
        s.destroyed = s;
        s.rot.rotation = Quaternion.Euler(0, 90, 0);
        Ocultos(s.phone);
        Rodar(11);
        // Timeline: at 11 s it still faces forward, half a second later it matches rot, at 12.5 s
        // it is still walking, and by 13.5 s walk is off, esquerda is on, the script is disabled
        // and the phone shows.
        Assert.Equal(0, Angulo(s.transform.forward, Vector3.forward), 2);
        Rodar(0.5f);
        Assert.Equal(s.rot.rotation, s.transform.rotation);
        Rodar(1);
        Assert.True(s.enabled && anm.GetBool("walk"));
        Rodar(1);
        Assert.False(anm.GetBool("walk") || s.enabled || !anm.GetBool("esquerda"));
        Assert.True(s.phone.activeSelf);
    }
}

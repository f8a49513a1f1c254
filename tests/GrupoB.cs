/*
 * Drives group B's looking, pick-up, use and puzzle scripts through the Cena harness, and checks
 * animator flags, active objects, enabled components and static flags. Looking scripts get a
 * camera at the origin and a box straight ahead from Olhar. Ver retags that box and Vazio turns it
 * off, and moving the box along z tests how far the camera reaches. Trigger scripts come from
 * Novo(true), whose box becomes the trigger and fills an empty este field; Entrar moves the player
 * or a Peca onto it, and Sair moves it to x = 50. Apertar and Entrar call Comecar, so later
 * Mostra, Esconde and Ate times count from that press or entry.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.ImageEffects;
using Xunit;

/// <summary>Looking, picking up, using and puzzles (group B of shared/JOBS.md).</summary>
public class GrupoB : Cena
{
    /// <summary>
    /// Olhar's default puts the drawer's near face 1 unit ahead, and the prompt shows. E sets abre1
    /// and clears fecha1, and Q does the reverse.
    /// </summary>
    [Fact]
    public void B1_comoda_abre_e_fecha_a_gaveta_olhada()
    {
        var s = Novo<comoda>();
        var alvo = Olhar("gavetaAbre");
        Engine.Frame(0.1f);
        Assert.True(s.imagem.activeSelf);
        Apertar(KeyCode.E);
        Assert.True(s.anm1.GetBool("abre1"));
        Assert.False(s.anm1.GetBool("fecha1"));
        Apertar(KeyCode.Q);
        Assert.False(s.anm1.GetBool("abre1"));
        Assert.True(s.anm1.GetBool("fecha1"));
        Ver(alvo, "outro");
        Assert.False(s.imagem.activeSelf);
        // A centre at z 2.5 puts the near face 2 units off, and the prompt stays hidden there. The
        // camera's reach therefore ends between 1 and 2 units.
        alvo.transform.position = new Vector3(0, 0, 2.5f);
        Ver(alvo, "gavetaAbre");
        Assert.False(s.imagem.activeSelf);
        alvo.transform.position = new Vector3(0, 0, 1.5f);
        Ver(alvo, "gavetaAbre");
        // With the box switched off, E neither shows the prompt nor sets abre1, which Q left
        // false.
        Vazio(alvo);
        Apertar(KeyCode.E);
        Assert.False(s.imagem.activeSelf || s.anm1.GetBool("abre1"));
    }

    /// <summary>
    /// Each drawer tag drives its own animator. After retagging to Gaveta003, E sets abre3 and
    /// leaves abre1 as Q left it, and the prompt image stays off for this drawer.
    /// </summary>
    [Fact]
    public void B2_Comoda2_abre_e_fecha_cada_gaveta()
    {
        var s = Novo<Comoda2>();
        var alvo = Olhar("Gaveta001");
        Engine.Frame(0.1f);
        Assert.True(s.imagem.activeSelf);
        Apertar(KeyCode.E);
        Assert.True(s.anm1.GetBool("abre1"));
        Apertar(KeyCode.Q);
        Assert.True(s.anm1.GetBool("fecha1"));
        Ver(alvo, "Gaveta003");
        Assert.False(s.imagem.activeSelf);
        Apertar(KeyCode.E);
        Assert.True(s.anm3.GetBool("abre3"));
        Assert.False(s.anm1.GetBool("abre1"));
        Apertar(KeyCode.Q);
        Assert.True(s.anm3.GetBool("fecha3"));
    }

    /// <summary>
    /// Facing faltachave shows the missing-key text. Taking the key with E turns B_faltachave and
    /// B_chave off and B_achouChave on. T on achouchave then sets abriu and shows AlenAnimation and
    /// Fragmento1.
    /// </summary>
    [Fact]
    public void B3_chave1aSala_pega_a_chave_e_abre_a_porta()
    {
        var s = Novo<chave1aSala>();
        var alvo = Olhar("faltachave");
        Engine.Frame(0.1f);
        Assert.False(s.Fragmento1.activeSelf);
        Assert.False(s.B_achouChave.enabled);
        Assert.True(s.txtFaltaChave.activeSelf);
        Ver(alvo, "chave");
        Apertar(KeyCode.E);
        Assert.False(s.KeyOBJ.activeSelf);
        Assert.True(s.KeyCanvas.activeSelf);
        Assert.False(s.B_faltachave.enabled || s.B_chave.enabled);
        Assert.True(s.B_achouChave.enabled);
        Ver(alvo, "achouchave");
        Apertar(KeyCode.T);
        Assert.True(s.anm.GetBool("abriu"));
        Assert.True(s.AlenAnimation.activeSelf && s.Fragmento1.activeSelf);
    }

    /// <summary>
    /// pegou4 is static, so it is cleared first, and one frame of the script sets it. The canvas
    /// comes on at 2 s and pdc1 at 6 s, by which time PIVOpdc1Canvas is off.
    /// </summary>
    [Fact]
    public void B4_pedaco1_marca_o_pedaco_e_mostra_a_foto()
    {
        pedaco1.pegou4 = false;
        var s = Novo<pedaco1>();
        Comecar();
        Assert.True(pedaco1.pegou4);
        Mostra(2, s.pdc1Canvas);
        Mostra(6, s.pdc1);
        Assert.False(s.PIVOpdc1Canvas.activeSelf);
    }

    /// <summary>
    /// pegou4 is cleared here and set only just before the fourth piece's press, so only that press
    /// sees it true. After a press, Mostra(0.1f) first calls Ate(-0.4), which runs no frame, so
    /// Imag2 must still be off right after the press; Ate(0.1) then runs one 0.5 s frame. By the
    /// same arithmetic, Pivo2 goes between 3.6 and 4.1 s after the press.
    /// </summary>
    [Fact]
    public void B5_Fragmento2_junta_os_pedacos_e_chama_a_nova_cena()
    {
        pedaco1.pegou4 = false;
        var s = Novo<Fragmento2>();
        var glitch = s.gameObject.AddComponent<GlitchEffect>();
        Ocultos(s.Imag2, s.PDC2);
        var alvo = Olhar("pedaco_2");
        Engine.Frame(0.1f);
        Assert.False(glitch.enabled);
        // Out of view, E picks nothing up and shows no prompt.
        Vazio(alvo);
        Apertar(KeyCode.E);
        Assert.False(s.pego1 || s.txtPegarFragment2.activeSelf);
        alvo.SetActive(true);
        Engine.Frame(0.1f);
        Apertar(KeyCode.E);
        Assert.False(s.fotoOBJ2.activeSelf);
        Assert.True(s.pego1);
        Mostra(0.1f, s.Imag2);
        Esconde(4.1f, s.Pivo2);
        Assert.True(s.PDC2.activeSelf);
        Ver(alvo, "pedaco_3");
        Apertar(KeyCode.E);
        Assert.True(s.somCrinca.activeSelf);
        Ver(alvo, "pedaco_4");
        pedaco1.pegou4 = true;
        Apertar(KeyCode.E);
        Assert.True(s.somFinal.activeSelf);
        // Counted from the fourth press, the glitch sound and GlitchEffect come on at 60 s, and
        // the load panel and scene starter at 60.6 s.
        Mostra(60, s.somGlitch);
        Assert.True(glitch.enabled);
        Mostra(60.6f, s.panelLoad, s.iniiarNovacena);
    }

    /// <summary>
    /// The gold is told apart by its object name. A box tagged ouro but named pedra shows no text,
    /// and the same box renamed ouro1 does.
    /// </summary>
    [Fact]
    public void B6_coletarOuro_pega_o_ouro_pelo_nome()
    {
        var s = Novo<coletarOuro>();
        s.gameObject.AddComponent<AudioSource>();
        var alvo = s.ouro1 = Olhar("ouro");
        alvo.name = "pedra";
        Engine.Frame(0.1f);
        Assert.False(s.TXTouro1.activeSelf);
        alvo.name = "ouro1";
        Engine.Frame(0.1f);
        Assert.True(s.TXTouro1.activeSelf);
        Apertar(KeyCode.E);
        Assert.False(s.ouro1.activeSelf);
    }

    /// <summary>
    /// Picking up needs the crowbar in view: after Vazio, E leaves it in place with its prompt off.
    /// Back in view, E takes it, turns Emperrado off and turns UsarpedeCabra and the canvas on. T
    /// on UsarCabra then sets abreCam and hides the canvas.
    /// </summary>
    [Fact]
    public void B7_abrirPedeCabra_pega_e_usa_o_pe_de_cabra()
    {
        var s = Novo<abrirPedeCabra>();
        var alvo = Olhar("emperrado");
        Engine.Frame(0.1f);
        Assert.True(s.txtEmperrado.activeSelf);
        Ver(alvo, "cabraObj");
        Vazio(alvo);
        Apertar(KeyCode.E);
        Assert.True(s.peDeCabraObjeto.activeSelf);
        Assert.False(s.txtpeDeCabraObjeto.activeSelf);
        alvo.SetActive(true);
        Engine.Frame(0.1f);
        Apertar(KeyCode.E);
        Assert.False(s.peDeCabraObjeto.activeSelf || s.Emperrado.enabled);
        Assert.True(s.UsarpedeCabra.enabled && s.objCamvas.activeSelf);
        Ver(alvo, "UsarCabra");
        Apertar(KeyCode.T);
        Assert.True(s.anm.GetBool("abreCam"));
        Assert.False(s.objCamvas.activeSelf);
    }

    /// <summary>
    /// The Animator goes on the same object before porta; B9 reads the abre flag from it.
    /// </summary>
    static porta Porta(GameObject go)
    {
        go.AddComponent<Animator>();
        return go.AddComponent<porta>();
    }

    /// <summary>
    /// Taking the rebar with E hides it and the locked door and shows its text and use prompt. T on
    /// Usarvergalhao starts the cut, cadeadoPreso goes within 2 s, the cut padlock shows and the
    /// door script is enabled.
    /// </summary>
    [Fact]
    public void B8_portaCadeado_corta_o_cadeado_e_libera_a_porta()
    {
        var s = Novo<portaCadeado>();
        var p = Porta(new GameObject("porta"));
        s.porta = p;
        Ocultos(s.txtComvergalhao, s.UsarVergalhao, s.animacaoCortar, s.cadeadoCortado);
        var alvo = Olhar("vergalhao");
        Engine.Frame(0.1f);
        Assert.False(p.enabled);
        Apertar(KeyCode.E);
        Assert.False(s.vergalhao.activeSelf || s.portaComCadeado.activeSelf);
        Assert.True(s.txtComvergalhao.activeSelf && s.UsarVergalhao.activeSelf);
        Ver(alvo, "Usarvergalhao");
        Apertar(KeyCode.T);
        Assert.True(s.animacaoCortar.activeSelf);
        Esconde(2, s.cadeadoPreso);
        Assert.True(s.cadeadoCortado.activeSelf);
        Assert.True(p.enabled);
    }

    /// <summary>
    /// The trigger is on the door object itself. abre stays false for a press outside, a press
    /// after leaving, and a press with the script disabled while the player stands inside; only an
    /// enabled script with the player inside opens it.
    /// </summary>
    [Fact]
    public void B9_porta_abre_so_ligada_e_com_o_jogador_dentro()
    {
        var go = new GameObject("porta");
        go.AddComponent<BoxCollider>().isTrigger = true;
        var s = Porta(go);
        var anim = go.GetComponent<Animator>();
        var jogador = Jogador();
        Comecar();
        Apertar(KeyCode.E);
        Assert.False(anim.GetBool("abre"));
        Entrar(jogador, s);
        Sair(jogador);
        Apertar(KeyCode.E);
        Assert.False(anim.GetBool("abre"));
        Entrar(jogador, s);
        s.enabled = false;
        Apertar(KeyCode.E);
        Assert.False(anim.GetBool("abre"));
        s.enabled = true;
        Apertar(KeyCode.E);
        Assert.True(anim.GetBool("abre"));
    }

    /// <summary>
    /// Looking at Dj1, Dj2 and Dj3 in turn, Q enables only the matching door, hides its electric
    /// object and sets desliga. E on the same breaker undoes this, since the next pass again
    /// asserts every door disabled and every electric object active. With nothing in view, Q
    /// enables no door.
    /// </summary>
    [Fact]
    public void B10_djintor1_cada_disjuntor_libera_so_a_sua_porta()
    {
        var s = Novo<djintor1>();
        var portas = new[] { Porta(s.door), Porta(s.door2), Porta(s.door3) };
        var eletricos = new[] { s.colisorEletric, s.colisorEletric2, s.colisorEletric3 };
        var anms = new[] { s.anm, s.anm2, s.anm3 };
        var alvo = Olhar("outro");
        Comecar();
        for (int i = 0; i < 3; i++)
        {
            Assert.All(portas, p => Assert.False(p.enabled));
            Assert.All(eletricos, e => Assert.True(e.activeSelf));
            Ver(alvo, "Dj" + (i + 1));
            Apertar(KeyCode.Q);
            for (int j = 0; j < 3; j++) Assert.Equal(i == j, portas[j].enabled);
            Assert.False(eletricos[i].activeSelf);
            Assert.True(anms[i].GetBool("desliga"));
            Apertar(KeyCode.E);
        }
        Vazio(alvo);
        Apertar(KeyCode.Q);
        Assert.All(portas, p => Assert.False(p.enabled));
    }

    /// <summary>
    /// Out of view, E closes nothing. On Valve1, E sets fechou, Q sets abriu and E closes it again.
    /// Valve2 then enables colisor1, and the round valve sets direita, disables all three
    /// colliders, hides the steam within 2 s and shows somBaixo.
    /// </summary>
    [Fact]
    public void B11_valvulas_fechadas_desligam_o_vapor()
    {
        var s = Novo<valvulas>();
        Ocultos(s.somBaixo);
        var alvo = Olhar("Valve1");
        Comecar();
        Vazio(alvo);
        Apertar(KeyCode.E);
        Assert.False(s.anm.GetBool("fechou") || s.txtValve.activeSelf);
        alvo.SetActive(true);
        Engine.Frame(0.1f);
        Apertar(KeyCode.E);
        Assert.True(s.anm.GetBool("fechou"));
        Apertar(KeyCode.Q);
        Assert.True(s.anm.GetBool("abriu"));
        Apertar(KeyCode.E);
        Ver(alvo, "Valve2");
        Apertar(KeyCode.E);
        Assert.True(s.colisor1.enabled);
        Ver(alvo, "ValveRedonda");
        Apertar(KeyCode.E);
        Assert.True(s.anm3.GetBool("direita"));
        Assert.False(s.colisor1.enabled || s.colisor2.enabled || s.colisor3.enabled);
        Esconde(2, s.steam);
        Assert.True(s.somBaixo.activeSelf);
    }

    /// <summary>
    /// E on the loose valve takes it and swaps semValvula off for colocarValvula. E on
    /// colocarValvula then shows the fitted valve.
    /// </summary>
    [Fact]
    public void B11_valvulas_pega_e_coloca_a_valvula()
    {
        var s = Novo<valvulas>();
        Ocultos(s.valve, s.ValveCanvas);
        s.colocarValvula.enabled = false;
        var alvo = Olhar("valvulaPegar");
        Engine.Frame(0.1f);
        Apertar(KeyCode.E);
        Assert.False(s.ValvulaObjeto.activeSelf || s.semValvula.enabled);
        Assert.True(s.colocarValvula.enabled && s.ValveCanvas.activeSelf);
        Ver(alvo, "colocarValvula");
        Apertar(KeyCode.E);
        Assert.True(s.valve.activeSelf);
    }

    /// <summary>
    /// Dist 1.2 puts the near face 1.2 ahead, and E does nothing. A centre at 1.3 puts the near
    /// face at 0.8, and E opens. ponto1's x goes from 0 to ponto2's 3, and destivarBixo goes 8 s
    /// after the press.
    /// </summary>
    [Fact]
    public void B12_portaCamara_abre_so_a_menos_de_1_unidade()
    {
        var s = Novo<portaCamara>();
        s.ponto2.position = new Vector3(3, 0, 0);
        Ocultos(s.son);
        var alvo = Olhar("portaCamara", 1.2f);
        Engine.Frame(0.1f);
        Apertar(KeyCode.E);
        Assert.False(s.anm.GetBool("abrir"));
        alvo.transform.position = new Vector3(0, 0, 1.3f);
        Engine.Frame(0.1f);
        Apertar(KeyCode.E);
        Assert.True(s.anm.GetBool("abrir"));
        Assert.False(s.este.enabled);
        Assert.Equal(3, s.ponto1.position.x);
        Assert.True(s.son.activeSelf);
        Esconde(8, s.destivarBixo);
    }

    /// <summary>
    /// Each tag shows its own notice and hides the other. After a second on PortaInfo, looking at
    /// nothing hides txtPorta.
    /// </summary>
    [Fact]
    public void B13_portaInfo_mostra_cada_aviso_e_esconde_depois_de_1s()
    {
        var s = Novo<portaInfo>();
        var alvo = Olhar("PortaInfo");
        Engine.Frame(0.1f);
        Assert.True(s.txtPorta.activeSelf);
        Ver(alvo, "doorEletric");
        Assert.True(s.txtPortaEletric.activeSelf);
        Assert.False(s.txtPorta.activeSelf);
        Ver(alvo, "outro");
        Assert.False(s.txtPortaEletric.activeSelf);
        Ver(alvo, "PortaInfo");
        Rodar(1);
        Vazio(alvo);
        Assert.False(s.txtPorta.activeSelf);
    }

    /// <summary>
    /// The steam box is nearer, with its near face 0.8 ahead. The notice follows the tag and goes
    /// when the box does.
    /// </summary>
    [Fact]
    public void B14_vaporPassar_mostra_o_aviso_do_vapor()
    {
        var s = Novo<vaporPassar>();
        var alvo = Olhar("vapor", 0.8f);
        Engine.Frame(0.1f);
        Assert.True(s.txtVapor.activeSelf);
        Ver(alvo, "outro");
        Assert.False(s.txtVapor.activeSelf);
        Ver(alvo, "vapor");
        Rodar(1);
        Vazio(alvo);
        Assert.False(s.txtVapor.activeSelf);
    }

    [Fact]
    public void B15_infoComoda_mostra_o_aviso_de_empurrar()
    {
        var s = Novo<infoComoda>();
        var alvo = Olhar("comoda");
        Engine.Frame(0.1f);
        Assert.True(s.txtEmpurra.activeSelf);
        Ver(alvo, "outro");
        Assert.False(s.txtEmpurra.activeSelf);
        Ver(alvo, "comoda");
        Vazio(alvo);
        Assert.False(s.txtEmpurra.activeSelf);
    }

    /// <summary>
    /// lanterna is added next to a Light and is off after the first frame. The pick-up turns it on
    /// together with AcaoComoda; txt comes 1 s after the press, and PivoTxt goes by 4 s.
    /// </summary>
    [Fact]
    public void B16_pegarLanternaSala1_pega_a_lanterna()
    {
        var s = Novo<pegarLanternaSala1>();
        s.lanternaScript.AddComponent<Light>();
        var luz = s.lanternaScript.AddComponent<lanterna>();
        Ocultos(s.txt);
        Olhar("lanterna");
        Engine.Frame(0.1f);
        Assert.False(s.AcaoComoda.activeSelf);
        Assert.False(luz.enabled);
        Apertar(KeyCode.E);
        Assert.False(s.lanternaObj.activeSelf);
        Assert.True(luz.enabled && s.AcaoComoda.activeSelf);
        Mostra(1, s.txt);
        Esconde(4, s.PivoTxt);
    }

    /// <summary>
    /// All later times count from the T press. Space is held from 13.54 s, yet the scene name is
    /// still empty after the frames up to 14.54 s and reads Menu after one more 0.1 s frame.
    /// </summary>
    [Fact]
    public void B17_coracao_usa_a_faca_e_volta_ao_Menu()
    {
        var s = Novo<coracao>();
        var glitch = s.gameObject.AddComponent<GlitchEffect>();
        Ocultos(s.animacaofaca, s.PanelSusto, s.somGlith, s.Panelpreto);
        var alvo = Olhar("FacaObj");
        Engine.Frame(0.1f);
        Assert.False(s.canvasFim.activeSelf || s.usarfaca.enabled);
        Apertar(KeyCode.E);
        Assert.False(s.facaOBJ.activeSelf || s.semfaca.enabled);
        Assert.True(s.facaCanvas.activeSelf && s.usarfaca.enabled);
        Ver(alvo, "UsarFaca");
        Apertar(KeyCode.T);
        Assert.True(s.animacaofaca.activeSelf);
        Mostra(3, s.PanelSusto);
        Assert.False(s.anm.enabled);
        Mostra(11, s.somGlith);
        Assert.True(glitch.enabled);
        Mostra(11.54f, s.Panelpreto);
        Mostra(13.54f, s.canvasFim);
        Input.SetKey(KeyCode.Space, true);
        Ate(14.54f);
        Assert.Equal("", cena);
        Engine.Frame(0.1f);
        Assert.Equal("Menu", cena);
    }

    /// <summary>
    /// ativar is static and cleared first. The hole seen 2 units off does nothing. The Comecar
    /// frame with it 1 unit off sets ativar and shows modelo, and starts the clock for modelo and
    /// luzApagar to go by 1.5 s, after which desativarLuz's own object is inactive.
    /// </summary>
    [Fact]
    public void B18_verBuraco_apaga_a_luz_com_desativarLuz()
    {
        verBuraco.ativar = false;
        Novo<verBuraco>();
        var d = Novo<desativarLuz>();
        var alvo = Olhar("outro");
        Engine.Frame(0.1f);
        alvo.transform.position = new Vector3(0, 0, 2.5f);
        Ver(alvo, "buraco");
        Assert.False(verBuraco.ativar || d.modelo.activeSelf);
        alvo.transform.position = new Vector3(0, 0, 1.5f);
        Comecar(0.1f);
        Assert.True(verBuraco.ativar && d.modelo.activeSelf);
        Esconde(1.5f, d.modelo, d.luzApagar);
        Assert.False(d.gameObject.activeSelf);
    }

    [Fact]
    public void B19_SenhaVinho_bebe_e_desativarEfeitoVinho_desfaz()
    {
        var s = Novo<SenhaVinho>(true);
        var jogador = s.player = Jogador();
        var anim = s.animeCam.AddComponent<Animator>();
        var blur = s.blur.AddComponent<MotionBlur2>();
        var d = Novo<desativarEfeitoVinho>(true);
        // Moved to x = 10 so the player on the wine trigger is not inside it as well. The next
        // line points its fields at the wine script's objects, so it undoes exactly what drinking
        // turned on.
        d.transform.position = new Vector3(10, 0, 0);
        (d.animeCam, d.blur, d.code1, d.code2) = (s.animeCam, s.blur, s.code1, s.code2);
        Comecar();
        Entrar(jogador, s);
        Assert.True(s.interager.activeSelf);
        Apertar(KeyCode.E);
        Assert.True(blur.enabled && anim.enabled && s.panelAnimacao.activeSelf && s.code1.activeSelf && s.code2.activeSelf);
        Assert.False(jogador.GetComponent<FirstPersonController>().enabled);
        // Counted from the E press: the animation panel goes within 6.5 s, and control returns
        // with desativadorVinho shown.
        Esconde(6.5f, s.panelAnimacao);
        Assert.True(jogador.GetComponent<FirstPersonController>().enabled && s.desativadorVinho.activeSelf);
        Entrar(jogador, d);
        Assert.False(anim.enabled || blur.enabled || s.code1.activeSelf || s.code2.activeSelf);
    }

    /// <summary>
    /// Every time counts from the E press, which fades in, starts the blur, freezes the player and
    /// disables the collider. The blur is off again once pivoLoser goes at 93 s.
    /// </summary>
    [Fact]
    public void B20_beberVinho_linha_do_tempo_do_vinho()
    {
        var s = Novo<beberVinho>(true);
        var jogador = s.play = Jogador();
        var blur = s.camefect.AddComponent<MotionBlur2>();
        Ocultos(s.panelFade, s.PanelFadeOut);
        Comecar();
        Entrar(jogador, s);
        Assert.True(s.canvasInteract.activeSelf);
        Apertar(KeyCode.E);
        Assert.True(s.panelFade.activeSelf && blur.enabled);
        Assert.False(jogador.GetComponent<FirstPersonController>().enabled || s.colisor.enabled);
        Esconde(1, s.canvasInteract);
        Assert.True(jogador.GetComponent<FirstPersonController>().enabled);
        Mostra(31, s.mulher);
        Mostra(61, s.efeitoLoser, s.somBebado);
        Mostra(91, s.PanelFadeOut);
        Esconde(93, s.pivoLoser);
        Assert.False(blur.enabled);
    }

    /// <summary>
    /// E outside leaves the lever in place. Inside, the still lever and closed gate give way to the
    /// animated ones.
    /// </summary>
    [Fact]
    public void B21_abrirPortao_puxa_a_alavanca_so_dentro()
    {
        var s = Novo<abrirPortao>(true);
        var jogador = Jogador();
        Ocultos(s.alanvancAnimada, s.portaoAbrindo);
        Comecar();
        Apertar(KeyCode.E);
        Assert.True(s.alavanca.activeSelf);
        Entrar(jogador, s);
        Apertar(KeyCode.E);
        Assert.False(s.alavanca.activeSelf || s.portaofechado.activeSelf);
        Assert.True(s.alanvancAnimada.activeSelf && s.portaoAbrindo.activeSelf);
    }

    /// <summary>
    /// Apertar holds E for one 0.1 s frame, so 1° means one degree for each frame the key counts; a
    /// rate of one degree per second would give 0.1°. Outside the trigger the piece stays at 0°,
    /// compared to three decimals.
    /// </summary>
    [Fact]
    public void B22_circulo1_gira_a_peca_um_grau_por_quadro_so_dentro()
    {
        var s = Novo<circulo1>(true);
        var jogador = Jogador();
        Comecar();
        Apertar(KeyCode.E);
        Assert.Equal(0, Angulo(s.pz1.forward, Vector3.forward), 3);
        Entrar(jogador, s);
        Apertar(KeyCode.E);
        Assert.Equal(1, Angulo(s.pz1.forward, Vector3.forward), 3);
    }

    /// <summary>
    /// senhaPino1 is enabled only while the player stands in the trigger. One press inside turns
    /// the cube 1°, and a press after leaving adds nothing.
    /// </summary>
    [Fact]
    public void B23_ativarSenhaPino_liga_senhaPino1_so_com_o_jogador_dentro()
    {
        var s = Novo<ativarSenhaPino>(true);
        var pino = s.cubo.AddComponent<senhaPino1>();
        var jogador = Jogador();
        Comecar();
        Assert.False(pino.enabled);
        Entrar(jogador, s);
        Assert.True(pino.enabled);
        Apertar(KeyCode.E);
        Assert.Equal(1, Angulo(s.cubo.transform.forward, Vector3.forward), 3);
        Sair(jogador);
        Assert.False(pino.enabled);
        Apertar(KeyCode.E);
        Assert.Equal(1, Angulo(s.cubo.transform.forward, Vector3.forward), 3);
    }

    /// <summary>
    /// TR1 and TR2 are static and reset first. The slots are 10 apart, and each Entrar drops a new
    /// TR piece that stays in its slot. The first filled slot leaves the doors up. The second hides
    /// them, hands the view to the enemy presentation and clears both flags. Ten seconds later the
    /// enemy is activated and control returns.
    /// </summary>
    [Fact]
    public void B24_ChecarSenhaTR_as_duas_pecas_TR_mostram_o_inimigo()
    {
        SennhaTR1.TR1 = senhaTR2.TR2 = false;
        var v1 = Novo<SennhaTR1>(true);
        var v2 = Novo<senhaTR2>(true);
        v2.transform.position = new Vector3(10, 0, 0);
        var s = Novo<ChecarSenhaTR>();
        var jogador = Jogador();
        s.player = jogador.transform;
        Ocultos(s.camApresenar, s.ApresentarInimigo, s.portaAnimada, s.ativarEnymie);
        Comecar();
        Entrar(Peca("TR"), v1);
        Assert.True(s.portas.activeSelf);
        Entrar(Peca("TR"), v2);
        Assert.False(s.portas.activeSelf || jogador.GetComponent<FirstPersonController>().enabled || s.cam.enabled);
        Assert.True(s.camApresenar.activeSelf && s.ApresentarInimigo.activeSelf && s.portaAnimada.activeSelf);
        Assert.False(SennhaTR1.TR1 || senhaTR2.TR2);
        Mostra(10, s.ativarEnymie);
        Assert.True(jogador.GetComponent<FirstPersonController>().enabled && s.cam.enabled);
        Assert.False(s.camApresenar.activeSelf || s.ApresentarInimigo.activeSelf);
    }

    /// <summary>
    /// Only the second piece turns the shake and sounds on and moves player to posicao's z of 5.
    /// The shaken camera object leaves y = -100, where Novo placed it, and returns there when the
    /// shake is switched off by hand. The controller's own object goes inactive between 0.5 and 1
    /// s.
    /// </summary>
    [Fact]
    public void B25_controleSenha_os_dois_codigos_fazem_o_terremoto()
    {
        senha1olho.senha1 = senha2u.senha2 = false;
        var v1 = Novo<senha1olho>(true);
        var v2 = Novo<senha2u>(true);
        v2.transform.position = new Vector3(10, 0, 0);
        var s = Novo<controleSenha>();
        var tremor = s.camefctTerremoto.AddComponent<shake>();
        tremor.enabled = false;
        s.posicao.position = new Vector3(5, 5, 5);
        Ocultos(s.som, s.somterrenoto);
        Comecar();
        Entrar(Peca("olho"), v1);
        Assert.False(tremor.enabled || s.som.activeSelf);
        Entrar(Peca("u"), v2);
        Assert.True(tremor.enabled && s.som.activeSelf && s.somterrenoto.activeSelf);
        Assert.Equal(5, s.player.position.z);
        Assert.NotEqual(-100, s.camefctTerremoto.transform.position.y);
        Ate(0.5f);
        Assert.True(s.gameObject.activeSelf);
        Ate(1);
        Assert.False(s.gameObject.activeSelf);
        tremor.enabled = false;
        Assert.Equal(-100, s.camefctTerremoto.transform.position.y);
    }

    /// <summary>
    /// Moving one piece from the TR slot at the origin to the olho slot at x = 10 clears TR1 by
    /// leaving, and sets nothing while it is tagged TR. Retagged olho, then left and entered again,
    /// it sets senha1, and leaving clears it.
    /// </summary>
    [Fact]
    public void B24_B25_uma_peca_que_sai_da_vaga_deixa_de_contar()
    {
        SennhaTR1.TR1 = senha1olho.senha1 = false;
        var tr = Novo<SennhaTR1>(true);
        var olho = Novo<senha1olho>(true);
        olho.transform.position = new Vector3(10, 0, 0);
        Comecar();
        var peca = Peca("TR");
        Entrar(peca, tr);
        Assert.True(SennhaTR1.TR1);
        Entrar(peca, olho);
        Assert.False(SennhaTR1.TR1 || senha1olho.senha1);
        peca.tag = "olho";
        Sair(peca);
        Entrar(peca, olho);
        Assert.True(senha1olho.senha1);
        Sair(peca);
        Assert.False(senha1olho.senha1);
    }

    /// <summary>
    /// The chest sits at x = 10 with its own trigger and stopPush, and the wall tagged stopPush is
    /// at z = 3. With W and E held, vel 1 moves the chest 0.5 per half-second frame, so z is 1
    /// after a second and stays there once E is let go.
    /// </summary>
    [Fact]
    public void B26_AcoaComoda_empurra_a_comoda_ate_o_stopPush()
    {
        AcoaComoda.podeEmpurrar = false;
        var s = Novo<AcoaComoda>(true);
        s.vel = 1;
        var comoda = new GameObject("comoda");
        comoda.transform.position = new Vector3(10, 0, 0);
        comoda.AddComponent<BoxCollider>().isTrigger = true;
        var parar = comoda.AddComponent<stopPush>();
        Preencher(parar);
        s.comoda = comoda.transform;
        var parede = Peca("stopPush");
        parede.transform.position = new Vector3(10, 0, 3);
        Comecar();
        Entrar(Jogador(), s);
        Assert.True(s.txt.activeSelf);
        Assert.False(s.este.enabled);
        Mostra(1, s.empurrarComoda);
        Esconde(4, s.PivoTxt);
        Input.SetKey(KeyCode.W, true);
        Input.SetKey(KeyCode.E, true);
        Rodar(1);
        Assert.Equal(1, comoda.transform.position.z, 3);
        Assert.True(s.som.activeSelf);
        Input.SetKey(KeyCode.E, false);
        Rodar(1);
        Assert.Equal(1, comoda.transform.position.z, 3);
        Assert.False(s.som.activeSelf);
        Input.SetKey(KeyCode.E, true);
        // Boxes one unit deep touch when the chest's centre reaches z = 2 against the wall's at 3.
        // The range up to 2.5 allows for the frame in which contact is seen, after which pushing
        // is off.
        Rodar(3);
        Assert.False(AcoaComoda.podeEmpurrar);
        Assert.InRange(comoda.transform.position.z, 2, 2.5f);
    }

    /// <summary>
    /// script follows the player in and out of the trigger. After E inside, script, este and info
    /// are still on at 0.5 s and all off at 1 s; txt shows at 2 s and PivoTxt goes at 5 s.
    /// </summary>
    [Fact]
    public void B27_EventoPorta_liga_o_script_e_mostra_o_texto()
    {
        var s = Novo<EventoPorta>(true);
        s.script = new GameObject("script").AddComponent<GlitchEffect>();
        s.script.enabled = false;
        var jogador = Jogador();
        Ocultos(s.txt);
        Comecar();
        Entrar(jogador, s);
        Assert.True(s.script.enabled);
        Sair(jogador);
        Assert.False(s.script.enabled);
        Entrar(jogador, s);
        Apertar(KeyCode.E);
        Ate(0.5f);
        Assert.True(s.script.enabled && s.este.enabled && s.info.enabled);
        Ate(1);
        Assert.False(s.script.enabled || s.este.enabled || s.info.enabled);
        Mostra(2, s.txt);
        Esconde(5, s.PivoTxt);
    }

    /// <summary>
    /// Inside, E sets forcar and plays the sound. By 1 s the script's box and info are off and
    /// forcar is cleared; txt comes at 1.5 s, and anim is disabled between 2 and 2.5 s.
    /// </summary>
    [Fact]
    public void B28_forcarPorta_forca_a_porta_dentro()
    {
        var s = Novo<forcarPorta>(true);
        var jogador = Jogador();
        Ocultos(s.som, s.txt);
        Comecar();
        Apertar(KeyCode.E);
        Assert.False(s.anim.GetBool("forcar") || s.som.activeSelf);
        Entrar(jogador, s);
        Apertar(KeyCode.E);
        Assert.True(s.anim.GetBool("forcar") && s.som.activeSelf);
        Ate(1);
        Assert.False(s.este.enabled || s.info.enabled || s.anim.GetBool("forcar"));
        Mostra(1.5f, s.txt);
        Ate(2);
        Assert.True(s.anim.enabled);
        Ate(2.5f);
        Assert.False(s.anim.enabled);
        Esconde(4.5f, s.PivoTxt);
    }

    /// <summary>
    /// Space outside leaves the screen off, and entering shows the info canvas. Space inside swaps
    /// the closed door, dark screen and canvas for the lit screen, room info and open door. It also
    /// disables the script's own box, and infosala goes by 10 s.
    /// </summary>
    [Fact]
    public void B29_colisorINfo_Space_dentro_liga_a_tela()
    {
        var s = Novo<colisorINfo>(true);
        var jogador = Jogador();
        Ocultos(s.infocanvas, s.portaAberta);
        Comecar();
        Apertar(KeyCode.Space);
        Assert.False(s.tela.activeSelf);
        Entrar(jogador, s);
        Assert.True(s.infocanvas.activeSelf);
        Apertar(KeyCode.Space);
        Assert.True(s.tela.activeSelf && s.infosala.activeSelf && s.portaAberta.activeSelf);
        Assert.False(s.portaFechada.activeSelf || s.telaApaga.activeSelf || s.infocanvas.activeSelf || s.este.enabled);
        Esconde(10, s.infosala);
    }

    /// <summary>
    /// Entering alone disables the script's own box. E inside sets abre and disables colisortag;
    /// the creature shows at 2 s, fecha is set by 2.2 s, and the creature goes at 8 s.
    /// </summary>
    [Fact]
    public void B30_PortaSustoValvulas_abre_e_mostra_o_bicho()
    {
        var s = Novo<PortaSustoValvulas>(true);
        var jogador = Jogador();
        Comecar();
        Apertar(KeyCode.E);
        Assert.False(s.anm.GetBool("abre"));
        Entrar(jogador, s);
        Assert.False(s.este.enabled);
        Apertar(KeyCode.E);
        Assert.True(s.anm.GetBool("abre"));
        Assert.False(s.colisortag.enabled);
        Mostra(2, s.bixo);
        Ate(2.2f);
        Assert.True(s.anm.GetBool("fecha"));
        Esconde(8, s.bixo);
    }
}

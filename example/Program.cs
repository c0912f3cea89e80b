/*
 * Drives each part of the game with no engine running. It builds the objects a scene would hold,
 * and stands in for the engine by sending Awake, Update and other messages through SendMessage and
 * by setting Time.time and SystemInfo.supportsRenderTextures directly. Then it prints what each
 * part left behind. SettingManager.Instance, BattleManager.Instance and PlayerData.inst carry over
 * between sections, so a flag switched for one check is set back before the next.
 */
using System.Collections.Generic;
using UnityEngine;
using static System.Console;

/// <summary>
/// The start: plays the engine's part for each job and prints what came out.
/// </summary>
public static class Program
{
    public static void Main()
    {
        WriteLine("== Animation end event");
        var receiver = new GameObject().AddComponent<AnimationEventReceiver>();
        // Sent once before onAnimationEnd is assigned and once after, so the handler's line can
        // only come from the second send.
        receiver.gameObject.SendMessage("OnAnimationEnd");
        receiver.onAnimationEnd = () => WriteLine("only the message sent with a handler set ran it");
        receiver.gameObject.SendMessage("OnAnimationEnd");

        WriteLine("== Animation effect");
        AnimationVFX vfx = BuildEffect();
        // Child 0 is the inactive object BuildEffect adds, and it holds the effect's Animation.
        var animation = vfx.transform.GetChild(0).GetComponent<Animation>();
        vfx.Stop();
        vfx.Play(new GameObject("Target").transform);
        WriteLine("Play: under {0}, shown and hidden child playing {1}", vfx.transform.parent.gameObject.name, vfx.gameObject.activeSelf && animation.isPlaying);
        vfx.Stop();
        WriteLine("Stop: shown or playing {0}", vfx.gameObject.activeSelf || animation.isPlaying);

        WriteLine("== Sound effects");
        var player = new GameObject().AddComponent<AudioPlayer>();
        AudioSource once = player.Play("Sound/click", false);
        AudioSource looping = player.Play("Sound/click", true);
        WriteLine("two plays, one clip {0}; missing uri gives null {1}", once.clip == looping.clip, player.Play("Sound/none", false) == null);
        // SettingManager.Instance is shared by every later Play, so the flag goes back to false
        // right after this one check.
        SettingManager.Instance.IsSFXOff = true;
        WriteLine("SFX off gives null {0}", player.Play("Sound/click", false) == null);
        SettingManager.Instance.IsSFXOff = false;
        // In the AudioSource stub, a clip of length L started at time t counts as playing only
        // while Time.time < t + L. After this step the one-shot source reads as finished and the
        // looping one does not, and Update is then sent as the engine would each frame.
        Time.time += once.clip.length;
        player.gameObject.SendMessage("Update");
        // Casting an Object to bool gives false for null or a destroyed object, so this prints
        // whether Update removed each source.
        WriteLine("Update after {0}s: finished source kept {1}, looping {2}", once.clip.length, (bool)once, (bool)looping);
        player.Stop(looping);
        AudioSource again = player.Play("Sound/click", true);
        player.StopAll();
        WriteLine("Stop, StopAll: any source kept {0}", looping || again);

        WriteLine("== Behaviour tree");
        var root = new BTNodeSelector();
        var sequence = new BTNodeSequence();
        // The sequence's only child is a condition that returns false, and the action is the
        // selector's second child, so its line shows whether the selector moved on past the
        // sequence.
        sequence.AddNode(new BTNodeCondition(o => false, null));
        root.AddNode(sequence);
        root.AddNode(new BTNodeAction(o => WriteLine("the selector ran {0}", o), "the fallback"));
        root.Execute();
        WriteLine("root {0}, sequence {1}", root.Status, sequence.Status);
        root.Reset();
        WriteLine("Reset: {0}", sequence.Status);

        WriteLine("== Round battle skill choice (103 auto-trigger, 102 multi-target, 101 single)");
        var knight = new RoundPlayer { Health = 101, HealthMax = 101, MP = 60 };
        var enemy = new RoundPlayer { Health = 100, Side = 1 };
        BattleManager.Instance.players.AddRange(new[] { knight, enemy, new RoundPlayer { Health = 100, Side = 1 } });
        // SetSkills also creates the RoundPlayerAction that PlayRound calls, so it has to run
        // before the first round.
        knight.SetSkills(new List<int> { 103, 102, 101 });
        for (int round = 1; round <= 8; round++)
        {
            // From round 5 the first enemy has 0 health, leaving one living opponent, so
            // TargetIsMultiple turns false (1 is not > 1).
            enemy.Health = round < 5 ? 100 : 0;
            // 51 is just over half of HealthMax 101 (102 > 101) and 50 just under (100 < 101), so
            // rounds 5 and 6 fall on either side of half health.
            knight.Health = round < 5 ? 101 : round == 5 ? 51 : 50;
            knight.MP = round == 8 ? 5 : knight.MP;
            int skill = knight.PlayRound();
            // Cooldowns print after PlayRound has counted down and then set the cast skill's cd. A
            // skill with cd 2 cast in round 1 prints 2, 1, 0 over rounds 1 to 3, and reads 0 when
            // round 4's choice is made.
            WriteLine("round {0}, {1} enemies, HP {2}: cast {3}, MP {4}, cooldowns {5} {6} {7}", round, round < 5 ? 2 : 1, knight.Health, skill, knight.MP, knight.GetCd(101), knight.GetCd(102), knight.GetCd(103));
        }

        WriteLine("== Dragon view test");
        var viewTest = new GameObject().AddComponent<DragonViewTest>().transform;
        foreach (string message in new[] { "CreateDragon", "CreateDragon", "ReleaseDragon" })
        {
            viewTest.gameObject.SendMessage(message);
            WriteLine("{0}: {1} child {2}", message, viewTest.childCount, viewTest.childCount > 0 ? viewTest.GetChild(0).gameObject.name : "");
        }

        WriteLine("== Render-texture fallback");
        foreach (bool supported in new[] { true, false })
        {
            SystemInfo.supportsRenderTextures = supported;
            RenderTextureSwitch rts = BuildRenderTextureSwitch();
            rts.gameObject.SendMessage("Awake");
            WriteLine("render textures {0}: layer {1}, camera on {2}, canvas on {3}", supported, rts.objectRoot.layer, rts.renderCamera.gameObject.activeSelf, rts.canvas.activeSelf);
        }

        WriteLine("== Dragon skill list: Refresh light, dark, light again, then Clear and Refresh");
        DragonInfo dragon = PlayerData.inst.dragonData;
        dragon.level = 5;
        dragon.LightPoint = 12345;
        dragon.DarkPoint = 300;
        dragon.skills.AddRange(new[] { 1001, 4001 });
        SkillContainer light = BuildSkillPanel(SkillContainer.SkillPowerType.Light);
        SkillContainer dark = BuildSkillPanel(SkillContainer.SkillPowerType.Dark);
        for (int pass = 0; pass < 4; pass++)
        {
            SkillContainer container = pass == 1 ? dark : light;
            if (pass == 3)
            {
                light.Clear();
                WriteLine("Clear: {0} items, icon cleared {1}", light.skills.Count, light.typeIcon.mainTexture == null);
            }
            container.Refresh();
            WriteLine("{0}, {1}, dark {2}, light {3}", container.title.text, container.typeIcon.mainTexture.name, container.darkValue.text, container.lightValue.text);
            foreach (DragonSkillItem item in container.skills)
            {
                WriteLine("  {0} {1}: lock {2}, mask {3}, upgrade {4}", item.nameLabel.text, item.levelLabel.text, item.lockMark.activeSelf, item.mask.activeSelf, item.upgradeMark.activeSelf);
            }
        }
    }

    // An effect with a hidden child Animation.
    public static AnimationVFX BuildEffect()
    {
        var vfx = new GameObject().AddComponent<AnimationVFX>();
        var hidden = new GameObject();
        // The child is inactive, so only a lookup that includes inactive children, such as
        // GetComponentsInChildren(true) in the Component stub, reaches its Animation.
        hidden.SetActive(false);
        hidden.transform.parent = vfx.transform;
        hidden.AddComponent<Animation>();
        return vfx;
    }

    public static RenderTextureSwitch BuildRenderTextureSwitch()
    {
        var rts = new GameObject().AddComponent<RenderTextureSwitch>();
        rts.renderCamera = new GameObject().AddComponent<Camera>();
        rts.objectRoot = new GameObject();
        rts.canvas = new GameObject();
        return rts;
    }

    /// <summary>
    /// The skill panel as the scene holds it, with the item prefab.
    /// </summary>
    public static SkillContainer BuildSkillPanel(SkillContainer.SkillPowerType type)
    {
        var container = new GameObject().AddComponent<SkillContainer>();
        container.type = type;
        container.skills = new List<DragonSkillItem>();
        container.table = Child<UITable>(container);
        container.scroll = Child<UIScrollView>(container);
        container.title = Child<UILabel>(container);
        container.darkValue = Child<UILabel>(container);
        container.lightValue = Child<UILabel>(container);
        container.typeIcon = Child<UITexture>(container);

        var item = new GameObject().AddComponent<DragonSkillItem>();
        item.gameObject.AddComponent<UIDragScrollView>();
        item.nameLabel = Child<UILabel>(item);
        item.levelLabel = Child<UILabel>(item);
        item.lockMark = Child<Transform>(item).gameObject;
        item.mask = Child<Transform>(item).gameObject;
        item.upgradeMark = Child<Transform>(item).gameObject;
        // Clear sets both labels empty and all three marks inactive, so it needs the fields
        // assigned above. Copies made with Instantiate keep this blank state, because Instantiate
        // copies activeSelf.
        item.Clear();
        container.SkillItemPrefab = item;
        return container;
    }

    static T Child<T>(Component parent) where T : Component, new()
    {
        var child = new GameObject();
        child.transform.parent = parent.transform;
        // A new GameObject already holds its Transform as components[0], so for T = Transform that
        // one is returned; any other type is not found and gets added.
        return child.GetComponent<T>() ?? child.AddComponent<T>();
    }
}

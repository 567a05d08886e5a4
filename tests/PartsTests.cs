/*
 * Runs the effects demo in its own Player process, and runs the rotation, out-of-rect close, mask,
 * random-pick, pool and model-registry helpers on objects the tests create. Tests that need frames
 * call Game.Do first so the Main scene exists. Each GameObject a test adds is destroyed at its
 * end, so none stays in the shared scene.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 19-20: the effects demo, and the parts that no window uses yet, run as their callers would.</summary>
public class PartsTests
{
    /// <summary>
    /// An empty ModelBase subclass lets ModelRegistersItself see that constructing a model
    /// registers it under its class name.
    /// </summary>
    private class BagModel : ModelBase
    {
    }

    /// <summary>
    /// Returns the last line of a show that starts with the given object path.
    /// </summary>
    private static string Line(string shown, string start)
    {
        return shown.Split('\n').Last(l => l.StartsWith(start));
    }

    [Fact]
    public void EffectsDemoPicksAndFiresProjectiles()
    {
        string[] shows = Game.RunPlayer("ETFX", "show", "key D", "key RightArrow", "show", "key D", "show", "key A", "key LeftArrow", "show",
            "click Button", "tap 5000 300", "show", "tap 500 400", "wait 0.2", "show").Split("Canvas/Button: ");
        // Splitting at the Button's text line leaves shows[0] as the first show's lines before it,
        // and each later piece starts with the projectile name. D and RightArrow step forward and
        // A and LeftArrow back, wrapping: Fireball, +2 Lightning, +1 Fireball, −2 Ice.
        Assert.Equal(new[] { "FireballProjectile", "LightningProjectile", "FireballProjectile", "IceProjectile" }, shows.Skip(1).Take(4).Select(s => s.Split('\n')[0]));
        // Switching projectiles fires nothing, so no clone exists yet.
        Assert.DoesNotContain("(Clone)", shows[4]);
        Assert.Contains("light 1.80", shows[0]);
        float pitch = float.Parse(Line(shows[0], "Audio").Split("pitch ")[1], System.Globalization.CultureInfo.InvariantCulture);
        // At start the light reads 1.80 and the audio pitch lies between 0.9 and 1.1.
        Assert.InRange(pitch, 0.9f, 1.1f);
        // After the tap fires an ice projectile, the rotator has turned and the light no longer
        // reports a light value.
        Assert.NotEqual(Line(shows[0], "Rotator"), Line(shows[5], "Rotator"));
        Assert.DoesNotContain("light", Line(shows[5], "Light"));
        Assert.Contains("IceProjectile(Clone) at", shows[5]);
    }

    [Fact]
    public void RotationTurnsInLocalOrWorldSpace()
    {
        // With no commands, Do only makes sure the Main scene is loaded.
        Game.Do();
        Vector3[] forwards = new Vector3[2];
        foreach (EpicToonFX.ETFXRotation.spaceEnum space in new[] { EpicToonFX.ETFXRotation.spaceEnum.Local, EpicToonFX.ETFXRotation.spaceEnum.World })
        {
            GameObject go = new GameObject("rotator");
            // The object starts rolled 90° about z, so its local x points along world y.
            go.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 90));
            EpicToonFX.ETFXRotation rotation = go.AddComponent<EpicToonFX.ETFXRotation>();
            rotation.rotateVector = new Vector3(90, 0, 0);
            rotation.rotateSpace = space;
            Game.Do("wait 1");
            forwards[(int)space] = go.transform.forward;
            Object.Destroy(go);
        }
        Assert.True((forwards[0] - new Vector3(1, 0, 0)).magnitude < 0.1f, forwards[0].ToString());
        // One second at 90 about x turns forward (0,0,1) into (1,0,0) in local space, because
        // local x is world y, but into (0,−1,0) in world space.
        Assert.True((forwards[1] - new Vector3(0, -1, 0)).magnitude < 0.1f, forwards[1].ToString());
    }

    [Fact]
    public void TestViewShowsItsData()
    {
        GameObject row = new GameObject("row");
        GameObject label = new GameObject("Text");
        label.AddComponent<Text>();
        label.transform.SetParent(row.transform);
        TestView view = new TestView();
        view.Init(row);
        view.SetInfo(new TestData("史莱姆"));
        Assert.Equal("史莱姆", label.GetComponent<Text>().text);
        view.SetInfo(null);
        // SetInfo writes the data's text into the row's child Text and shows a placeholder text
        // for null.
        Assert.Equal("数据为空", label.GetComponent<Text>().text);
        Object.Destroy(row);
    }

    [Fact]
    public void OutRectCloseActsOnClicksOutside()
    {
        Game.Do();
        GameObject panel = new GameObject("panel");
        panel.AddComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
        panel.transform.position = new Vector3(750, 550, 0);
        OutRectClose close = panel.AddComponent<OutRectClose>();
        // The 100 × 100 panel centred at 750,550 spans 700–800 by 500–600. A click at 770,570
        // lands inside and keeps it open, and one at 10,10 lands outside and hides it.
        Input.Click(new Vector3(770, 570, 0));
        PlayerLoop.RunFrame();
        Assert.True(panel.activeSelf);
        Input.Click(new Vector3(10, 10, 0));
        PlayerLoop.RunFrame();
        Assert.False(panel.activeSelf);
        GameObject clicked = null;
        close.AddAction(g => clicked = g);
        panel.SetActive(true);
        Input.Click(new Vector3(10, 10, 0));
        PlayerLoop.RunFrame();
        Assert.True(panel.activeSelf);
        // Once an action is added, an outside click passes the panel to it and no longer hides the
        // panel.
        Assert.Same(panel, clicked);
        Object.Destroy(panel);
    }

    [Fact]
    public void MyMaskLogsAClick()
    {
        Game.Do();
        GameObject mask = new GameObject("mask");
        mask.AddComponent<MyMask>();
        TextWriter console = System.Console.Out;
        StringWriter log = new StringWriter();
        System.Console.SetOut(log);
        EventSystem.current.PointerClick(mask);
        // Console output is captured only around the click, and restored before the assert so a
        // failure does not leave it redirected.
        System.Console.SetOut(console);
        Assert.Equal("点击", log.ToString().Trim());
        Object.Destroy(mask);
    }

    [Fact]
    public void DataHelpPicksWithoutRepeats()
    {
        List<int> list = new List<int> { 1, 2, 3, 4, 5 };
        for (int i = 0; i < 20; i++)
        {
            int[] picked = DataHelp.GetRandom(list, 4);
            // Twenty draws of 4 from 5 always give four distinct members of the list.
            Assert.Equal(4, picked.Distinct().Count());
            Assert.Subset(new HashSet<int>(list), new HashSet<int>(picked));
        }
        // Asking for more than the list holds returns the whole list in its order.
        Assert.Equal(list, DataHelp.GetRandom(list, 9));
        Assert.Contains(DataHelp.GetRandom(list), list);
        // Picking does not remove items from the source list.
        Assert.Equal(5, list.Count);
        Dictionary<string, int> dic = new Dictionary<string, int> { { "a", 10 }, { "b", 20 }, { "c", 30 } };
        Assert.Equal(new[] { "a", "b", "c" }, DataHelp.GetRandomKeyInDic(dic, 3).OrderBy(k => k));
        Assert.Subset(new HashSet<int> { 10, 20, 30 }, new HashSet<int>(DataHelp.GetRandomValueInDic(dic, 2)));
    }

    [Fact]
    public void ObjectPoolGivesBackTheLastSaved()
    {
        ObjectPool<FightData> pool = new ObjectPool<FightData>();
        FightData first = new FightData();
        FightData second = new FightData();
        pool.SaveOject(first);
        pool.SaveOject(second);
        // The pool is last in, first out, and once empty GetObject still returns a non-null
        // object.
        Assert.Same(second, pool.GetObject());
        Assert.Same(first, pool.GetObject());
        Assert.NotNull(pool.GetObject());
    }

    [Fact]
    public void ModelRegistersItself()
    {
        BagModel model = new BagModel();
        // Construction alone puts the model in ModelManager.models under its class name.
        Assert.Same(model, ModelManager.models["BagModel"]);
    }
}

// The Unity player's part: the typed commands that stand for a user's clicks, keys and waits.
// Not part of the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
    public static class Commands
    {
        /// <summary>Runs one command line and at least one frame; returns what it prints.</summary>
        public static string Run(string line)
        {
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            string output = "";
            if (words.Length == 0)
            {
                return output;
            }
            string arg = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "click":
                case "press":
                case "release":
                    GameObject target = FindUI(arg);
                    if (target == null)
                    {
                        return "no active UI object " + arg + "\n";
                    }
                    if (words[0] != "release")
                    {
                        EventSystem.current.PointerDown(target);
                    }
                    if (words[0] != "press")
                    {
                        EventSystem.current.PointerUp(target);
                    }
                    if (words[0] == "click")
                    {
                        EventSystem.current.PointerClick(target);
                    }
                    break;
                case "tap":
                    float[] n = arg.Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                    Vector3 screen = new Vector3(n[0], n[1], 0);
                    if (Scenes.current != "ETFX")
                    {
                        if (MapManager.Instance().mapGos.Count == 0)
                        {
                            return "no floor in view\n";
                        }
                        screen = Camera.main.WorldToScreenPoint(MapManager.point + new Vector3(n[1] * MapManager.gridInterval, -n[0] * MapManager.gridInterval, 0));
                    }
                    EventSystem.current.Click(screen);
                    break;
                case "key":
                    Input.PressKey(Enum.Parse<KeyCode>(arg));
                    break;
                case "wait":
                    int frames = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / Time.deltaTime);
                    for (int i = 1; i < frames; i++)
                    {
                        PlayerLoop.RunFrame();
                    }
                    break;
                case "send":
                    string[] parts = arg.Split(' ');
                    GameObject.Find(parts[0]).SendMessage(parts[1]);
                    break;
                case "show":
                    output = Show();
                    break;
                default:
                    return "unknown command " + words[0] + "\n";
            }
            PlayerLoop.RunFrame();
            return output;
        }

        private static IEnumerable<Transform> Walk(Transform t)
        {
            yield return t;
            foreach (Transform child in Enumerable.Range(0, t.childCount).Select(t.GetChild).ToArray())
            {
                foreach (Transform d in Walk(child))
                {
                    yield return d;
                }
            }
        }

        private static IEnumerable<Transform> ActiveUI()
        {
            GameObject canvas = GameObject.Find("Canvas");
            return canvas == null ? new Transform[0] : Walk(canvas.transform).Where(t => t.gameObject.activeInHierarchy);
        }

        public static string PathOf(Transform t)
        {
            return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
        }

        /// <summary>The sprite an active UI Image shows, or null.</summary>
        private static string SpriteOf(Transform t)
        {
            Image image = t.GetComponent<Image>();
            return image == null || image.sprite == null ? null : image.sprite.name;
        }

        /// <summary>The topmost active UI object whose path ends with the given one, or else whose Text reads it, or whose Image shows it.</summary>
        private static GameObject FindUI(string path)
        {
            Transform found = ActiveUI().LastOrDefault(t => ("/" + PathOf(t)).EndsWith("/" + path))
                ?? ActiveUI().LastOrDefault(t => t.GetComponent<Text>() != null && t.GetComponent<Text>().text == path)
                ?? ActiveUI().LastOrDefault(t => string.Equals(SpriteOf(t), path, StringComparison.OrdinalIgnoreCase));
            return found?.gameObject;
        }

        /// <summary>The floor in view with the hero as P, the open windows, every active Text and the sprite of every active Image that shows one.</summary>
        public static string Show()
        {
            StringBuilder sb = new StringBuilder();
            MapManager map = MapManager.Instance();
            if (Scenes.current != "ETFX" && map.mapGos.Count > 0)
            {
                PlayerControl pc = PlayerControl.instance;
                int floor = map.floorParent.FindIndex(f => f.activeSelf);
                sb.AppendLine(string.Format("floor {0}, player {1},{2}", floor < 0 ? pc.currentFloor : floor, pc.currentX, pc.currentY));
                for (int i = 0; floor >= 0 && i < 13; i++)
                {
                    List<string> row = new List<string>();
                    for (int j = 0; j < 13; j++)
                    {
                        SpriteRenderer sr = map.mapGos[floor][i, j].GetComponent<SpriteRenderer>();
                        string id = sr == null || sr.sprite == null ? "0" : Regex.Match(sr.sprite.name, @"\d+").Value;
                        row.Add(pc.currentFloor == floor && pc.currentX == i && pc.currentY == j ? "P" : id);
                    }
                    sb.AppendLine(string.Join(" ", row.Select(s => s.PadLeft(3))));
                }
            }
            if (Scenes.current == "ETFX")
            {
                foreach (GameObject go in PlayerLoop.Roots().Where(r => r.activeInHierarchy && r.name != "Canvas"))
                {
                    Light light = go.GetComponent<Light>();
                    AudioSource audio = go.GetComponent<AudioSource>();
                    sb.AppendLine(go.name + " at " + go.transform.position + " facing " + go.transform.forward
                        + (light != null ? " light " + light.intensity.ToString("F2") : "") + (audio != null ? " pitch " + audio.pitch.ToString("F3") : ""));
                }
            }
            GameObject canvas = GameObject.Find("Canvas");
            if (canvas != null)
            {
                foreach (GameLayer layer in Enum.GetValues(typeof(GameLayer)))
                {
                    Transform layerT = canvas.transform.Find(layer.ToString());
                    if (layerT != null)
                    {
                        IEnumerable<string> open = Enumerable.Range(0, layerT.childCount).Select(layerT.GetChild).Where(w => w.gameObject.activeSelf).Select(w => w.name);
                        sb.AppendLine("windows " + layer + ": " + string.Join(", ", open));
                    }
                }
            }
            foreach (Transform t in ActiveUI())
            {
                Text text = t.GetComponent<Text>();
                string sprite = SpriteOf(t);
                if (text != null)
                {
                    sb.AppendLine(PathOf(t) + ": " + text.text.Replace("\n", "\\n"));
                }
                else if (sprite != null)
                {
                    sb.AppendLine(PathOf(t) + ": [" + sprite + "]");
                }
            }
            return sb.ToString();
        }
    }
}

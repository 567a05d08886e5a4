// The Unity player's part: builds the scenes that Unity would load. Not part of the game.
using EpicToonFX;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
    public static class Scenes
    {
        public static string current;

        public static void Load(string name)
        {
            current = name;
            if (name == "ETFX")
            {
                LoadEtfx();
            }
            else
            {
                LoadMain();
            }
        }

        private static GameObject Canvas()
        {
            GameObject canvas = new GameObject("Canvas");
            canvas.AddComponent<Canvas>();
            canvas.AddComponent<RectTransform>().sizeDelta = new Vector2(Camera.pixelWidth, Camera.pixelHeight);
            canvas.transform.position = new Vector3(Camera.pixelWidth / 2, Camera.pixelHeight / 2, 0);
            new GameObject("EventSystem").AddComponent<EventSystem>();
            return canvas;
        }

        private static void MainCamera(Vector3 position, float size)
        {
            GameObject camera = new GameObject("Main Camera");
            camera.AddComponent<Camera>().orthographicSize = size;
            camera.transform.position = position;
        }

        /// <summary>The game's scene: Main comes last, so its Awake finds the Canvas.</summary>
        private static void LoadMain()
        {
            GameObject canvas = Canvas();
            MainCamera(new Vector3(0, 3, -10), 3.5f);
            new GameObject("mapBg").AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("mapBg");
            GameObject player = new GameObject("Player");
            player.AddComponent<SpriteRenderer>();
            GameObject levelUp = new GameObject("level_up");
            levelUp.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("level_up");
            levelUp.transform.SetParent(player.transform, false);
            levelUp.SetActive(false);
            player.AddComponent<PlayerControl>();
            GameObject panel = new GameObject("gmPanel");
            panel.AddComponent<Image>();
            panel.transform.SetParent(canvas.transform, false);
            panel.SetActive(false);
            new GameObject("GM").AddComponent<GM>().gm = panel;
            new GameObject("Main").AddComponent<Main>();
        }

        /// <summary>The asset pack's effects demo.</summary>
        private static void LoadEtfx()
        {
            GameObject canvas = Canvas();
            MainCamera(new Vector3(0, 0, -10), 5);
            GameObject ground = new GameObject("Ground");
            ground.transform.position = new Vector3(0, 0, 10);
            ground.AddComponent<BoxCollider>().size = new Vector3(20, 20, 1);
            GameObject shooterGo = new GameObject("Shooter");
            shooterGo.transform.position = new Vector3(0, -3, 0);
            ETFXFireProjectile shooter = shooterGo.AddComponent<ETFXFireProjectile>();
            shooter.projectiles = new[]
            {
                Resources.Load<GameObject>("Prefabs/ETFX/FireballProjectile"),
                Resources.Load<GameObject>("Prefabs/ETFX/IceProjectile"),
                Resources.Load<GameObject>("Prefabs/ETFX/LightningProjectile")
            };
            shooter.spawnPosition = shooterGo.transform;
            GameObject button = new GameObject("Button");
            button.AddComponent<Text>().text = shooter.projectiles[0].name;
            button.transform.SetParent(canvas.transform, false);
            button.AddComponent<ETFXButtonScript>().shooter = shooter;
            GameObject light = new GameObject("Light");
            light.AddComponent<Light>().intensity = 2;
            light.AddComponent<ETFXLightFade>();
            new GameObject("Rotator").AddComponent<ETFXRotation>().rotateVector = new Vector3(0, 90, 0);
            GameObject audio = new GameObject("Audio");
            audio.AddComponent<AudioSource>();
            audio.AddComponent<ETFXPitchRandomizer>();
        }
    }
}

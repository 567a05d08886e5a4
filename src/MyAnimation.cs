/*
 * Loops a SpriteRenderer through three frames, switching every 0.2 seconds. InitSprite loads the
 * frames from the map grid asset path; until it runs, the slots are null.
 */
using UnityEngine;

public class MyAnimation : MonoBehaviour
{
    SpriteRenderer render;
    Sprite[] sprites = new Sprite[3];
    int index;
    float currentTime;
    float maxTime = 0.2f;
    void Start()
    {
        render = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        currentTime += Time.deltaTime;
        if(currentTime >= maxTime)
        {
            render.sprite = sprites[index];
            index++;
            index %= 3;
            // Resetting to zero drops any overshoot, so each frame can last up to one frame's
            // delta longer.
            currentTime = 0;
        }
    }
    public void InitSprite(int id)
    {
        sprites[0] = ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, "mapGrid"+id.ToString());
        sprites[1] = ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, id.ToString()+"-1");
        sprites[2] = ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, id.ToString()+"-2");
    }
}
